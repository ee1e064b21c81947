/*
 * Presents the low byte of a wrapped PmBusDataValue as six grid-editable properties, from two
 * sources. Single-bit booleans use masks through mGetBit and mSetBit, and multi-bit or enum fields
 * use FieldDef descriptors through mGetField and mSetField. Both paths read ByteValue and write it
 * back, so the wrapped data value is the only state the properties share. SetValue instead writes
 * the whole word directly. The constructor must receive the data value before any property is
 * used, since every accessor dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.Common.PmbusNumLib;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltPwmModeObderen3889DataValue : PmbusDataValueWrapperBase, ISerializable
    {

        #region NESTED TYPES  ( FieldDef and eEnum's)
        //-----------------------------------------------------------------------------------
        // Nested Type:  FieldDef
        //-----------------------------------------------------------------------------------
        public class FieldDef
        {
            /// <summary>
            /// A FieldDef names a bit field by its lowest bit and its width. For example, (3, 2)
            /// covers bits 3 and 4.
            /// </summary>
            public FieldDef(int startBit, int numBits)
            {
                this.mStartBit = startBit;
                this.mNumBits = numBits;
            }

            public int StartBit
            {
                get { return this.mStartBit; }
                set { this.mStartBit = value; }
            }
            public int NumBits
            {
                get { return this.mNumBits; }
                set { this.mNumBits = value; }
            }
            private int mStartBit;
            private int mNumBits;
        }

        //-----------------------------------------------------------------------------------
        public enum eDRVCC
        {
            /// <summary>
            /// Three members map to a two-bit field, so a raw value of 3 has no name. The getter's
            /// cast still returns it, as an unnamed eDRVCC value.
            /// </summary>
            DRVCC_6p3_THR_5p3,
            DRVCC_7p4_THR_7p7,
            DRVCC_9p0_THR_7p7
        }
        public enum eExternalTempSenseMethod
        {
            DeltaVBE,
            DirectVoltage
        }
        /// <summary>
        /// The explicit values tie each member to its bit state regardless of declaration order.
        /// Forced_Continuous is listed first but stores 1.
        /// </summary>
        public enum ePwmMode
        {
            Forced_Continuous = 0x01,
            Discontinuous = 0x00
        }


        /// <summary>
        /// Bits 7, 6 and 1 are handled by masks in their properties rather than by definitions
        /// here. No property maps bit 2.
        /// </summary>
        private static readonly FieldDef mDRVCC = new FieldDef(3, 2);
        private static readonly FieldDef mPwmMode = new FieldDef(0, 1);
        private static readonly FieldDef mTempSenseMethod = new FieldDef(5, 1);
        #endregion

        #region constructors
        //-------------------------------------------------------------------------------
        //  Method:  Constructor
        //-------------------------------------------------------------------------------
        public CltPwmModeObderen3889DataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            this.mDevicePage = devicePage;
            this.mDataValue = dv;
            // With a null device page the working modes are not copied onto the data value, and
            // the wrapper still holds dv.
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }

        }

        //-------------------------------------------------------------------------------
        //  Method:  Constructor
        //-------------------------------------------------------------------------------

        protected CltPwmModeObderen3889DataValue(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion

        #region Public Interface Methods
        //-------------------------------------------------------------------------------
        //  Method: GetObjectData
        //-------------------------------------------------------------------------------
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {


        }

        #endregion


        #region Public Properties
        /// <summary>
        /// The attribute hides this property from the grid. It returns the same instance as
        /// mGetPmbusDataValue.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get
            {
                return this.mDataValue;
            }
        }

        //  BIT 7   -------------------
        //  -------------------------------------------------------------------------------
        //  Property :  ILIMIT_USES_HI_RANGE
        //-------------------------------------------------------------------------------
        [PropertyValueDisplayedAs(new string[] { "0x1 (Use High Range of the ILIMIT system)", "0x0 (Use Low Range of the ILIMIT system)" })]
        [PropertyFeelAttribute("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        public bool ILIMIT_USES_HI_RANGE
        {
            // Mask 0x80 is bit 7 of ByteValue.
            get { return (this.mGetBit(0x80)); }
            set
            {
                // True passes 1, which sets the bit. False passes 0, which clears it.
                this.mSetBit(0x80, (byte)(value ? 0x1 : 0x0));
            }
        }



        // bit #6 -----------------------
        //-------------------------------------------------------------------------------
        //  Property : ENABLE_SERVO
        //-------------------------------------------------------------------------------
        [PropertyValueDisplayedAs(new string[] { "0x1 (PWM Servo Mode is Enabled)", "0x0 (PWM Servo Mode is Disabled)" })]
        [PropertyFeelAttribute("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(2)]
        public bool ENABLE_SERVO
        {
            // Mask 0x40 is bit 6.
            get { return (this.mGetBit(0x40)); }
            set
            {
                this.mSetBit(0x40, (byte)(value ? 0x1 : 0x0));
            }
        }

        //  BITS 4:3 ------------------------
        [PropertyValueDisplayedAs(true,
            CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_6p3_THR_5p3, "0x0 (DRVCC=6.3V, THR=5.3V)",
            CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_7p4_THR_7p7, "0x1 (DRVCC=7.4V, THR=7.7V)",
            CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_9p0_THR_7p7, "0x2 (DRVCC=9V, THR=7.7V)")]
        [PropertyFeelAttribute("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(3)]
        public eDRVCC DRVCC
        {
            // A byte of 0x08 has bits 3 and 4 holding 1, which this getter reads as
            // DRVCC_7p4_THR_7p7.
            get { return (eDRVCC)this.mGetField(mDRVCC); }
            set
            {
                this.mSetField(mDRVCC, (byte)value);
            }
        }

        // BIT #5 -----------------
        //-------------------------------------------------------------------------------
        //  Property : EXT_TEMP_SENSE
        //-------------------------------------------------------------------------------
        [PropertyValueDisplayedAs(true,
            CltPwmModeObderen3889DataValue.eExternalTempSenseMethod.DeltaVBE, "0x00 (Delta VBE)",
            CltPwmModeObderen3889DataValue.eExternalTempSenseMethod.DirectVoltage, "0x01 (Direct Voltage Measurement)")]
        [PropertyFeelAttribute("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(3)]
        public eExternalTempSenseMethod EXT_TEMP_SENSE
        {
            // Bit 5 at 0 reads as DeltaVBE and at 1 as DirectVoltage.
            get { return (eExternalTempSenseMethod)this.mGetField(mTempSenseMethod); }
            set
            {
                this.mSetField(mTempSenseMethod, (byte)value);
            }
        }



        // BIT #1 -----------------
        //-------------------------------------------------------------------------------
        //  Property : VOUT_USES_LO_RANGE
        //-------------------------------------------------------------------------------
        [PropertyValueDisplayedAs(new string[] { "0x1 (Use Low VOUT Range)", "0x0 (Use High VOUT Range)" })]
        [PropertyFeelAttribute("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(4)]
        public bool VOUT_USES_LO_RANGE
        {
            // Mask 0x02 is bit 1. Here true means the low range, which is the reverse sense of
            // ILIMIT_USES_HI_RANGE, where true means high.
            get { return (this.mGetBit(0x02)); }
            set
            {
                this.mSetBit(0x02, (byte)(value ? 0x1 : 0x0));
            }
        }


        //  BIT 0  -----------------
        //  Property :  PWM_Mode
        //-------------------------------------------------------------------------------

        [PropertyValueDisplayedAs(true, 
            CltPwmModeObderen3889DataValue.ePwmMode.Discontinuous, "0x00 (Discontinuous)",
            CltPwmModeObderen3889DataValue.ePwmMode.Forced_Continuous, "0x01 (Forced Continuous -- TOFF_FALL guaranteed)")]
        [PropertyFeelAttribute("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [SortedProperty(5)]
        public ePwmMode PWM_MODE
        {
            // The cast uses the explicit enum values: a bit 0 of 1 gives Forced_Continuous.
            get { return (ePwmMode)this.mGetField(mPwmMode); }
            set
            {
                this.mSetField(mPwmMode, (byte)value);
            }
        }




        //-------------------------------------------------------------------------------
        //  Method:   ToString()
        //-------------------------------------------------------------------------------
        public override string ToString()
        {
            // Lists four of the six settings, one per line, joined with Environment.NewLine. For
            // example, a byte of 0x81 gives "ILIMIT uses High Range", "Servo Mode Disabled", "VOUT
            // uses High Range" and "Forced_Continuous".
            List<string> rep = new List<string>();

            rep.Add(this.ILIMIT_USES_HI_RANGE ? "ILIMIT uses High Range" : "ILIMIT uses Low Range");
            rep.Add(this.ENABLE_SERVO ? "Servo Mode Enabled" : "Servo Mode Disabled");
            rep.Add(this.VOUT_USES_LO_RANGE ? "VOUT uses Low Range" : "VOUT uses High Range");
            // Enum ToString yields the member name, such as "Discontinuous".
            rep.Add(this.PWM_MODE.ToString());

            //  Now convert to a simple carriage-return data representation
            return (string.Join(Environment.NewLine, rep.ToArray()));
        }


        public void SetValue(ushort value)
        {
            // Replaces the whole 16-bit word in one step, bypassing the per-field setters. The
            // properties then read the new value through ByteValue.
            this.mDataValue.WordValue.EntireWord = value;
        }
        //-------------------------------------------------------------------------------
        //  Method:  mGetPmbusDataValue
        //-------------------------------------------------------------------------------

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            // Supplies the wrapped data value to the base class, the same object the properties
            // edit.
            return this.mDataValue;
        }
        #endregion

        #region PRIVATE METHODS

        private bool mGetBit(int bit)
        {
            // Returns true only when every bit in the mask is set. With the single-bit masks used
            // here that is just the one bit: for example, 0xC1 with mask 0x40 gives true.
            return ((this.mDataValue.ByteValue & (byte)bit) == (byte)bit);
        }

        private void mSetBit(int bit, byte value)
        {
            // Only a value of exactly 1 sets the bit, and any other value clears it.
            if (value == 0x1)
            {
                this.mDataValue.ByteValue = (byte)(this.mDataValue.ByteValue | (byte)bit);
            }
            else
            {
                // The complement mask keeps every other bit. For bit 0x02 the mask is 0xFD, so a
                // byte of 0x43 becomes 0x41.
                this.mDataValue.ByteValue = (byte)(this.mDataValue.ByteValue & (byte)(~bit));
            }
        }

        private void mSetField(FieldDef def, byte value)
        {
            // ByteValue is copied into a local because a property cannot be passed by ref. The
            // assignment after the call writes the changed byte back, and without it the edit
            // would be lost.
            byte device = this.mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref device, def.StartBit, def.NumBits, value);
            this.mDataValue.ByteValue = device;
        }
        private ushort mGetField(FieldDef def)
        {
            // The byte is widened to ushort for GetBitField. Callers cast the returned ushort to
            // their enum.
            return (CltNumberTransforms.GetBitField((ushort)this.mDataValue.ByteValue, def.StartBit, def.NumBits));
        }


        #endregion


        #region PRIVATE DATA FIELDS

        /// <summary>
        /// The wrapped value whose ByteValue holds every setting, shared by all accessors.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        #endregion

    }
}
