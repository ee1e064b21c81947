namespace Linear.common.mh.LabInterfaces.lap
{
  /// <summary>
  /// Same Run, Gpio and HwTmEn flags as IPrinoMexControl, plus ExcludeStop, over SMBus 1.1 methods.
  /// </summary>
  public interface IPMBusMaster : ISMBus1p1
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
    bool ExcludeStop { get; set; }
    #endregion Device States
  }
}
