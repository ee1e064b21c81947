/*
 * Adds a preamble, its loop array and a fault position byte to the base fault log read result.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFaultLogReadResultObderen3883 : IMfrFaultLogReadResult
    {
        FaultLogPreambleObderen3883 Preamble { get; }
        FaultLogReadLoopObderen3883[] Loops { get; }
        byte PositionFault { get;  }
    }
}
