namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen7880: the preamble followed by the loop records, in the order the chip
    /// sends them.
    /// </summary>
    public class FaultLogObderen7880
    {
        public FaultLogPreambleObderen7880 _preamble;
        private FaultLogReadLoopObderen7880[] _loops;

        private FaultLogObderen7880()
        { }

        public static FaultLogObderen7880 Create(byte[] data)
        {
            return new FaultLogObderen7880
            {
                _preamble = FaultLogBytes.Read<FaultLogPreambleObderen7880>(data, 0),
                _loops = FaultLogBytes.ReadAll<FaultLogReadLoopObderen7880>(data, FaultLogBytes.SizeOf<FaultLogPreambleObderen7880>()),
            };
        }

        public FaultLogReadLoopObderen7880[] Loops
        {
            get { return _loops; }
        }
    }
}
