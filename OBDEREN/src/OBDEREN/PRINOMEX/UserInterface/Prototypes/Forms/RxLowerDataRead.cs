using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Lower 7 bits of the read data; RxFrame joins them to the upper bits as (upper << 7) | lower.
    /// </summary>
    public class RxLowerDataRead : ProtocolDecodeFieldBase
    {
        public RxLowerDataRead(List<FrameBit> decodeBits) : base("LowerDataRead", 7, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            return string.Format("{0:X2}", value);
        }
    }
}
