using System;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// A block register (e.g. MFR_REVISION read as bytes) shown as its bytes in hex, first byte first.
    /// </summary>
    public class HexByteBlockRegModel : RegisterModelBase
    {
        public HexByteBlockRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, null)
        {
        }

        [Browsable(false)]
        public override string ValueString
        {
            get
            {
                byte[] bytes = Fvp.CurrentValue.ByteBlockValue;
                return bytes == null || bytes.Length == 0 ? string.Empty : "0x" + BitConverter.ToString(bytes).Replace("-", "");
            }
        }

        public override string ToString()
        {
            return ValueString;
        }
    }
}
