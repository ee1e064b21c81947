namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen3882: the preamble followed by the loop records, in the order the chip
    /// sends them.
    /// </summary>
    public class FaultLogObderen3882
    {
        public FaultLogPreambleObderen3882 _preamble;
        private FaultLogReadLoopObderen3882[] _loops;

        private FaultLogObderen3882()
        { }

        public static FaultLogObderen3882 Create(byte[] data)
        {
            return new FaultLogObderen3882
            {
                _preamble = FaultLogBytes.Read<FaultLogPreambleObderen3882>(data, 0),
                _loops = FaultLogBytes.ReadAll<FaultLogReadLoopObderen3882>(data, FaultLogBytes.SizeOf<FaultLogPreambleObderen3882>()),
            };
        }

        public FaultLogReadLoopObderen3882[] Loops
        {
            get { return _loops; }
        }
    }
}
