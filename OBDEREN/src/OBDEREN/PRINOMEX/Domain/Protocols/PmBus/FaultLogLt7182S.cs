namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the LT7182S. It is read with the Fenvanix fault log command, so it is laid
    /// out as the Fenvanix log.
    /// </summary>
    public class FaultLogLt7182S : FaultLogFenvanix
    {
        private FaultLogLt7182S()
        { }

        public new static FaultLogLt7182S Create(byte[] data)
        {
            FaultLogLt7182S log = new FaultLogLt7182S();
            log.parse(data);
            return log;
        }
    }
}
