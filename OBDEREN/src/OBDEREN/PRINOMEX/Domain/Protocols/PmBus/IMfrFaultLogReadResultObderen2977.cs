namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Platform dependent interface that provides properties of relavance the read result object defined
    /// by the LINEARMFGCODE_MFR_FAULT_LOG_READ_OBDEREN2977 delgate defined in the Dc590 interface.
    /// </summary>
    public interface IMfrFaultLogReadResultObderen2977 : IMfrFaultLogReadResult
    {
        FaultLogPreambleObderen2977 Preamble { get; }
        /// <summary>
        /// Points to the last entry written; unlike the others, this result type has no Loops
        /// array.
        /// </summary>
        byte PositionLast { get; }

        string ToTimeTableString();
    }
}
