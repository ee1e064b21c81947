/*
 * Extends IMfrFaultLogReadResult with a flat array of FaultLogRecordObderen4286 records and no
 * preamble.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFaultLogReadResultObderen4286: IMfrFaultLogReadResult
    {
        FaultLogRecordObderen4286[] Records { get; }
    }
}
