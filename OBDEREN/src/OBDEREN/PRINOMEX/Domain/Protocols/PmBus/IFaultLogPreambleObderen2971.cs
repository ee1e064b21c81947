namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    // These should correspond with the data structures that are outputs of calls to Pmbus object:
    // MFR_FAULT_LOG
    // MFR_FAULT_LOG_READ_NVM

    #region FaultLogPreambles
    public interface IFaultLogDef
    {
        /// <summary>
        /// Sizes in bytes of the valid data, the preamble and each loop record; together they split
        /// the raw log into its parts.
        /// </summary>
        byte ValidLength { get; }
        byte PreambleLength { get; }
        byte LoopLength { get; }
    }

    /// <summary>
    /// Read-only view of the 2971 preamble.
    /// </summary>
    public interface IFaultLogPreambleObderen2971 
    {
        /// <summary>
        /// Position of the last entry in the loop buffer.
        /// </summary>
        byte PositionLast { get; }
        byte Reserved { get; }
        FaultLogTimeStamp SharedTime { get; }
        FaultLogFirstFault FirstFault { get; }
    }
    #endregion FaultLogPreambles
}
