/*
 * Settable states for a device's four Run lines, four Gpio lines and the HwTmEn flag.
 */
namespace Linear.common.mh.LabInterfaces
{
  public interface IPrinoMexControl
  {
    #region Device States
    bool Run0 { get; set; }
    bool Run1 { get; set; }
    bool Run2 { get; set; }
    bool Run3 { get; set; }
    bool Gpio0b { get; set; }
    bool Gpio1b { get; set; }
    bool Gpio2b { get; set; }
    bool Gpio3b { get; set; }
    bool HwTmEn { get; set; }
    #endregion Device States
  }
}
