/*
 * Presents the PMBus OPERATION byte as grid properties: two on/off flags, a four-bit
 * output-voltage source chosen from a list, and an UPDATE flag. Each property reads or rewrites
 * one field of the byte held by ByteDataValueBase through mGetField and mSetField, so changes stay
 * in that cached byte. Several source codes share one behaviour, and the list shows each code
 * separately so the exact raw value is kept.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region
    public class CltOperationDravelio
    {
        /// <summary>
        /// Concrete class to be used by the UI
        /// </summary>
        [Serializable]
        public class DataValue : ByteDataValueBase,  ISerializable
        {
            /// <summary>
            /// Stores mapping of OBDEREN_Field bit positions
            /// </summary>
            private CltPmbusCommand mCommand;
            /// <summary>
            /// Single-bit fields sit at bits 7, 6, 1 and 0, plus a four-bit source field; with
            /// OPERATION 0x80 only CONTROL reads true and SOURCE reads Source0.
            /// </summary>
            private static readonly FieldDef mControl = new FieldDef(7, 1);
            private static readonly FieldDef mOffBehavior = new FieldDef(6, 1);
            private static readonly FieldDef mSource = new FieldDef(5, 4);
            private static readonly FieldDef mUpdate = new FieldDef(1, 1);
            private static readonly FieldDef mReserved = new FieldDef(0, 1);

            /// <summary>
            /// Values are the raw four-bit codes; only ten of the sixteen are named, and a byte
            /// holding another code, e.g. 0b0100, still casts to eSource but matches no list entry.
            /// </summary>
            public enum eSource : int
            {
                Source0 = 0b0000,
                Source1 = 0b0001,
                Source2 = 0b0010,
                Source3 = 0b0011,
                Source6 = 0b0110,
                Source10 = 0b1010,
                Source12 = 0b1100,
                Source13 = 0b1101,
                Source14 = 0b1110,
                Source15 = 0b1111
            }

            /// <summary>
            /// Data Value Constructor
            /// </summary>
            /// <param name="devicePage">The parent device page</param>
            /// <param name="dv">Actual dataValue parsed from PMBus</param>
            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
                : base(devicePage, dv)
            {
                mCommand = CltPmbusCommand.OPERATION;
            }

            #region Smart Property Grid Interface

            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs("0x01: Output allowed to turn on", 
                "0x00: OFF")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(1)]
            public bool CONTROL
            {
                // Nonzero reads as true; the setter writes 1 or 0 to bit 7 only.
                get { return mGetField(mControl) != 0; }
                set { mSetField(mControl, (byte)(value ? 1 : 0)); }
            }

            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyFeel("checkbox")]
            [SortedProperty(2)]
            [PropertyValueDisplayedAs(
              "0x01: Turn off the output according to TOFF_DELAY and the turn off response setting (SVID register 55h)",
              "0x00: Turn the output off immediately (decay), ignoring TOFF_DELAY and the turn off response setting (SVID register 55h)")]
            public bool OFF_BEHAVIOR
            {
                // Bit 6, stored the same way: true as 1, false as 0.
                get { return mGetField(mOffBehavior) != 0; }
                set { mSetField(mOffBehavior, (byte)(value ? 1 : 0)); }
            }

            [PropertyValueDisplayedAs(typeof(eSource), eSource.Source0, "0000b: Nominal PMBus (output voltage set to VOUT_COMMAND)",
                eSource.Source1, "0001b: Nominal PMBus (output voltage set to VOUT_COMMAND)",
                eSource.Source2, "0010b: Nominal PMBus (output voltage set to VOUT_COMMAND)",
                eSource.Source3, "0011b: Nominal PMBus (output voltage set to VOUT_COMMAND)",
                eSource.Source6, "0110b: Margin Low (output voltage set to VOUT_MARGIN_LOW, respond to any faults)",
                eSource.Source10, "1010b: Margin High (output voltage set to VOUT_MARGIN_HIGH, respond to any faults)",
                eSource.Source12, "1100b: SVID (output voltage under SVID control)",
                eSource.Source13, "1101b: SVID (output voltage under SVID control)",
                eSource.Source14, "1110b: SVID (output voltage under SVID control)",
                eSource.Source15, "1111b: SVID (output voltage under SVID control)")]
            [PropertyFeel("list")]
            [SortedProperty(3)]
            public eSource SOURCE
            {
                // The setter casts the enum to its code, so choosing Margin High (Source10) writes
                // 0b1010 into the field and reading it back yields Source10 again.
                get { return ((eSource)(mGetField(mSource))); }
                set { mSetField(mSource, (byte)value); }
            }

            [PropertyLook(typeof(PropertyCheckboxLook))]
            [SortedProperty(4)]
            [PropertyFeel("checkbox")]
            [PropertyValueDisplayedAs("0x01: INVALID -- this setting must be set to 0b",
                "0x00: This setting must remain set to 0b")]
            public bool UPDATE
            {
                // No check forces 0 here; true is written as 1 like the other flags.
                get { return mGetField(mUpdate) != 0; }
                set { mSetField(mUpdate, (byte)(value ? 1 : 0)); }
            }
            #endregion
        }
    }
    #endregion
}
