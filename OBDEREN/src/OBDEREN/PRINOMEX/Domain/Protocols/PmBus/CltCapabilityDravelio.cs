/*
 * Presents a one-byte PMBus capability value as typed properties for a property grid. The nested
 * DataValue reuses the constructor and field helpers of ByteDataValueBase, and each property maps
 * to one static FieldDef that gives a start bit and a width within the byte. Getters read their
 * field through the inherited mGetField and setters write through mSetField, so every property
 * works on the single byte held by the base class.
 */
using OBDEREN.PRINOMEX.PropertyStuff;


using System;
using VisualHint.SmartPropertyGrid;
using System.Runtime.Serialization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class CltCapabilityDravelio
    {
        [Serializable()]
        public class DataValue :

            ByteDataValueBase
            , ISerializable
        {
            public DataValue(IDevicePage devicePage, PmBusDataValue dv)
                : base(devicePage, dv)
            {
                // Overrides whatever command the base set, so this wrapper reads and writes
                // CAPABILITY_DRAVELIO.
                mCommand = CltPmbusCommand.CAPABILITY_DRAVELIO;
            }

            [SortedProperty(1)]
            [PropertyFeel("checkbox")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyValueDisplayedAs("0x01 (Packet Error Checking IS supported)", "0x00 (Packet Error Checking is NOT supported)")]
            public bool PEC_SUPPORTED
            {
                // Any nonzero field value reads as true. The field is one bit wide, so 0 gives
                // false and 1 gives true.
                get { return mGetField(mPecSupported) != 0; }
                set
                {
                    // Writes 1 for true and 0 for false, so the grid's checkbox maps directly onto
                    // the bit.
                    mSetField(mPecSupported, (Byte)(value ? 1 : 0));
                }
            }


            /// <summary>
            /// Only the value 2 names a known speed, while 0, 1 and 3 all display as unknown.
            /// Together the members cover all four values, 0 to 3, that the two-bit SclMax field
            /// can hold.
            /// </summary>
            public enum eSclMax
            {
                MaxUnknown0 = 0x00
                , MaxUnknown1 = 0x01
                , Max1MHz = 0x02
                , MaxUnknown3 = 0x03
            }


            [SortedProperty(2)]
            [PropertyFeel("list")]
            [PropertyValueDisplayedAs(true, eSclMax.MaxUnknown0, "0x00 (Max supported bus speed is unknown)"
                , eSclMax.MaxUnknown1, "0x01 (Max supported bus speed is unknown)"
                , eSclMax.Max1MHz, "0x02 (Max supported bus speed is 1MHz)"
                , eSclMax.MaxUnknown3, "0x03 (Max supported bus speed is unknown)")]
            public eSclMax SCL_MAX
            {
                // The raw two-bit value is cast to the enum without any check, so a raw 2 gives
                // Max1MHz.
                get { return (eSclMax)mGetField(mSclMax); }
                set
                {
                    // The enum's underlying number is written as the field value, so Max1MHz
                    // stores 2.
                    mSetField(mSclMax, (Byte)value);
                }
            }






            [SortedProperty(3)]
            [PropertyFeel("checkbox")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyValueDisplayedAs("0x01 (This has an ALERT pin and supports the SMBus Alert Response Protocol)", "0x00 (This does NOT have an ALERT pin that supports the SMBus Alert Response Protocol)")]
            public bool SMB_ALERT
            {
                get { return mGetField(mSmbAlert) != 0; }
                set
                {
                    mSetField(mSmbAlert, (Byte)(value ? 1 : 0));
                }
            }



            [SortedProperty(4)]
            [PropertyFeel("checkbox")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyValueDisplayedAs("0x01 (Numeric data is NOT in PMBus Linear format)", "0x00 (Numeric data IS in PMBus Linear format)")]
            public bool LINEAR_FORMAT
            {
                // The sense is the reverse of the flag's name: true (bit set) means numeric data
                // is NOT in Linear format, as the display text states.
                get { return mGetField(mLinearFormat) != 0; }
                set
                {
                    mSetField(mLinearFormat, (Byte)(value ? 1 : 0));
                }
            }


            [SortedProperty(5)]
            [PropertyFeel("checkbox")]
            [PropertyLook(typeof(PropertyCheckboxLook))]
            [PropertyValueDisplayedAs("0x01 (This device supports AVSBus)", "0x00 (This device does NOT support AVSBus)")]
            public bool AVSBUS
            {
                get { return mGetField(mAvsBus) != 0; }
                set
                {
                    mSetField(mAvsBus, (Byte)(value ? 1 : 0));
                }
            }
            /// <summary>
            /// Holds the PMBus command this wrapper is bound to. The constructor assigns it after
            /// the base constructor has run.
            /// </summary>
            private CltPmbusCommand mCommand;






            #region PMBUS FIELD ACCESS
            /// <summary>
            /// Each FieldDef pairs a start bit with a width in bits. Only SclMax spans two bits,
            /// and the others are single flags.
            /// </summary>
            private static readonly FieldDef mPecSupported = new FieldDef(7, 1);
            private static readonly FieldDef mSclMax = new FieldDef(6, 2);
            private static readonly FieldDef mSmbAlert = new FieldDef(4, 1);
            private static readonly FieldDef mLinearFormat = new FieldDef(3, 1);
            private static readonly FieldDef mAvsBus = new FieldDef(2, 1);
            #endregion PMBUS FIELD ACCESS





        }
    }

}
