using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// Soft-connect clock bit of a receive frame.
    /// </summary>
    public class RxSoftConnectClockField : ProtocolDecodeFieldBase
    {
        public RxSoftConnectClockField(List<FrameBit> decodeBits) : base("SoftConnectClock", 1, decodeBits) { }

        public override string FriendlyValue(ushort value)
        {
            return value.ToString();
        }
    }
}
