using System;
using System.Collections.Generic;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// AdcSel field status - is part of the data field that follows an address of w3_adcctl.
    /// </summary>
    public class W3ADCCtl_AdcSelField : ProtocolDecodeFieldBase
    {
        public W3ADCCtl_AdcSelField(List<FrameBit> decodeBits) : base("AdcSel", 4, decodeBits) { }

        /// <summary>
        /// see base.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override string FriendlyValue(ushort value)
        {
            eAdcSel sel = (eAdcSel)value;
            return Enum.GetName(typeof(eAdcSel), sel);
        }

        /// <summary>
        /// parsed enum values - potential - unused
        /// </summary>
        public enum eAdcSel
        {
            /// <summary>
            /// Selection codes 0 to 15 all have names, so any 4-bit value prints. Channels are
            /// paired odd 8 to 11, then even 12 to 15.
            /// </summary>
            Calibration_ = 0,
            Calibration__ = 1,
            TempSensor__ = 2,
            TempSensor_ = 3,
            _12VVIn = 4,
            _12VVIn_ = 5,
            _12VVIn__ = 6,
            _12VVIn___ = 7,
            Channel1 = 8,
            Channel3 = 9,
            Channel5 = 10,
            Channel7 = 11,
            Channel0 = 12,
            Channel2 = 13,
            Channel4 = 14,
            Channel6 = 15
        }
    }
}
