using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Undervoltage comparator result bit of a receive frame.
    /// </summary>
    public class RxUVCompareResult : ProtocolDecodeFieldBase
    {
        public RxUVCompareResult(List<FrameBit> decodeBits) : base("UVCompareResult", 1, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            return value.ToString();
        }
    }
}
