/*
 * Pairs the FaultLogPreambleObderen3882 preamble type with FaultLogReadLoopFenvanix loops, plus a
 * fault position byte.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFaultLogReadResultObderen3886 : IMfrFaultLogReadResult
    {
        FaultLogPreambleObderen3882 Preamble { get; }
        FaultLogReadLoopFenvanix[] Loops { get; }
        byte PositionFault { get;  }
    }
}
