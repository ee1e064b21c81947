/*
 * Presents the low byte of a wrapped PMBus data value for the CL_PWM_MODE command as named
 * property-grid fields: single-bit flags and multi-bit enum fields. Single-bit properties use mask
 * helpers, and enum fields pass a FieldDef (start bit, width) to CltNumberTransforms. Every setter
 * does a read-modify-write on the data value's ByteValue straight away, so the wrapped data value
 * holds all the state. ToString summarizes four of the decoded fields.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Text;

using VisualHint.SmartPropertyGrid;

using Linear.Common.PmbusNumLib;

using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// PMBus Command CL_PWM_MODE
    /// </summary>
    [Serializable]
    public class CltPwmModeObderen7880DataValue : PmbusDataValueWrapperBase, ISerializable
    {
        /// <summary>
        /// Stores dv for every later property read and write. Working modes are applied to dv only
        /// when a device page is given; with a null page, dv keeps whatever modes it already had.
        /// </summary>
        public CltPwmModeObderen7880DataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        protected CltPwmModeObderen7880DataValue(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Hidden from the grid so that only the decoded bit fields are shown to the user.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        #region ILIMIT_USES_HI_RANGE

        [SortedProperty(1)]
        [PropertyValueDisplayedAs("0x1 (Use High Range of the ILIMIT system)", "0x0 (Use Low Range of the ILIMIT system)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool ILIMIT_USES_HI_RANGE
        {
            // Mask 0x80, the top bit of the byte.
            get { return mGetBit(1 << 7); }
            set { mSetBit(1 << 7, (byte)((value) ? 1 : 0)); }
        }

        #endregion

        #region ENABLE_SERVO

        [SortedProperty(2)]
        [PropertyValueDisplayedAs("0x1 (PWM Servo Mode is Enabled)", "0x0 (PWM Servo Mode is Disabled)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool ENABLE_SERVO
        {
            // Mask 0x40.
            get { return mGetBit(1 << 6); }
            set { mSetBit(1 << 6, (byte)((value) ? 1 : 0)); }
        }

        #endregion


        #region DRVCC

        [SortedProperty(3)]
        [PropertyValueDisplayedAs
            (
            true,
            eDRVCC.DRVCC_6p3_THR_5p3, "0x1 (DRVCC=6.3V, THR=5.3V)",
            eDRVCC.DRVCC_7p4_THR_7p7, "0x2 (DRVCC=7.4V, THR=7.7V)",
            eDRVCC.DRVCC_9p0_THR_7p7, "0x3 (DRVCC=9V, THR=7.7V)"
            )]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eDRVCC DRVCC
        {
            // Reads two bits starting at bit 3, so the raw value is 0 to 3. eDRVCC names only 0 to
            // 2.
            get { return (eDRVCC)mGetField(mDRVCC); }
            set { mSetField(mDRVCC, (byte)value); }
        }

        private static readonly FieldDef mDRVCC = new FieldDef(3, 2);
        public enum eDRVCC
        {
            DRVCC_6p3_THR_5p3 = 0x0,
            DRVCC_7p4_THR_7p7 = 0x1,
            DRVCC_9p0_THR_7p7 = 0x2,
        };

        #endregion

        #region EXT_TEMP_SENSE

        /// <summary>
        /// One bit at position 5.
        /// </summary>
        [SortedProperty(3)]
        [PropertyValueDisplayedAs
            (
            true,
            eExternalTempSenseMethod.DeltaVBE, "0x00 (Delta VBE)",
            eExternalTempSenseMethod.DirectVoltage, "0x01 (Direct Voltage Measurement)"
            )]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eExternalTempSenseMethod EXT_TEMP_SENSE
        {
            get { return (eExternalTempSenseMethod)mGetField(mTempSenseMethod); }
            set { mSetField(mTempSenseMethod, (byte)value); }
        }

        private static readonly FieldDef mTempSenseMethod = new FieldDef(5, 1);
        public enum eExternalTempSenseMethod
        {
            DeltaVBE = 0x0,
            DirectVoltage = 0x1,
        };


        #endregion

        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        [PropertyValueDisplayedAs("0x1 (Use Low VOUT Range)", "0x0 (Use High VOUT Range)")]
        [PropertyFeel("checkbox")]
        public bool VOUT_USES_LO_RANGE
        {
            // Mask 0x02. Bit 2 is not exposed by any property here.
            get { return mGetBit(1 << 1); }
            set { mSetBit(1 << 1, (byte)((value) ? 1 : 0)); }
        }
        #region PWM_MODE

        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(5)]
        [PropertyValueDisplayedAs(true, ePwmMode.Discontinuous, "0x00 (Discontinuous)", ePwmMode.Forced_Continuous, "0x01 (Forced Continuous -- TOFF_FALL guaranteed)")]
        public ePwmMode PWM_MODE
        {
            get { return (ePwmMode)mGetField(mPwmMode); }
            set { mSetField(mPwmMode, (byte)value); }
        }

        /// <summary>
        /// One bit at position 0.
        /// </summary>
        private static readonly FieldDef mPwmMode = new FieldDef(0, 1);

        public enum ePwmMode
        {
            Forced_Continuous = 0x1,
            Discontinuous = 0x0,
        };
        #endregion

        #region ISerializable Members
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        #endregion

        /// <summary>
        /// Position and width of a bit field inside the command byte. Its properties can be set,
        /// and each instance is shared through a static field, so a change to one affects every
        /// wrapper.
        /// </summary>
        public class FieldDef
        {
            public FieldDef(int startBit, int numBits)
            {
                mStartBit = startBit;
                mNumBits = numBits;
            }

            private int mStartBit;

            public int StartBit
            {
                get { return mStartBit; }
                set { mStartBit = value; }
            }

            private int mNumBits;

            public int NumBits
            {
                get { return mNumBits; }
                set { mNumBits = value; }
            }
        }

        #region ToString
        /// <summary>
        /// DRVCC and EXT_TEMP_SENSE are left out. For byte 0xC1 (bits 7, 6 and 0 set) the result is
        /// "ILIMIT USES HI RANGE,SERVO ENABLED,VOUT USES HI RANGE,Forced_Continuous".
        /// </summary>
        public override string ToString()
        {
            List<string> strList = new List<string>();
            StringBuilder sb = new StringBuilder();
            strList.Add((ILIMIT_USES_HI_RANGE) ? "ILIMIT USES HI RANGE" : "ILIMIT USES LO RANGE");
            strList.Add((ENABLE_SERVO) ? "SERVO ENABLED" : "SERVO DISABLED");
            strList.Add((VOUT_USES_LO_RANGE) ? "VOUT USES LO RANGE" : "VOUT USES HI RANGE");
            strList.Add(PWM_MODE.ToString());
            return string.Join(",", strList.ToArray());
        }
        #endregion
        
        /// <summary>
        /// Writes the entire 16-bit word, while every property here works only on ByteValue.
        /// </summary>
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }


        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        private bool mGetBit(int bit)
        {
            // True only when every bit in the mask is set. With the single-bit masks used here,
            // that means just that bit.
            return (mDataValue.ByteValue & bit) == bit;
        }

        private void mSetBit(int bit, byte value)
        {
            // Only 1 sets the bit. Any other value, 2 for example, clears it.
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | bit);
            }
            else
            {
                // The complement is computed as an int and then cut to a byte. For example,
                // clearing 0x80 from 0xC1 gives 0x41.
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & (~bit));
            }
        }

        private void mSetField(FieldDef def, byte value)
        {
            // The value goes through a local copy because a property cannot be passed by ref.
            byte tmp = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref tmp, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = tmp;
        }

        private ushort mGetField(FieldDef def)
        {
            // Returns a ushort that the property getters cast to their enum type.
            return CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        /// <summary>
        /// The wrapped value; every property accessor reads or writes it.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;
    }
}
