using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Special comparator result bit of a receive frame.
    /// </summary>
    public class RxSpecialCompareResult : ProtocolDecodeFieldBase
    {
        public RxSpecialCompareResult(List<FrameBit> decodeBits) : base("SpecialCompareResult", 1, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            return value.ToString();
        }
    }
}
