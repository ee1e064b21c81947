using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen2975: the preamble followed by the loop records, in the order the
    /// chip sends them.
    /// </summary>
    public class FaultLogObderen2975
    {
        public FaultLogPreambleObderen2975 _preamble;
        private FaultLogReadLoopObderen2975[] _loops;

        private FaultLogObderen2975()
        { }

        public static FaultLogObderen2975 Create(byte[] data)
        {
            return new FaultLogObderen2975
            {
                _preamble = FaultLogBytes.ReadUnmanaged<FaultLogPreambleObderen2975>(data, 0),
                _loops = FaultLogBytes.ReadAllUnmanaged<FaultLogReadLoopObderen2975>(data, FaultLogBytes.SizeOfUnmanaged<FaultLogPreambleObderen2975>()),
            };
        }

        public PartialFaultLogReadLoopObderen2975[] GetLoops(bool ramWasLocked)
        {
            return _loops.Select(l => new PartialFaultLogReadLoopObderen2975(l)).ToArray();
        }
    }
}
