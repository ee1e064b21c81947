namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Fenvanix: the preamble followed by the loop records, in the order the chip
    /// sends them.
    /// </summary>
    public class FaultLogFenvanix
    {
        public FaultLogPreambleFenvanix _preamble;
        private FaultLogReadLoopFenvanix[] _loops;

        protected FaultLogFenvanix()
        { }

        public static FaultLogFenvanix Create(byte[] data)
        {
            FaultLogFenvanix log = new FaultLogFenvanix();
            log.parse(data);
            return log;
        }

        protected void parse(byte[] data)
        {
            _preamble = FaultLogBytes.Read<FaultLogPreambleFenvanix>(data, 0);
            _loops = FaultLogBytes.ReadAll<FaultLogReadLoopFenvanix>(data, FaultLogBytes.SizeOf<FaultLogPreambleFenvanix>());
        }

        public FaultLogReadLoopFenvanix[] Loops
        {
            get { return _loops; }
        }
    }
}
