/*
 * Presents one byte of a wrapped PmBusDataValue as property-grid entries: a single-bit flag and a
 * multi-bit field that is cast to an enum. The getters and setters go through private helpers that
 * read or rewrite ByteValue in place, so the wrapped data value holds all the state. A non-null
 * data value must be supplied before any property, ToString or SetValue call.
 */
using System;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using Linear.Common.PmbusNumLib;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrPhaseObderen3882PreDataValue : PmbusDataValueWrapperBase, ISerializable
    {
        #region Declaration Section

        /// <summary>
        /// Pairs a start bit with a bit count, both passed unchanged to the CltNumberTransforms
        /// bit-field helpers, which decide how they map onto the byte.
        /// </summary>
        public class FieldDef
        {
            private int mStartBit;
            private int mNumBits;

            #region Constructors

            public FieldDef(int startBit,
                            int numBits)
            {
                this.mStartBit = startBit;
                this.mNumBits = numBits;
            }

            #endregion //Constructors

            #region Properties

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
            #endregion //Properties
        }

        /// <summary>
        /// Shared by every instance; the field behind PHASE, start bit 3 and 4 bits wide.
        /// </summary>
        private static readonly FieldDef mPhaseMaxDuty = new FieldDef(3, 4);

        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        #endregion //Declaration Section

        #region Constructors

        public CltMfrPhaseObderen3882PreDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            this.mDevicePage = devicePage;
            this.mDataValue = dv;
            // Working modes are copied only when a page is given; in that case a null dv throws
            // here, since SetWorkingModes is called on it.
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        /// <summary>
        /// Reads nothing from info, so both fields stay null.
        /// </summary>
        protected CltMfrPhaseObderen3882PreDataValue(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion //Constructors

        #region Properties

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        [PropertyValueDisplayedAs("0x1 (Enable SHARE_CLK only when VIN > VIN_ON)",
            "0x0 (Enable SHARE_CLK regardless of VIN)")]
        [SortedProperty(4)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool SHARE_CLOCK_ENABLE
        {
            get { return this.mGetBit(16); }
            set { mSetBit(16, (byte)(value ? 1 : 0)); }
        }

        [SortedProperty(6)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eMfrPhase3882Pre PHASE
        {
            // The raw field value is cast straight to the enum with no range check.
            get { return (eMfrPhase3882Pre)mGetField(mPhaseMaxDuty); }
            set { mSetField(mPhaseMaxDuty, (byte)value); }
        }

        #endregion //Properties

        #region Public Member Functions

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override string ToString()
        {
            List<string> SL = new List<string>();
            SL.Add((SHARE_CLOCK_ENABLE) ? "EN_CSCK" : "DIS_CSCK");
            // Gives output such as "EN_CSCK MAX_DUTY:" followed by the enum name, joined by single
            // spaces.
            SL.Add("MAX_DUTY:" + PHASE);

            return string.Join(" ", SL.ToArray());
        }

        public void SetValue(ushort value)
        {
            // Writes the full 16-bit word, while the properties work only through ByteValue.
            mDataValue.WordValue.EntireWord = value;
        }

        #endregion //Public Funcitions

        #region Protected Member Functions

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        #endregion //Protected Funcitions

        #region Private Member Functions

        private bool mGetBit(int bit)
        {
            // The argument is a mask, not a bit index: with ByteValue 0x35 and bit 16, 0x35 & 0x10
            // is 0x10, so the result is true; masks above 255 are cut to their low byte.
            return ((mDataValue.ByteValue & (byte)(bit)) == (byte)bit);
        }

        private void mSetBit(int bit, byte value)
        {
            // Only exactly 1 sets the mask; any other value clears it, e.g. clearing 16 from 0x35
            // gives 0x25.
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | (byte)bit);
            }
            else
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~(byte)bit);
            }
        }

        private void mSetField(FieldDef def, byte value)
        {
            // ByteValue is a property and cannot be passed by ref, so it is copied to a local,
            // changed by SetBitField, then written back; without the write-back the change is
            // lost.
            byte currentRegister = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref currentRegister, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = currentRegister;
        }

        private ushort mGetField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        #endregion //Private Member Functions
    }
}
