using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Overvoltage comparator result bit of a receive frame.
    /// </summary>
    public class RxOVCompareResult : ProtocolDecodeFieldBase
    {
        public RxOVCompareResult(List<FrameBit> decodeBits) : base("OVCompareResult", 1, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            return value.ToString();
        }
    }
}
