/*
 * Declares nested types of the partial page property bag: a flags enum of log lock states, a
 * callback type that receives a processed command operation, and two interfaces through which a
 * why-am-I-off analysis exposes shared fault results.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
  public partial class PagePropertyBag : OBDEREN.PRINOMEX.PropertyStuff.PropertyBag, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes, Linear.Common.Interfaces.IVoutExponent, Linear.Common.Interfaces.IChipInfo, Linear.Common.Interfaces.ICommandPlusCapability, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IIOutInfo
  {
    /// <summary>
    /// Each member is a distinct bit, so both locks can be reported together as 3.
    /// </summary>
    [System.Flags]
    public enum eLogStatus
    {
      EELogLocked = 1,
      RamLogLocked = 2
    }

    public delegate void CommandProcessedHandler(OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.CommandOperation operation);

    public interface ISharedFaultAnalysis
    {
      bool IsDrivingFaultAnyFaultPin { get; }

      System.Collections.Generic.List<string> ListDrivingFaultFaultPins { get; }

      string SummaryString { get; }

      string DetailedString { get; }

      bool RespondedToFaultb(int i);
    }

    public interface IWhyAmIOffAnalysis
    {
      OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.ISharedFaultAnalysis SharedFaults { get; }
    }
  }
}
