using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Soft-connect result bit of a receive frame.
    /// </summary>
    public class RxSoftConnectResultField : ProtocolDecodeFieldBase
    {
        public RxSoftConnectResultField(List<FrameBit> decodeBits) : base("SoftConnectResult", 1, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            return value.ToString();
        }
    }
}
