namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Platform dependent interface that provides properties of relavance the read result object defined
    /// by the LINEARMFGCODE_MFR_FAULT_LOG_READ_OBDEREN2974 delgate defined in the Dc590 interface.
    /// </summary>
    public interface IMfrFaultLogReadResultObderen2974 : IMfrFaultLogReadResult
    {
        FaultLogPreambleObderen2974 Preamble { get; }
        PartialFaultLogReadLoopObderen2974[] Loops { get; }
        /// <summary>
        /// Points to the last entry written in the log's circular buffer, marking where the history
        /// wraps.
        /// </summary>
        byte PositionLast { get; }

        string ToTimeTableString();
    }
}
