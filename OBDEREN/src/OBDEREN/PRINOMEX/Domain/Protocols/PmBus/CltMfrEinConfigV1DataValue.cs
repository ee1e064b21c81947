/*
 * Adds the input-current range field to the version 2 configuration, so this type shows both the
 * HD_MODE flag and IIN_RANGE.
 */
using System.Collections.Generic;
using System.Linq;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System.Runtime.Serialization;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]	
    public class CltMfrEinConfigV1DataValue : CltMfrEinConfigV2DataValue, ISerializable
    {

        public CltMfrEinConfigV1DataValue(IDevicePage devicePage, PmBusDataValue dv) :
            base (devicePage, dv)
        {
        }

        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true, eMfrEinGain.Gain1x, "0x0 (Hi Range)",
                                        eMfrEinGain.Gain2x, "0x1 (Medium Range)",
                                        eMfrEinGain.Gain5x, "0x2 (Low Range)")]
        [PropertyFeel("radiobutton")]
        [SortedProperty(2)]
        public eMfrEinGain IIN_RANGE
        {
            // Reads the field that mGain describes and casts it to the gain enum; the display
            // attribute pairs Gain1x, Gain2x and Gain5x with 0x0, 0x1 and 0x2.
            get { return (eMfrEinGain)mGetField(mGain); }
            set { mSetField(mGain, (byte)value); }
        }


        /// <summary>
        /// Static and shared by all instances: start bit 1, width 2, as passed to GetBitField and
        /// SetBitField.
        /// </summary>
        private static readonly FieldDef mGain = new FieldDef(1, 2);


        /// <summary>
        /// Example: HD mode on with Gain2x gives "0x1 (HD Mode)" and "Speed:Gain2x" on two lines
        /// joined by CRLF.
        /// </summary>
        public override string ToString()
        {
            List<string> lines = new List<string>();

            lines.Add(base.ToString());
            lines.Add("Speed:" + IIN_RANGE.ToString());

            return string.Join("\r\n", lines.ToArray());
        }

    }
}
