/*
 * Exposes a fault log read's parsed preamble, its array of read loops and a fault position byte.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFaultLogReadResultFenvanix : IMfrFaultLogReadResult
    {
        FaultLogPreambleFenvanix Preamble { get; }
        FaultLogReadLoopFenvanix[] Loops { get; }
        byte PositionFault { get; }
    }
}
