/*
 * Adds a typed preamble, an array of read loops and a fault position byte to
 * IMfrFaultLogReadResult.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFaultLogReadResultObderen3882 : IMfrFaultLogReadResult
    {
        FaultLogPreambleObderen3882 Preamble { get; }
        FaultLogReadLoopObderen3882[] Loops { get; }
        byte PositionFault { get;  }
    }
}
