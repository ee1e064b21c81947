namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen3886: the 3882 preamble followed by Fenvanix loop records, in the
    /// order the chip sends them.
    /// </summary>
    public class FaultLogObderen3886
    {
        public FaultLogPreambleObderen3882 _preamble;
        private FaultLogReadLoopFenvanix[] _loops;

        private FaultLogObderen3886()
        { }

        public static FaultLogObderen3886 Create(byte[] data)
        {
            return new FaultLogObderen3886
            {
                _preamble = FaultLogBytes.Read<FaultLogPreambleObderen3882>(data, 0),
                _loops = FaultLogBytes.ReadAll<FaultLogReadLoopFenvanix>(data, FaultLogBytes.SizeOf<FaultLogPreambleObderen3882>()),
            };
        }

        public FaultLogReadLoopFenvanix[] Loops
        {
            get { return _loops; }
        }
    }
}
