/*
 * MDIO clause choices 22 and 45 plus an error value, 0–2.
 */
namespace TotalPhase {
  public enum BeagleMdioClause {
    BG_MDIO_CLAUSE_22,
    BG_MDIO_CLAUSE_45,
    BG_MDIO_CLAUSE_ERROR,
  }
}
