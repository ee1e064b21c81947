/*
 * Settings for an instrument's command handling: the full and short error query strings, the
 * expected no-error reply, two flags, and a read-only error string.
 */
namespace Linear.common.mh.LabInterfaces
{
  public interface IInstrumentCommands
  {
    #region Serial Port
    string NoErrorResponse { get; set; }
    string FullErrorQuery { get; set; }
    string ShortErrorQuery { get; set; }
    #endregion
    bool SendI { get; set; }
    bool CheckHandleError { get; set; }
    string ErrorString { get; }

  }
}
