/*
 * Adds a typed preamble, a loop array and a fault position byte to the base fault log read result.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IMfrFaultLogReadResultObderen7880 : IMfrFaultLogReadResult
    {
        FaultLogPreambleObderen7880 Preamble { get; }
        FaultLogReadLoopObderen7880[] Loops { get; }
        byte PositionFault { get; }
    }
}
