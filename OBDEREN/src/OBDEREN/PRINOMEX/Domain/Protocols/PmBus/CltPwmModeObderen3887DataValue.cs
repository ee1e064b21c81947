/*
 * Presents the low byte of a wrapped PMBus data value as named boolean and enum properties for a
 * property grid. Each property accessor goes through a private bit helper that reads
 * mDataValue.ByteValue, changes only its own bits and writes the byte back, so the settings share
 * that one byte without overwriting one another. PWM_MODE is a one-bit field described by a static
 * FieldDef and read and written with the CltNumberTransforms bit-field routines. ToString lists
 * all four settings in one line, and SetValue replaces the whole word at once.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltPwmModeObderen3887DataValue : PmbusDataValueWrapperBase, ISerializable
    {
        public enum ePwmMode
        {
            Forced_Continuous = 1,
            Discontinuous = 0
        }

        public enum eExternalTempSenseMethod
        {
            DeltaVBE = 0,
            DirectVoltage = 1
        }

        private static readonly FieldDef mPwmMode;

        /// <summary>
        /// Holds the register contents that every property reads and writes; the base class gets it
        /// through mGetPmbusDataValue.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        public CltPwmModeObderen3887DataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            this.mDataValue = dv;

            // Working modes are copied only when a page is given; with a null page, dv is stored
            // as it is.
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        protected CltPwmModeObderen3887DataValue(SerializationInfo info, StreamingContext context)
        {
        }

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        #region smart property grid attributes

        [PropertyValueDisplayedAs("0x1 (Use High Range of the ILIMIT system)",
            "0x0 (Use Low Range of the ILIMIT system)")]
        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ILIMIT_USES_HI_RANGE
        {
            // The argument is a mask, not a bit index: 128 is 0x80, so this reads bit 7.
            get { return mGetBit(128); }
            set { this.mSetBit(128, (byte)(value == true ? 1 : 0)); }
        }

        [PropertyValueDisplayedAs("0x1 (PWM Servo Mode is Enabled)",
            "0x0 (PWM Servo Mode is Disabled)")]
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool ENABLE_SERVO
        {
            get { return mGetBit(64); }
            set { this.mSetBit(64, (byte)(value == true ? 1 : 0)); }
        }

        [PropertyValueDisplayedAs("0x1 (Use Low VOUT Range)",
            "0x0 (Use High VOUT Range)")]
        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        public bool VOUT_USES_LO_RANGE
        {
            // Mask 2 selects bit 1, which does not overlap the one-bit PWM_MODE field at bit 0.
            get { return mGetBit(2); }
            set { this.mSetBit(2, (byte)(value == true ? 1 : 0)); }
        }

        [PropertyValueDisplayedAs(true,
            ePwmMode.Discontinuous, "0x00 (Discontinuous)",
            ePwmMode.Forced_Continuous, "0x01 (Forced Continuous -- TOFF_FALL guaranteed)"
        )]
        [PropertyFeel("radiobutton")]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public ePwmMode PWM_MODE
        {
            // The field is one bit wide, so the raw value is 0 or 1, and both are defined ePwmMode
            // members.
            get { return (ePwmMode)mGetField(mPwmMode); }
            set { mSetField(mPwmMode, (byte)value); }
        }

        #endregion

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override string ToString()
        {
            List<String> valueStrings = new List<String>();

            valueStrings.Add(ILIMIT_USES_HI_RANGE ?
                "0x1 (Use High Range of the ILIMIT system)" :
                "0x0 (Use Low Range of the ILIMIT system)");

            valueStrings.Add(ENABLE_SERVO ?
                "0x1 (PWM Servo Mode is Enabled)" :
                "0x0 (PWM Servo Mode is Disabled)");

            valueStrings.Add(VOUT_USES_LO_RANGE ?
                "0x1 (Use Low VOUT Range)" :
                "0x0 (Use High VOUT Range)");

            // Enum ToString gives the member name, for example "Forced_Continuous", not the hex
            // text shown in the grid.
            valueStrings.Add(PWM_MODE.ToString());

            return String.Join(", ", valueStrings.ToArray());
        }

        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
        #region bitfield helpers

        /// <summary>
        /// Returns true only when every bit in the mask is set; for example, ByteValue 0xC2 with
        /// mask 128 gives 0x80 == 0x80, which is true.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & bit) == bit;
        }

        private void mSetBit(int bit, byte value)
        {
            // Only 1 sets the masked bits; any other value, not just 0, clears them.
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | bit);
            }
            else
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~bit);
            }
        }

        /// <summary>
        /// The other bits survive because the whole byte is read, only the field is changed, and
        /// the byte is written back.
        /// </summary>
        private void mSetField(FieldDef def, byte value)
        {
            // get the current value
            byte wordValue = mDataValue.ByteValue;
            // modify part of it
            CltNumberTransforms.SetBitField(ref wordValue, def.StartBit, def.NumBits, value);
            // set the current value
            mDataValue.ByteValue = wordValue;
        }

        private UInt16 mGetField(FieldDef def)
        {
            // The byte is widened to UInt16 to fit GetBitField's parameter; bits above 7 are then
            // zero.
            return CltNumberTransforms.GetBitField((UInt16)mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        static CltPwmModeObderen3887DataValue()
        {
            // Start bit 0 with width 1 puts PWM_MODE at bit 0, so values above 1 do not fit in the
            // field.
            mPwmMode = new FieldDef(0, 1); 
        }

        /// <summary>
        /// The setters allow changes to a definition, and mPwmMode is one static instance, so
        /// changing it would move the field for every instance of this class.
        /// </summary>
        public class FieldDef
        {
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

            private int mStartBit;
            private int mNumBits;
        }

        #endregion
    }
}
