using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen2974: the preamble followed by the loop records, in the order the
    /// chip sends them.
    /// </summary>
    public class FaultLogObderen2974
    {
        public FaultLogPreambleObderen2974 _preamble;
        private FaultLogReadLoopObderen2974[] _loops;

        private FaultLogObderen2974()
        { }

        public static FaultLogObderen2974 Create(byte[] data)
        {
            return new FaultLogObderen2974
            {
                _preamble = FaultLogBytes.ReadUnmanaged<FaultLogPreambleObderen2974>(data, 0),
                _loops = FaultLogBytes.ReadAllUnmanaged<FaultLogReadLoopObderen2974>(data, FaultLogBytes.SizeOfUnmanaged<FaultLogPreambleObderen2974>()),
            };
        }

        public PartialFaultLogReadLoopObderen2974[] GetLoops(bool ramWasLocked)
        {
            return _loops.Select(l => new PartialFaultLogReadLoopObderen2974(l)).ToArray();
        }
    }
}
