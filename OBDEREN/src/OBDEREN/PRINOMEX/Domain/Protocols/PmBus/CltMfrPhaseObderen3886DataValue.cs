/*
 * Presents bits of one byte of a wrapped PmBusDataValue as property-grid entries: two single-bit
 * flags and two multi-bit fields cast to enums. Getters and setters reach ByteValue only through
 * the private bit and field helpers, which rewrite it in place, so the wrapped data value holds
 * all the state. The text the grid shows for each value comes from the PropertyValueDisplayedAs
 * attributes, not from the enum names.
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
    public class CltMfrPhaseObderen3886DataValue : PmbusDataValueWrapperBase, ISerializable
    {
        #region Declaration Section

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
        /// Values 0 to 2 cover three of the four codes a 2-bit field can hold; reading 3 gives an
        /// unnamed eIINRange value, since the getter casts without a check.
        /// </summary>
        public enum eIINRange
        {
            IIN_Range_1X = 0,
            IIN_Range_2X = 1,
            IIN_Range_8X = 2
        }

        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// Shared by all instances: IIN_RANGE uses start bit 6 with 2 bits and PHASE start bit 2
        /// with 3 bits, interpreted by CltNumberTransforms.
        /// </summary>
        private static readonly FieldDef _fieldIINRange = new FieldDef(6, 2);
        private static readonly FieldDef mPhase = new FieldDef(2, 3);

        #endregion //Declaration Section

        #region Constructors

        public CltMfrPhaseObderen3886DataValue(IDevicePage devicePage, PmBusDataValue dv)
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
        protected CltMfrPhaseObderen3886DataValue(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion //Constructors

        #region Properties

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        [PropertyValueDisplayedAs("0x1 (Channel 1 will use Channel 0's VFB node to regulate)",
            "0x0 (CH1 will use its own VFB to regulate)")]
        [SortedProperty(1)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]

        public bool USE_VFB0
        {
            // 128 is the mask 0x80: with ByteValue 0xC4, 0xC4 & 0x80 is 0x80, so this returns
            // true, and clearing it gives 0x44.
            get { return this.mGetBit(128); }
            set { mSetBit(128, (byte)(value ? 1 : 0)); }
        }

        [SortedProperty(2)]
        [PropertyValueDisplayedAs(true, new object[] {
            eIINRange.IIN_Range_1X, "0x0 (2x Gain, 50mV Max Input)",
            eIINRange.IIN_Range_2X, "0x1 (4x Gain, 20mV Max Input))",
            eIINRange.IIN_Range_8X, "0x2 (8x Gain, 10mV Max Input)" })]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eIINRange IIN_RANGE
        {
            get { return (eIINRange)mGetField(_fieldIINRange); }
            set { mSetField(_fieldIINRange, (byte)value); }
        }


        [PropertyValueDisplayedAs("0x1 (Enable SHARE_CLK only when VIN > VIN_ON)",
            "0x0 (Enable SHARE_CLK regardless of VIN)")]
        [SortedProperty(3)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]

        public bool SHARE_CLOCK_ENABLE
        {
            // 16 is the mask 0x10, handled the same way as the mask in USE_VFB0.
            get { return this.mGetBit(16); }
            set { mSetBit(16, (byte)(value ? 1 : 0)); }
        }

        [SortedProperty(6)]
        [PropertyValueDisplayedAs(true, new object[] {
            eMfrPhase3880.Phase0_180, "0x0 (ch0:0°, ch1:180°)",
            eMfrPhase3880.Phase90_270, "0x1 (ch0:90°, ch1:270°)",
            eMfrPhase3880.Phase0_240, "0x1 (ch0:0°, ch1:240°)",
            eMfrPhase3880.Phase0_120, "0x1 (ch0:0°, ch1:120°)",
            eMfrPhase3880.Phase120_240, "0x1 (ch0:120°, ch1:240°)",
            eMfrPhase3880.Phase60_240, "0x1 (ch0:60°, ch1:240°)",
            eMfrPhase3880.Phase120_300, "0x1 (ch0:120°, ch1:300°)" })]
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eMfrPhase3880 PHASE
        {
            // The 3-bit read, 0 to 7, is cast directly with no check against the enum's members.
            get { return (eMfrPhase3880)mGetField(mPhase); }
            set { mSetField(mPhase, (byte)value); }
        }

        #endregion //Properties

        #region Public Member Functions

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override string ToString()
        {
            List<string> SL = new List<string>();
            // Only the share-clock flag and PHASE appear, e.g. "DIS_CSCK PHASE:" plus the enum
            // name; USE_VFB0 and IIN_RANGE are left out.
            SL.Add((SHARE_CLOCK_ENABLE) ? "EN_CSCK" : "DIS_CSCK");
            SL.Add("PHASE:" + PHASE);

            return string.Join(" ", SL.ToArray());
        }

        public void SetValue(ushort value)
        {
            // Replaces the whole word at once, bypassing the byte-level helpers.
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
            // True only when every bit of the mask is set; masks above 255 are cut to their low
            // byte.
            return ((mDataValue.ByteValue & (byte)(bit)) == (byte)bit);
        }

        private void mSetBit(int bit, byte value)
        {
            // Only exactly 1 sets the mask; any other value clears it.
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
            // The ushort result is cast by each caller to its property's enum.
            return CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        #endregion //Private Member Functions
    }
}
