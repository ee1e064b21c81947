using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen2977: the preamble followed by the loop records, in the order the
    /// chip sends them.
    /// </summary>
    public class FaultLogObderen2977
    {
        public FaultLogPreambleObderen2977 _preamble;
        private FaultLogReadLoopObderen2977[] _loops;

        private FaultLogObderen2977()
        { }

        public static FaultLogObderen2977 Create(byte[] data)
        {
            return new FaultLogObderen2977
            {
                _preamble = FaultLogBytes.ReadUnmanaged<FaultLogPreambleObderen2977>(data, 0),
                _loops = FaultLogBytes.ReadAllUnmanaged<FaultLogReadLoopObderen2977>(data, FaultLogBytes.SizeOfUnmanaged<FaultLogPreambleObderen2977>()),
            };
        }

        public FaultLogReadLoopObderen2977[] AllLoops
        {
            get { return _loops; }
        }
    }
}
