using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    [DisplayFieldNum(10)]
    public class RxDataValidField : ProtocolDecodeFieldBase
    {
        public RxDataValidField(List<FrameBit> decodeBits) : base("DataValid", 1, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            // 1 prints as valid, as RxFrame treats 1 as the set state in its filter and summary.
            return string.Format("Data {0}", (value == 0 ? "invalid" : "valid"));
        }

    }
}
