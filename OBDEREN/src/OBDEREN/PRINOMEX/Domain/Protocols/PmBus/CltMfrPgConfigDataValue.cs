/*
 * Presents a 16-bit PMBus word as a set of property-grid entries: eight single-bit flags that each
 * map a condition to the PG pin, a 3-bit deglitch selector and a 2-bit operation selector. Every
 * property reads and writes the word held by the wrapped PmBusDataValue directly, and no copy is
 * cached in this class. Single bits go through mGetBit and mSetBit with a mask. Multi-bit fields
 * go through mGetField and mSetField, using a static FieldDef and CltNumberTransforms.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrPgConfigDataValue : OBDEREN.PRINOMEX.PropertyStuff.PmbusDataValueWrapperBase, ISerializable  
    {
        /// <summary>
        /// Deglitch field with start bit 4 and a width of 3 bits, so it holds codes 0..7, one for
        /// each of the eight ePGOvUvDeglitch members. These static instances are shared by every
        /// wrapper, so changing StartBit or NumBits through FieldDef's setters moves the field for
        /// all of them.
        /// </summary>
        private static readonly FieldDef mPgOvUvDeglitch = new FieldDef(4, 3);
        /// <summary>
        /// Operation field with start bit 1 and a width of 2 bits, so codes 0..3 fit. ePgOperation
        /// names only 0..2, so a word holding 3 here reads back as an unnamed enum value.
        /// </summary>
        private static readonly FieldDef mPgOperation = new FieldDef(1, 2);

        /// <summary>
        /// The value that holds the register word; every property reads from and writes to it.
        /// </summary>
        private PmBusDataValue mDataValue;

        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// Stores the page and the value, and when a page is supplied, copies its working modes
        /// onto the value. dv is not checked, so a null dv fails at that call, or at the first
        /// property access when devicePage is null too.
        /// </summary>
        public CltMfrPgConfigDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        /// <summary>
        /// serialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected CltMfrPgConfigDataValue(SerializationInfo info, StreamingContext context)
        {
        }

        #region properties

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        /// <summary>
        /// Bits 15 and 14 (masks 0x8000 and 0x4000) carry the VOUT over- and under-voltage flags.
        /// Bits 13, 12 and 5 have no property here, but mSetBit changes only the masked bit, so
        /// those bits keep their value.
        /// </summary>
        [SortedPropertyAttribute(1)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (VOUT_OV mapped to PG pin)", "0x0 (VOUT_OV NOT mapped to PG pin)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool vout_ov_sel
        {
            get { return mGetBit(0x00008000); }
            set { mSetBit(0x00008000, (byte)(value ? 1 : 0)); }
        }

        [SortedPropertyAttribute(2)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (VOUT_UV mapped to PG pin)", "0x0 (VOUT_UV NOT mapped to PG pin)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool vout_uv_sel
        {
            get { return mGetBit(0x00004000); }
            set { mSetBit(0x00004000, (byte)(value ? 1 : 0)); }
        }


        /// <summary>
        /// Masks 0x0800 down to 0x0040 are bits 11 to 6. Each setter turns the bool into 1 or 0, so
        /// mSetBit sets or clears just that one bit.
        /// </summary>
        [SortedPropertyAttribute(5)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (OT mapped to PG pin)", "0x0 (OT NOT mapped to PG pin)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool temp_ot_sel
        {
            get { return mGetBit(0x00000800); }
            set { mSetBit(0x00000800, (byte)(value ? 1 : 0)); }
        }

        [SortedPropertyAttribute(6)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (UT mapped to PG pin)", "0x0 (UT NOT mapped to PG pin)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool temp_ut_sel
        {
            get { return mGetBit(0x00000400); }
            set { mSetBit(0x00000400, (byte)(value ? 1 : 0)); }
        }


        [SortedPropertyAttribute(7)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (VIN_OV mapped to PG pin)", "0x0 (VIN_OV NOT mapped to PG pin)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool vin_ov_sel
        {
            get { return mGetBit(0x00000200); }
            set { mSetBit(0x00000200, (byte)(value ? 1 : 0)); }
        }


        [SortedPropertyAttribute(8)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (VIN_UV mapped to PG pin)", "0x0 (VIN_UV NOT mapped to PG pin)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool vin_uv_sel
        {
            get { return mGetBit(0x00000100); }
            set { mSetBit(0x00000100, (byte)(value ? 1 : 0)); }
        }


        [SortedPropertyAttribute(9)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (TON_MAX_FAULT mapped to PG pin)", "0x0 (TON_MAX_FAULT NOT mapped to PG pin)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool ton_max_sel
        {
            get { return mGetBit(0x00000080); }
            set { mSetBit(0x00000080, (byte)(value ? 1 : 0)); }
        }

        [SortedPropertyAttribute(10)]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs(new string[] { "0x1 (VOUT_EN_LOW mapped to PG pin)", "0x0 (VOUT_EN_LOW NOT mapped to PG pin)" })]
        [PropertyLook(typeof(PropertyCheckboxLook))]

        public bool vouten_low_sel
        {
            get { return mGetBit(0x00000040); }
            set { mSetBit(0x00000040, (byte)(value ? 1 : 0)); }
        }

        /// <summary>
        /// The label table pairs each ePGOvUvDeglitch member with its code. Enum values follow
        /// declaration order, so reordering the enum would change the code written into the word.
        /// </summary>
        [SortedPropertyAttribute(11)]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true,
                        new object[]
                        {
                            ePGOvUvDeglitch.NoAdditional,   "0x0 (No additional deglitch)",
                            ePGOvUvDeglitch.Deglitch200us,  "0x1 (200u additional deglitch)",
                            ePGOvUvDeglitch.Deglitch1ms,    "0x2 (1ms additional deglitch)",
                            ePGOvUvDeglitch.Deglitch5ms,    "0x3 (5ms additional deglitch)",
                            ePGOvUvDeglitch.Deglitch10ms,   "0x4 (10ms additional deglitch)",
                            ePGOvUvDeglitch.Deglitch20ms,   "0x5 (20ms additional deglitch)",
                            ePGOvUvDeglitch.Deglitch50ms,   "0x6 (50ms additional deglitch)",
                            ePGOvUvDeglitch.Deglitch100ms,  "0x7 (100ms additional deglitch)"
                        }
            )]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public ePGOvUvDeglitch vout_ov_uv_deglitch

        {
            // The 3-bit code from mGetField is cast straight to the enum; for example, code 0x3
            // reads as Deglitch5ms.
            get { return (ePGOvUvDeglitch)mGetField(mPgOvUvDeglitch); }
            set { mSetField(mPgOvUvDeglitch, (byte)value); }
        }


        /// <summary>
        /// ePgOperation values 0..2 are written through the 2-bit mPgOperation field. (byte)value
        /// narrows the value, and mSetField then widens it to UInt16.
        /// </summary>
        [SortedPropertyAttribute(12)]
        [PropertyFeel("radiobutton")]
        [PropertyValueDisplayedAs(true,
                        new object[]
                        {
                            ePgOperation.ForceValue,            "0x0 (Force PG pin value based on MFR_PG_GPO)",
                            ePgOperation.ActiveLowPropagate,    "0x1 (Active Low Propagation)",
                            ePgOperation.ActiveHighZPropagate,  "0x2 (Active Hi-Z Propagation)"
                        }
            )]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public ePgOperation operation

        {
            get { return (ePgOperation)mGetField(mPgOperation); }
            set { mSetField(mPgOperation, (byte)value); }
        }


        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        /// <summary>
        /// Returns a fixed tag rather than the bit values, so this text stays the same when the
        /// word changes.
        /// </summary>
        public override string ToString()
        {
            return "#mfr_pg_config#";
        }

        #region helpers
        /// <summary>
        /// Replaces the whole 16-bit word at once, so every flag and field changes together. For
        /// example, 0x8040 turns on vout_ov_sel and vouten_low_sel and turns off the other six
        /// flags.
        /// </summary>
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        /// <summary>
        /// Any value other than 1 clears the bit. Setting ORs the mask in, and clearing ANDs with
        /// its complement; for example, 0xC040 with mask 0x4000 becomes 0x8040. The int result
        /// stays within 0..0xFFFF, so narrowing it back to UInt16 loses nothing.
        /// </summary>
        protected void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.WordValue.EntireWord = (UInt16)(mDataValue.WordValue.EntireWord | bit);
            }
            else
            {
                mDataValue.WordValue.EntireWord = (UInt16)(mDataValue.WordValue.EntireWord & (~bit));
            }
        }

        /// <summary>
        /// Gives the base class the same wrapped value that the properties edit.
        /// </summary>
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        /// <summary>
        /// Returns true only when every bit of the mask is set. With the single-bit masks used
        /// here, that means the one bit is 1; for example, word 0x8040 with mask 0x0040 gives true.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return (mDataValue.WordValue.EntireWord & bit) == bit;
        }

        /// <summary>
        /// Copies the word into a local so SetBitField can update it by ref, then stores the result
        /// back. Changing the local alone would leave the wrapped value unchanged.
        /// </summary>
        private void mSetField(FieldDef def, UInt16 value)
        {
            UInt16 val = mDataValue.WordValue.EntireWord;
            CltNumberTransforms.SetBitField(ref val, def.StartBit, def.NumBits, value);
            mDataValue.WordValue.EntireWord = val;
        }

        /// <summary>
        /// Reads the current word and lets GetBitField extract NumBits bits at StartBit. The result
        /// is the raw code that the enum properties cast.
        /// </summary>
        private UInt16 mGetField(FieldDef def)
        {
            UInt16 val = mDataValue.WordValue.EntireWord;
            return CltNumberTransforms.GetBitField(val, def.StartBit, def.NumBits);
        }

        /// <summary>
        /// Describes a bit field by its start bit and width. CltNumberTransforms decides how
        /// StartBit is anchored, so both values must follow its convention.
        /// </summary>
        public class FieldDef
        {
            private int mStartBit;
            private int mNumBits;

            public FieldDef(int startBit, int numBits)
            {
                mStartBit = startBit;
                mNumBits = numBits;
            }

            public int StartBit
            {
                get { return mStartBit; }
                set { mStartBit = value; }
            }
            public int NumBits
            {
                get { return mNumBits; }
                set { mNumBits = value; }
            }

        }

        #endregion
    }
}
