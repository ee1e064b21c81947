/*
 * Digital output match pins, valued equal to pin numbers 3, 4.
 */
namespace TotalPhase {
  public enum BeagleUsb480DigitalOutMatchPins {
    BG_USB480_DIGITAL_OUT_MATCH_PIN3 = 3,
    BG_USB480_DIGITAL_OUT_MATCH_PIN4 = 4,
  }
}
