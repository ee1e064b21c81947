using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Upper 3 bits of the read data, sent after the 4 spare bits so that together they fill a 7-bit slot like the lower data.
    /// </summary>
    public class RxUpperDataRead : ProtocolDecodeFieldBase
    {
        public RxUpperDataRead(List<FrameBit> decodeBits) : base("UpperDataRead", 3, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            return string.Format("{0:X}", value);
        }
    }
}
