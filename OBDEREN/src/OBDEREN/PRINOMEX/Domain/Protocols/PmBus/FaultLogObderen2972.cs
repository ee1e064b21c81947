using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen2972: the preamble followed by the loop records, in the order the
    /// chip sends them.
    /// </summary>
    public class FaultLogObderen2972
    {
        public FaultLogPreambleObderen2972 _preamble;
        private FaultLogReadLoopObderen2972[] _loops;

        private FaultLogObderen2972()
        { }

        public static FaultLogObderen2972 Create(byte[] data)
        {
            return new FaultLogObderen2972
            {
                _preamble = FaultLogBytes.ReadUnmanaged<FaultLogPreambleObderen2972>(data, 0),
                _loops = FaultLogBytes.ReadAllUnmanaged<FaultLogReadLoopObderen2972>(data, FaultLogBytes.SizeOfUnmanaged<FaultLogPreambleObderen2972>()),
            };
        }

        public PartialFaultLogReadLoopObderen2972[] GetLoops(bool ramWasLocked)
        {
            return _loops.Select(l => new PartialFaultLogReadLoopObderen2972(l)).ToArray();
        }
    }
}
