/*
 * Presents the one-byte MFR_LOAD_EMULATION register as separate grid properties over one shared
 * PmBusDataValue. Each boolean property reads or writes one bit of ByteValue through mGetBit and
 * mSetBit. LOAD_STEP reads or writes a two-bit field through mGetField and mSetField, which hand
 * the bit work to CltNumberTransforms. Each setter reads the current byte before writing it back,
 * so the properties can be set in any order. mGetPmbusDataValue gives the wrapped value to the
 * base class.
 */
using System.ComponentModel;
using Linear.Common;
using Linear.Common.PmbusNumLib;
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System;
using System.Runtime.Serialization;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    ///<para>
    /// <p>
    /// Cmd: MFR_LOAD_EMULATION, byte
    /// </p>
    /// <example>
    /// bit3    ENABLE_LSE_PGOOD_TRIGGER
    /// bit2    LSE_MODE (1=pulsed)
    /// bit1:0  determines LOAD_STEP as such:
    ///         00    LOAD_STEP = Off
    ///         01    LOAD_STEP = 10A/Phase
    ///         10    LOAD_STEP = 20A/Phase
    ///         11    LOAD_STEP = 30A/Phase
    /// </example>
    /// </para>

    [Serializable]
    public class CltMfrLoadEmulationDataValue : PmbusDataValueWrapperBase, ISerializable
    {

        #region -- Field Definitions --

        /// <summary>
        /// Start bit 1 and width 2 describe the LOAD_STEP field; how they map to bit positions is
        /// decided by CltNumberTransforms.GetBitField and SetBitField.
        /// </summary>
        private static readonly FieldDef _fieldLoadStepSize = new FieldDef(1, 2);
        private static readonly FieldDef mPhase = new FieldDef(2, 3);

        /// <summary>
        /// The register value that every property reads and writes through ByteValue.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        #endregion


        #region -- Enumerated Types -- (use simple enumerated types, not flags, etc.)

        /// <summary>
        /// Defines a field in the data value
        /// </summary>
        public class FieldDef
        {
            /// <summary>
            /// Defines the start bit as well as the number of bits in a field
            /// </summary>
            /// <param name="startBit"></param>
            /// <param name="numBits"></param>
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


            #region -- private variables --
            private int mStartBit;
            private int mNumBits;
            #endregion
        }


        /// <summary>
        /// Values 0 to 3 cover every value two bits can hold, so each LOAD_STEP reading has a named
        /// member.
        /// </summary>
        public enum eLoadStepSize
        {
            Off = 0x00,
            AmpsPerPhase10 = 0x01,
            AmpsPerPhase20 = 0x02,
            AmpsPerPhase30 = 0x03,
        }
        #endregion


        #region -- Construction/Destruction --

        /// <summary>
        /// Constructs a MFR_LOAD_EMULATION property
        /// </summary>
        /// <param name="devicePage"></param>
        /// <param name="dv"></param>
        public CltMfrLoadEmulationDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;
            // With a null page, dv keeps whatever working modes it already has; otherwise the
            // page's modes are applied before any property is used.
            if (devicePage != null) mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        protected CltMfrLoadEmulationDataValue(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion




        #region -- Public Properties --

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        [PropertyValueDisplayedAs("0x1 (RESERVED=1)", "0x0 (RESERVED=0)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        public bool RESERVED_5
        {
            // Mask 0x20 is bit 5, so the getter is true only when that bit is set.
            get { return mGetBit(0x20); }
            // The bool becomes exactly 1 or 0, because mSetBit sets the mask only for the value 1.
            set { mSetBit(0x20, (byte)(value ? 0x01 : 0x00)); }
        }


        [PropertyValueDisplayedAs("0x1 (RESERVED=1)", "0x0 (RESERVED=0)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(2)]
        public bool RESERVED_4
        {
            get { return mGetBit(0x10); }
            set { mSetBit(0x10, (byte)(value ? 0x01 : 0x00)); }
        }

        [PropertyValueDisplayedAs("0x1 (Enable LSE Event Scope Trigger on PGOOD)", "0x0 (Do not Affect PGOOD)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        public bool ENABLE_LSE_PGOOD_TRIGGER
        {
            get { return mGetBit(0x08); }
            set { mSetBit(0x08, (byte)(value ? 0x01 : 0x00)); }
        }

        [PropertyValueDisplayedAs("0x1 (Pulsed -- ~100us)", "0x0 (Non-Pulsed)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(4)]
        public bool LSE_MODE
        {
            get { return mGetBit(0x04); }
            set { mSetBit(0x04, (byte)(value ? 0x01 : 0x00)); }
        }


        [PropertyValueDisplayedAs(true, new object[]
         {
            eLoadStepSize.Off, "0x0 (Off)", 
            eLoadStepSize.AmpsPerPhase10, "0x1 (10A/phase)", 
            eLoadStepSize.AmpsPerPhase20, "0x2 (20A/phase)", 
            eLoadStepSize.AmpsPerPhase30, "0x3 (30A/phase)" 
         })]
        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eLoadStepSize LOAD_STEP
        {
            // The field comes back as a ushort and is cast straight to the enum. For example,
            // ByteValue 0x0E gives 2 (AmpsPerPhase20) if the field is bits 1:0, as the class
            // comment lays out.
            get { return (eLoadStepSize)(mGetField(_fieldLoadStepSize)); }
            // The enum is narrowed to a byte and passed to mSetField, which starts from the
            // present register byte.
            set { mSetField(_fieldLoadStepSize, (byte)value); }
        }




        #endregion


        #region -- Public Methods --
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override string ToString()
        {
            return ("This is a load emulation setting.");
        }

        /// <summary>
        /// Writes the whole 16-bit word through WordValue.EntireWord, whereas every property works
        /// on ByteValue.
        /// </summary>
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        #endregion


        #region -- Protected Methods --
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }
        #endregion


        #region -- Private Methods --

        /// <summary>
        /// ANDs the mask with the byte and compares the result to the mask. For example, byte 0x0C
        /// with mask 0x08 gives 0x08, so the result is true.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return ((mDataValue.ByteValue & (byte)bit) == (byte)bit);
        }

        private void mSetBit(int bit, byte value)
        {
            // Any value other than 1, such as 2, clears the bit rather than setting it.
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | (byte)bit);
            }
            else
            {
                // ~ on the mask gives an int with only the mask bits cleared; ANDing it keeps the
                // other seven bits, so 0x2C with mask 0x20 gives 0x0C.
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~(byte)bit);
            }
        }


        private void mSetField(FieldDef def, byte value)
        {
            // The byte goes into a local because SetBitField takes it by ref; it is then written
            // back in one assignment.
            Byte b = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref (b), def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = b;
        }

        private ushort mGetField(FieldDef def)
        {
            // The byte is widened to ushort for GetBitField.
            return CltNumberTransforms.GetBitField((ushort)mDataValue.ByteValue, def.StartBit, def.NumBits);
        }
        #endregion

    }
}
