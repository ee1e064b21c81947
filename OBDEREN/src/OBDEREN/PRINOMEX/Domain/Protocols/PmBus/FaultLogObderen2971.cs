using System.Linq;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// MFR_FAULT_LOG of the Obderen2971: the preamble followed by the loop records, in the order the
    /// chip sends them. The type parameters give each channel's VOUT exponent and sign.
    /// </summary>
    public class FaultLogObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> : IFaultLogPreambleObderen2971
        where CH0EXP : VOUTExponenetDefBase, new()
        where CH0NEG : BoolBase, new()
        where CH1EXP : VOUTExponenetDefBase, new()
        where CH1NEG : BoolBase, new()
    {
        public FaultLogPreambleObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> _preamble;
        private FaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>[] _loops;

        private FaultLogObderen2971()
        { }

        public static unsafe FaultLogObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG> Create(byte[] data)
        {
            return new FaultLogObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>
            {
                _preamble = FaultLogBytes.ReadUnmanaged<FaultLogPreambleObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>>(data, 0),
                _loops = FaultLogBytes.ReadAllUnmanaged<FaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>>(data, sizeof(FaultLogPreambleObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>)),
            };
        }

        public byte PositionLast => _preamble._positionLast;
        public byte Reserved => _preamble._reserved;
        public FaultLogTimeStamp SharedTime => _preamble._sharedTime;
        public FaultLogFirstFault FirstFault => _preamble._firstFault;

        public PartialFaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>[] GetLoops(bool ramWasLocked)
        {
            return _loops.Select(l => new PartialFaultLogReadLoopObderen2971<CH0EXP, CH0NEG, CH1EXP, CH1NEG>(l)).ToArray();
        }
    }
}
