/*
 * Presents one configuration byte of a PMBus value as property-grid settings. Each property reads
 * or writes a single bit of the wrapped PmBusDataValue's ByteValue, either through a mask (bits 7,
 * 6, 2 and 1) or through a FieldDef handed to the CltNumberTransforms bit-field helpers (bits 5
 * and 0). The constructor takes the PmBusDataValue and, when a device page is given, passes it
 * that page's working modes. Every edit writes straight back into that same object. ToString
 * builds a summary from the same bits and drops the DCR bit for 3884-based modules.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;
using System.Text;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// This is the class that shows in the propertygrid of the OBDEREN3884 Config Dialog
    /// </summary>
    [Serializable]
    public class CltPwmModeObderen3884DataValue : PmbusDataValueWrapperBase, ISerializable
    {
        #region statics and members

        #region Bit manipulation stuff

        /// <summary>
        /// Describes a bit field inside the byte as a start bit and a width, which mGetField and
        /// mSetField pass unchanged to the CltNumberTransforms helpers.
        /// </summary>
        public class FieldDef
        {
            private int mStartBit;

            private int mNumBits;

            public int StartBit { get => mStartBit; set => mStartBit = value; }
            public int NumBits { get => mNumBits; set => mNumBits = value; }

            public FieldDef(int startBit, int numBits)
            {
                mStartBit = startBit;
                mNumBits = numBits;
            }
        }

        /// <summary>
        /// PWM_MODE sits at bit 0 and is one bit wide, so its raw value is 0 or 1, matching the two
        /// ePwmMode members.
        /// </summary>
        private static readonly FieldDef mPwmMode = new FieldDef(0, 1);

        /// <summary>
        /// EXT_TEMP_SENSE sits at bit 5 and is one bit wide, which is the bit a 0x20 mask would
        /// address.
        /// </summary>
        private static readonly FieldDef mTempSenseMethod = new FieldDef(5, 1);

        #endregion

        /// <summary>
        /// PWM Mode Selection
        /// </summary>
        public enum ePwmMode
        {
            /// <summary>
            /// Member values equal the raw bit value, so the getter and setter convert with plain
            /// casts and need no lookup table.
            /// </summary>
            Forced_Continuous = 1,
            Discontinuous = 0,
        }

        /// <summary>
        /// External Temperature Sense Method
        /// </summary>
        public enum eExternalTempSenseMethod
        {
            /// <summary>
            /// As with ePwmMode, 0 and 1 are the raw values of bit 5.
            /// </summary>
            DeltaVBE = 0,
            DirectVoltage = 1,
        }

        #endregion

        /// <summary>
        /// Not copied: every property getter and setter works on this object's ByteValue, so it
        /// must be non-null before any property is used.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="devicePage">whole device page --it's here so that we can find out what the working modes are</param>
        public CltPwmModeObderen3884DataValue( IDevicePage devicePage, PmBusDataValue dv )
        {
            mDevicePage = devicePage;

            mDataValue = dv;

            // Working modes are pushed only when a page is given; with a page but a null dv this
            // call throws a NullReferenceException.
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }

        }

        protected CltPwmModeObderen3884DataValue( SerializationInfo info, StreamingContext context ) : base() { }

        /// <summary>
        /// Hidden from the grid so only the decoded bit properties appear; returns the same object
        /// the constructor received.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get
            {
                return mDataValue;
            }
        }

        [PropertyValueDisplayedAs("0x1 (Use High Range of the ILIMIT system)",
                                  "0x0 (Use Low Range of the ILIMIT system)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        public bool ILIMIT_USES_HI_RANGE
        {
            get
            {
                // Mask 0x80 is bit 7; for a ByteValue of 0xC2 the AND gives 0x80, so this returns
                // true.
                return mGetBit(0x80);
            }

            set
            {
                // The bool is turned into exactly 1 or 0 because mSetBit sets the bit only for the
                // value 1.
                mSetBit(0x80, value ? (byte)1 : (byte)0);
            }
        }

        [PropertyValueDisplayedAs("0x1 (PWM Servo Mode is Enabled)",
                                  "0x0 (PWM Servo Mode is Disabled)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        public bool ENABLE_SERVO
        {
            get
            {
                return mGetBit(0x40);
            }

            set
            {
                mSetBit(0x40, value ? (byte)1 : (byte)0);
            }
        }

        
        [PropertyValueDisplayedAs("0x1 (Ultra Low DCR Inductor)",
                                  "0x0 (Typical DCR Inductor)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(4)]
        public bool ULTRALOW_DCR
        {
            get
            {
                return mGetBit(0x04);
            }

            set
            {
                mSetBit(0x04, value ? (byte)1 : (byte)0);
            }
        }

        [PropertyValueDisplayedAs("0x1 (Use Low VOUT Range)",
                                  "0x0 (Use High VOUT Range)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(5)]
        public bool VOUT_USES_LO_RANGE
        {
            get
            {
                return mGetBit(0x02);
            }

            set
            {
                mSetBit(0x02, value ? (byte)1 : (byte)0);
            }
        }

        [PropertyValueDisplayedAs(true,
                                  eExternalTempSenseMethod.DeltaVBE,        "0x00 (Delta VBE)",
                                  eExternalTempSenseMethod.DirectVoltage,   "0x01 (Direct Voltage Measurement)")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(3)]
        public eExternalTempSenseMethod EXT_TEMP_SENSE
        {
            get
            {
                // The extracted bit comes back as a ushort and is cast directly to the enum.
                return (eExternalTempSenseMethod)mGetField(mTempSenseMethod);
            }
            set
            {
                mSetField(mTempSenseMethod, (byte)value);
            }
        }

        [PropertyValueDisplayedAs(true,
                                  ePwmMode.Discontinuous,        "0x00 (Discontinuous)",
                                  ePwmMode.Forced_Continuous,    "0x01 (Forced Continuous -- TOFF_FALL guaranteed)")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(6)]
        public ePwmMode PWM_MODE
        {
            get
            {
                return (ePwmMode)mGetField(mPwmMode);
            }
            set
            {
                mSetField(mPwmMode, (byte)value);
            }
        }

        #region ISerializable Members

        public void GetObjectData( SerializationInfo info, StreamingContext context )
        {

        }

        #endregion // ISerializable Members

        /// <summary>
        /// plain text shows up in header of flash page list
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            List<string> list = new List<string>();
            var typ = new StringBuilder();
            // Reads the module flag through PropBag.ChipInfo only when both the value and its
            // PropBag exist; otherwise the module is treated as not 3884-based.
            bool is3884BasedModule = ((PmbusDataValue != null) && (PmbusDataValue.PropBag != null)) ? PmbusDataValue.PropBag.ChipInfo.Is3884BasedModule : false;

            list.Add( this.ILIMIT_USES_HI_RANGE ? "ILIMIT USES HI RANGE" : "ILIMIT USES LO RANGE" );

            list.Add(this.ENABLE_SERVO ? "ENABLE_SERVO" : "SERVO_DISABLE");

            // For 3884-based modules the DCR entry is left out; the other four entries are always
            // listed.
            if (!is3884BasedModule)
            {
                list.Add(this.ULTRALOW_DCR ? "ULTRALOW DCR" : "TYPICAL DCR");
            }

            list.Add( this.VOUT_USES_LO_RANGE ? "VOUT_USES_LO_RANGE" : "VOUT_USES_HI_RANGE");

            // Uses the enum member name, for example Forced_Continuous when bit 0 is 1.
            list.Add( this.PWM_MODE.ToString() );

            // Example: a ByteValue of 0xC1 on a module that is not 3884-based gives "ILIMIT USES
            // HI RANGE, ENABLE_SERVO, TYPICAL DCR, VOUT_USES_HI_RANGE, Forced_Continuous".
            return string.Join( ", ", list.ToArray() );
        }

        /// <summary>
        /// this is here so that the FlashDialog can send these wrapped values just like it does things that
        /// inherit from PmbusDataValue
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(ushort value)
        {
            // Writes the full 16-bit word through WordValue.EntireWord rather than ByteValue.
            // Afterwards, the bit properties read whatever ByteValue then reports.
            this.PmbusDataValue.WordValue.EntireWord = value;
        }

        /// <summary>
        /// Gives the wrapper base the same object that the properties edit.
        /// </summary>
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        #region Private functions

        private bool mGetBit( int bit )
        {
            // True only when every bit in the mask is set; with the single-bit masks used here,
            // that means the bit is 1.
            return ((mDataValue.ByteValue & bit) == bit);
        }

        private void mSetBit( int bit, byte value )
        {
            // Only the value 1 sets the bit; any other value, not just 0, clears it.
            if (value == (byte)1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | bit);
            }
            else
            {
                // Example: clearing 0x40 from 0xC2 gives 0x82. The AND with a byte-range ByteValue
                // leaves the upper bits of the int zero, so the cast keeps the result.
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~bit);
            }
        }

        #region bit manipulation functions

        private void mSetField( FieldDef def, byte value )
        {
            // A property cannot be passed by ref, so the helper edits a local copy, which is then
            // written back in one assignment.
            byte tmpVal = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref tmpVal, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = tmpVal;
        }

        private ushort mGetField(FieldDef def)
        {
            // The byte is widened to ushort for the helper, which gets the same start bit and
            // width as in mSetField.
            return CltNumberTransforms.GetBitField((ushort)mDataValue.ByteValue, def.StartBit, def.NumBits);
        }


        #endregion

        #endregion

    }
}
