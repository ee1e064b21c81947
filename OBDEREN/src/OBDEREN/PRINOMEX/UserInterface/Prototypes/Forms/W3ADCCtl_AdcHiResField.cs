using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// AdcHiRes Field- is part of the data field that follows an address of w3_adcctl
    /// </summary>
    public class W3ADCCtl_AdcHiResField : ProtocolDecodeFieldBase
    {
        public W3ADCCtl_AdcHiResField(List<FrameBit> decodeBits) : base("AdcHiRes", 1, decodeBits) { }

        /// <summary>
        /// enum to friendly string.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override string FriendlyValue(ushort value)
        {
            // A value of 2 or more has no name, so GetName gives null.
            eAdcHiRes res = (eAdcHiRes)value;
            return Enum.GetName(typeof(eAdcHiRes), res);
        }

        /// <summary>
        /// parsed enumeration values
        /// </summary>
        public enum eAdcHiRes
        {
            lo_res = 0,
            hi_res = 1
        }
    }
}
