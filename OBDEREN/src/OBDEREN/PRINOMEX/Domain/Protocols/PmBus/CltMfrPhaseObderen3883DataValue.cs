/*
 * Shows one byte of a PMBus data value as grid rows: two editable flags, three read-only reserved
 * bits and a three-bit phase choosing one of eight angles. No copy of the byte is held; each
 * getter reads mDataValue.ByteValue and each setter writes it straight back. Flags use single-bit
 * masks through mGetBit and mSetBit, and the phase uses the shared FieldDef mPhase through
 * mGetField and mSetField. The constructor needs the value to wrap and passes the device page's
 * working modes to it when a page is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using System.Runtime.Serialization;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Exposes the phase register bits of the OBDEREN3883 as labelled, editable properties in a
    /// property grid.
    /// </summary>
    [Serializable()]
    public class CltMfrPhaseObderen3883DataValue : PmbusDataValueWrapperBase, ISerializable
    {
        //
        // Generic Members
        //
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        //
        // Serialization Support
        //
        protected CltMfrPhaseObderen3883DataValue(SerializationInfo info, StreamingContext context) { }
        /// <summary>
        /// No state is stored or restored here, so a deserialized instance has a null mDataValue.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }

        //
        // ToString
        //
        public override string ToString()
        {
            // Lists the two editable flags, then the phase, joined with ", "; reserved bits are
            // not shown.
            List<string> l = new List<string>();

            StringBuilder sb = new StringBuilder();

            l.Add(USE_CH0_VOUT_LOW_RANGE ? "USE CH0 LOW VOUT" : "DO NOT USE CH0 LOW RANGE");
            l.Add(SHARE_CLOCK_ENABLE ? "ENABLE SHARE CLOCK" : "DISABLE SHARE CLOCK");
            // Enum ToString yields the member name, such as Phase90, or the number when no member
            // matches.
            l.Add("PHASE: " + PHASE.ToString());

            return string.Join(", ", l.ToArray());
        }

        //
        // Constructors
        //
        public CltMfrPhaseObderen3883DataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;

            mDataValue = dv;

            // A null page skips only the working-mode setup; dv has no null check.
            if (devicePage != null)
            { 
                mDataValue.SetWorkingModes( devicePage.WorkingModes);
            }
        }

        /// <summary>
        /// Kept out of the grid so that only register fields appear as rows.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        /// <summary>
        /// Writes the full word, while every property here works on ByteValue.
        /// </summary>
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        #region Mfr Reg XXX fn

        /// <summary>
        /// Takes a mask, not a bit index. Example: ByteValue 0x50 with mask 0x10 gives 0x10, so
        /// true; with mask 0x40 it gives 0x40, also true.
        /// </summary>
        bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & (byte)bit) == (byte)bit;
        }
        /// <summary>
        /// Any value other than 1 clears, so passing 2 clears the bit. Example: setting 0x10 in
        /// 0x40 gives 0x50.
        /// </summary>
        void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | (byte)bit);
            }
            else
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & (byte)~bit);
            }
        }

        /// <summary>
        /// Start bit and width handed to CltNumberTransforms for the phase field.
        /// </summary>
        public class FieldDef
        {
            int mStartBit;
            int mNumBits;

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

        /// <summary>
        /// Works on a local copy because a property cannot be passed by ref, then stores the copy
        /// back.
        /// </summary>
        void mSetField(FieldDef def, byte value)
        {
            byte val = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref val, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = val;
        }

        /// <summary>
        /// The result is a ushort, and PHASE casts it to eMfrPhase3883.
        /// </summary>
        ushort mGetField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        #endregion

        #region Reg 0xE7

        /// <summary>
        /// Reserved mask 0x80, disabled in the grid and with no setter.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Reserved)",
            "0x0 (Reserved)")]
        [SortedProperty(1)]
        [PropertyDisable]
        public bool RESERVED_7 { get { return mGetBit(0x80); } }

        /// <summary>
        /// Mask 0x40; the two labels are the grid text for the set and cleared states.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Use the ch0 VOUT low range)",
            "0x0 (Do NOT use the ch0 VOUT low range)")]
        [SortedProperty(2)]
        public bool USE_CH0_VOUT_LOW_RANGE { get { return mGetBit(0x40); } set { mSetBit(0x40, (byte)(value ? 1 : 0)); } }

        /// <summary>
        /// Reserved mask 0x20, read-only and shown disabled.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Reserved)",
            "0x0 (Reserved)")]
        [SortedProperty(3)]
        [PropertyDisable]
        public bool RESERVED_5 { get { return mGetBit(0x20); } }

        /// <summary>
        /// Mask 0x10; SortedProperty(4) places it fourth in the grid.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Enable SHARE_CLK only when VIN > VIN_ON)",
            "0x0 (Enable SHARE_CLK regardless of VIN)")]
        [SortedProperty(4)]
        public bool SHARE_CLOCK_ENABLE { get { return mGetBit(0x10); } set { mSetBit(0x10, (byte)(value ? 1 : 0)); } }

        /// <summary>
        /// Mask 0x08, read-only, with no PropertyDisable attribute.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Reserved)",
            "0x0 (Reserved)")]
        [SortedProperty(5)]
        public bool RESERVED_3 { get { return mGetBit(0x08); } }

        /// <summary>
        /// The eight labels match the eight values a 3-bit field can hold; writes cast the enum to
        /// byte before storing it in the field.
        /// </summary>
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(6)]
        [PropertyValueDisplayedAs(true,
            eMfrPhase3883.Phase0, "0x0 (0°)",
            eMfrPhase3883.Phase90, "0x1 (90°)",
            eMfrPhase3883.Phase180, "0x2 (180°)",
            eMfrPhase3883.Phase270, "0x3 (270°)",
            eMfrPhase3883.Phase60, "0x4 (60°)",
            eMfrPhase3883.Phase120, "0x5 (120°)",
            eMfrPhase3883.Phase240, "0x6 (240°)",
            eMfrPhase3883.Phase300, "0x7 (300°)")]
        [PropertyFeel("radiobutton")]
        public eMfrPhase3883 PHASE { get { return (eMfrPhase3883)mGetField(mPhase); } set { mSetField(mPhase, (byte)value); } }
        /// <summary>
        /// Hands the base class the wrapped value.
        /// </summary>
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
        /// <summary>
        /// One definition shared by every instance; its public setters would change the field
        /// layout for all of them.
        /// </summary>
        static readonly FieldDef mPhase = new FieldDef(2, 3);

        #endregion

    }
}
