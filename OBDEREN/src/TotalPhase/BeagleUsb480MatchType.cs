/*
 * USB480 match types: disabled 0, equal 1, not equal 2.
 */
namespace TotalPhase {
  public enum BeagleUsb480MatchType {
    BG_USB480_MATCH_TYPE_DISABLED,
    BG_USB480_MATCH_TYPE_EQUAL,
    BG_USB480_MATCH_TYPE_NOT_EQUAL,
  }
}
