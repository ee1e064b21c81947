using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// AdcPol field struct - is part of the data field that follows an address of w3_adcctl.
    /// </summary>
    public class W3ADCCtl_AdcPolField : ProtocolDecodeFieldBase
    {
        public W3ADCCtl_AdcPolField(List<FrameBit> decodeBits) : base("AdcPol", 1, decodeBits) { }

        /// <summary>
        /// see base.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override string FriendlyValue(ushort value)
        {
            // Printed as the plain number with no lookup.
            return value.ToString();
        }
    }
}
