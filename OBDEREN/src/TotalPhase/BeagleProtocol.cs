/*
 * Protocol selectors numbered 0 to 5, with NONE as zero.
 */
namespace TotalPhase {
  public enum BeagleProtocol {
    BG_PROTOCOL_NONE,
    BG_PROTOCOL_COMMTEST,
    BG_PROTOCOL_USB,
    BG_PROTOCOL_I2C,
    BG_PROTOCOL_SPI,
    BG_PROTOCOL_MDIO,
  }
}
