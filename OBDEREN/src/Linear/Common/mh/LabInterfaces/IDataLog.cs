/*
 * Contracts for a data log held as bytes. Each entry exposes its raw bytes and formatted strings.
 * The whole log is itself an entry, is filled from one byte array, and is read as a header plus
 * events picked by index, with settable formats for the values.
 */
namespace Linear.common.mh.LabInterfaces
{
  public interface IDataLogEntry
  {
    byte[] MyBytes { get; }
    string[] FormattedData { get;}
  }

  public interface IDataLog:IDataLogEntry
  {
    void Initializer(byte[] entireDataLog);

    #region properties
    int VoutMode { get; set; }
    string FormatLinear16 { get; set; }
    string FormatLinear11S { get; set; }
    #endregion properties

    #region methods
    IDataLogEntry Header { get;}
    IDataLogEntry GetNthEvent(int nthEvent);
    #endregion methods
  }
}
