/*
 * USB480 target speeds 0–3, with zero selecting automatic speed detection.
 */
namespace TotalPhase {
  public enum BeagleUsb480TargetSpeed {
    BG_USB480_AUTO_SPEED_DETECT,
    BG_USB480_LOW_SPEED,
    BG_USB480_FULL_SPEED,
    BG_USB480_HIGH_SPEED,
  }
}
