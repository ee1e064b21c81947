using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen2978: the preamble followed by the loop records, in the order the
    /// chip sends them.
    /// </summary>
    public class FaultLogObderen2978
    {
        public FaultLogPreambleObderen2978 _preamble;
        private FaultLogReadLoopObderen2978[] _loops;

        private FaultLogObderen2978()
        { }

        public static FaultLogObderen2978 Create(byte[] data)
        {
            return new FaultLogObderen2978
            {
                _preamble = FaultLogBytes.ReadUnmanaged<FaultLogPreambleObderen2978>(data, 0),
                _loops = FaultLogBytes.ReadAllUnmanaged<FaultLogReadLoopObderen2978>(data, FaultLogBytes.SizeOfUnmanaged<FaultLogPreambleObderen2978>()),
            };
        }

        public PartialFaultLogReadLoopObderen2978[] GetLoops(bool ramWasLocked, e8ChannelBitMask hiResChanMask)
        {
            return _loops.Select(l => new PartialFaultLogReadLoopObderen2978(l, hiResChanMask)).ToArray();
        }
    }
}
