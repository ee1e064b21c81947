/*
 * USB480 capture modes 0–2: two realtime variants, then delayed download.
 */
namespace TotalPhase {
  public enum BeagleUsb480CaptureMode {
    BG_USB480_CAPTURE_REALTIME,
    BG_USB480_CAPTURE_REALTIME_WITH_PROTECTION,
    BG_USB480_CAPTURE_DELAYED_DOWNLOAD,
  }
}
