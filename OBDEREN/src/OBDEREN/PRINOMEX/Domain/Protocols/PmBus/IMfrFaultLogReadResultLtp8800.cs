/*
 * Extends IMfrFaultLogReadResult with one flat array of FaultLogRecordLtp8800 records.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFaultLogReadResultLtp8800: IMfrFaultLogReadResult
    {
        FaultLogRecordLtp8800[] Records { get; }
    }
}
