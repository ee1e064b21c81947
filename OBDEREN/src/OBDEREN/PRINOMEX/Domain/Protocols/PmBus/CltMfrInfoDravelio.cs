/*
 * Decodes the 16-bit word of the MFR_INFO_DRAVELIO PMBus command into a phase count and single-bit
 * status flags for a property grid. The static constructor builds the field layout once, and all
 * instances share it. Each property converts between its field and a .NET value through getField
 * and setField on the word held by WordDataValueBase. Unlike the MFR_INFO_ALL_DRAVELIO value there
 * is no Create helper, so an instance is built only through the constructor from a device page and
 * an existing PmBusDataValue. Attributes choose the editor, the order in the grid and the text
 * shown for each state.
 */
using System;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltMfrInfoDravelio
    {
        [Serializable]
        public class DataValue : WordDataValueBase
        {
            private CltPmbusCommand mCommand;

            private readonly static FieldDef mReserved1;
            private readonly static FieldDef mActivePhases;
            private readonly static FieldDef mOutputControl;
            private readonly static FieldDef mTSNS_UVLO;
            private readonly static FieldDef mReserved2;
            private readonly static FieldDef mStale;
            private readonly static FieldDef mEN;
            private readonly static FieldDef mVID;

            /// <summary>
            /// If FieldDef takes a top bit and a width, the eight pairs cover bits 15 to 0 once
            /// each. The active-phase count then sits in the five bits 12 to 8, so it can hold 0 to
            /// 31.
            /// </summary>
            static DataValue()
            {
                mReserved1 = new FieldDef(15, 3);
                mActivePhases = new FieldDef(12, 5);
                mOutputControl = new FieldDef(7, 1);
                mTSNS_UVLO = new FieldDef(6, 1);
                mReserved2 = new FieldDef(5, 3);
                mStale = new FieldDef(2, 1);
                mEN = new FieldDef(1, 1);
                mVID = new FieldDef(0, 1);
            }


            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
                : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.MFR_INFO_DRAVELIO;
            }

            [SortedProperty(2)]
            public Int32 ACTIVE_PHASES
            {
                // Returns the field as a plain number. The setter casts to UInt16 without a range
                // check, so a negative int wraps before setField receives it; for example, -1
                // becomes 0xFFFF.
                get { return base.getField(mActivePhases); }
                set { base.setField(mActivePhases, (UInt16)value); }
            }

            /// <summary>
            /// 0x00: PMBus is in control of the output voltage.
            /// 0x01: SVID is in control of the output voltage.
            /// </summary>
            [SortedProperty(3)]
            [PropertyFeel(("radiobutton"))]
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: PMBus is in control of the output voltage", true, "0x01: SVID is in control of the output voltage" })]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            public Boolean OUTPUT_CONTROL
            {
                get { return base.getField(mOutputControl) != 0; }
                set { base.setField(mOutputControl, (Byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// 0x00: Undervoltage reported on the TSNSn pin (TSNSn &lt; Vts_uvlo).
            /// 0x01: No undervoltage reported on the TSNSn pin.
            /// </summary>
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(4)]
            [PropertyFeel(("checkbox"))]
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: Undervoltage reported on the TSNSn pin (TSNSn < Vts_uvlo)", true, "0x01: No undervoltage reported on the TSNSn pin" })]
            public Boolean TSNS_UVLO
            {
                get { return base.getField(mTSNS_UVLO) != 0; }
                set { base.setField(mTSNS_UVLO, (Byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// 0x00: No configuration changes have been made.
            /// 0x01: Mfr_SVID, Frequency_Switch, or Mfr_Pwm_Config_Dravelio were changed while the rail was enabled.
            /// </summary>
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: No configuration changes have been made", true, "0x01: Mfr_SVID, Frequency_Switch, or Mfr_Pwm_Config_Dravelio were changed while the rail was enabled" })]
            [PropertyFeel(("radiobutton"))]
            [SortedProperty(6)]
            [PropertyLook(typeof(PropertyRadioButtonLook))]
            public Boolean STALE
            {
                get { return base.getField(mStale) != 0; }
                set { base.setField(mStale, (Byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// 0x00: Logic LOW detected on the ENn pin.
            /// 0x01: Logic HIGH detected on the ENn pin.
            /// </summary>
            [PropertyFeel(("checkbox"))]
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: Logic LOW detected on the ENn pin", true, "0x01: Logic HIGH detected on the ENn pin" })]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(7)]
            public Boolean EN_PIN
            {
                get { return base.getField(mEN) != 0; }
                set { base.setField(mEN, (Byte)(value ? 1 : 0)); }
            }

            /// <summary>
            /// 0x00: Current VID code = 0.
            /// 0x01: Current VID code &gt; 0.
            /// </summary>
            [PropertyFeel(("checkbox"))]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(8)]
            [PropertyValueDisplayedAs(true, new object[] { false, "0x00: Current VID code = 0", true, "0x01: Current VID code > 0" })]
            public Boolean VID_CODE
            {
                get { return base.getField(mVID) != 0; }
                set { base.setField(mVID, (Byte)(value ? 1 : 0)); }
            }
        }
    }
}
