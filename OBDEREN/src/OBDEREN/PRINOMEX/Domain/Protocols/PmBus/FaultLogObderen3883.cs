namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen3883: the preamble followed by the loop records, in the order the chip
    /// sends them.
    /// </summary>
    public class FaultLogObderen3883
    {
        public FaultLogPreambleObderen3883 _preamble;
        private FaultLogReadLoopObderen3883[] _loops;

        private FaultLogObderen3883()
        { }

        public static FaultLogObderen3883 Create(byte[] data)
        {
            return new FaultLogObderen3883
            {
                _preamble = FaultLogBytes.Read<FaultLogPreambleObderen3883>(data, 0),
                _loops = FaultLogBytes.ReadAll<FaultLogReadLoopObderen3883>(data, FaultLogBytes.SizeOf<FaultLogPreambleObderen3883>()),
            };
        }

        public FaultLogReadLoopObderen3883[] Loops
        {
            get { return _loops; }
        }
    }
}
