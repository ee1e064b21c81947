using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Soft-connect valid flag of a receive frame; 1 marks the soft-connect fields as set, as RxFrame reads it.
    /// </summary>
    public class RxSoftConnectValidField : ProtocolDecodeFieldBase
    {
        public RxSoftConnectValidField(List<FrameBit> decodeBits) : base("SoftConnectValid", 1, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            return string.Format("Soft connect {0}", (value == 1 ? "valid" : "invalid"));
        }
    }
}
