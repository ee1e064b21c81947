/*
 * Presents a byte-wide PMBus setting as named properties for SmartPropertyGrid: two one-bit flags
 * and a three-bit phase selector. Every getter and setter reads or writes the wrapped
 * PmBusDataValue's ByteValue directly, through mGetBit/mSetBit or mGetField/mSetField. The wrapped
 * object is therefore the only state, and each change shows in it at once. The base class reaches
 * the same object through mGetPmbusDataValue, and SetValue replaces the whole word.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using VisualHint.SmartPropertyGrid;
using LorveRia;
using Linear.Common.Interfaces;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltMfrPhaseObderen3887DataValue : OBDEREN.PRINOMEX.PropertyStuff.PmbusDataValueWrapperBase, ISerializable
    {
        /// <summary>
        /// Describes a bit field by its start bit and width. Its setters allow changes, but the one
        /// instance used here is only read.
        /// </summary>
        public class FieldDef
        {
            private int mStartBit;
            private int mNumBits;

            public FieldDef(int startBit, int numBits)
            {
                mStartBit = startBit;
                mNumBits  = numBits;
            } // constructor

            public int StartBit
            {
                get { return mStartBit; }
                set { mStartBit = value; }
            } // StartBit

            public int NumBits
            {
                get { return mNumBits; }
                set { mNumBits = value; }
            } // NumBits
        } // class FieldDef

        /// <summary>
        /// PHASE field with start bit 2 and width 3, so it can hold up to eight values; static and
        /// shared by every instance.
        /// </summary>
        private static readonly FieldDef mPhase = new FieldDef(2, 3);

        private PmBusDataValue   mDataValue;
        private IPmbusDevicePage mDevicePage;

        /// <summary>
        /// When a page is given, its working modes are copied into dv, so dv must then be non-null;
        /// with a null page, dv is stored as is.
        /// </summary>
        public CltMfrPhaseObderen3887DataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue  = dv;
            
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        } // constructor

        protected CltMfrPhaseObderen3887DataValue(SerializationInfo info, StreamingContext context)
        {
        } // constructor

        #region Properties for SmartPropertyGrid
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }


        [PropertyValueDisplayedAs("0x1 (Channel 1 will use Channel 0's VFB node to regulate)"
            , "0x0 (CH1 will use its own VFB to regulate)")]
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [SortedProperty(1)]
        public bool USE_VFB0
        {
            // 1 << 7 is mask 0x80, the top bit of the byte; true writes 1 and false writes 0
            // through mSetBit.
            get { return mGetBit(1 << 7); }
            set { mSetBit(1 << 7, (byte)(value ? 1 : 0)); }
        } // UseVfb0

        [PropertyValueDisplayedAs("0x1 (Enable SHARE_CLK only when VIN > VIN_ON)"
            , "0x0 (Enable SHARE_CLK regardless of VIN)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(3)]
        public bool SHARE_CLOCK_ENABLE
        {
            // 1 << 4 is mask 0x10; only that bit changes on set, the rest of the byte is kept.
            get { return mGetBit(1 << 4); }
            set { mSetBit(1 << 4, (byte)(value ? 1 : 0)); }
        } // ShareClockEnable


        [PropertyValueDisplayedAs(true,
            eMfrPhase3880.Phase0_180,   "0x0 (ch0:0°, ch1:180°)",
            eMfrPhase3880.Phase90_270,  "0x1 (ch0:90°, ch1:270°)",
            eMfrPhase3880.Phase0_240,   "0x1 (ch0:0°, ch1:240°)",
            eMfrPhase3880.Phase0_120,   "0x1 (ch0:0°, ch1:120°)",
            eMfrPhase3880.Phase120_240, "0x1 (ch0:120°, ch1:240°)",
            eMfrPhase3880.Phase60_240,  "0x1 (ch0:60°, ch1:240°)",
            eMfrPhase3880.Phase120_300, "0x1 (ch0:120°, ch1:300°)"
            )]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        [SortedProperty(6)]
        public eMfrPhase3880 PHASE
        {
            // The three-bit value is cast straight to the enum, so a raw value with no matching
            // member still comes back, just without a name.
            get { return (eMfrPhase3880)mGetField(mPhase); }
            set { mSetField(mPhase, (byte) value); }
        } // PHASE
        #endregion

        #region Converters
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        } // GetObjectData

        /// <summary>
        /// Only share-clock state and phase go into the summary, USE_VFB0 does not; e.g. bit 4 set
        /// and phase 0 gives "Share clock enabled, PHASE=" plus the enum's name for 0.
        /// </summary>
        public override string ToString()
        {
        	List<string> stringArray = new List<string>();
            StringBuilder strbuf     = new StringBuilder();

            stringArray.Add(SHARE_CLOCK_ENABLE ? "Share clock enabled" : "Share clock disabled");
            stringArray.Add("PHASE=" + PHASE.ToString());
            return string.Join(", ", stringArray.ToArray());
        } // ToString

        /// <summary>
        /// Replaces the whole word; the properties above then read it through ByteValue.
        /// </summary>
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        } // SetValue

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        } // mGetPmbusDataValue
        #endregion

        #region Convenience functions
        /// <summary>
        /// True only when every bit of the mask is set; the mask is cast to byte first, so bits
        /// above 7 are dropped.
        /// </summary>
        private bool mGetBit(int bit)
        {
            return ((mDataValue.ByteValue & (byte)bit) == (byte)bit);
        } // mGetBit

        /// <summary>
        /// A value of 1 ORs the mask in, and any other value clears it. E.g. byte 0x12 with mask
        /// 0x80 and value 1 gives 0x92; mask 0x10 with value 0 then gives 0x82.
        /// </summary>
        private void mSetBit(int bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue | (byte)bit);
            }
            else
            {
                mDataValue.ByteValue = (byte)(mDataValue.ByteValue & ~((byte)bit));
            }
        } // mSetBit

        /// <summary>
        /// Read-modify-write on a local copy, so bits outside the field keep their values when the
        /// byte is stored back.
        /// </summary>
        private void mSetField(FieldDef def, byte value)
        {
            byte fieldValue = mDataValue.ByteValue;

            Linear.Common.PmbusNumLib.CltNumberTransforms.SetBitField(ref fieldValue, def.StartBit, def.NumBits, value);

            mDataValue.ByteValue = fieldValue;
        } // mSetField

        /// <summary>
        /// Passes start bit and width to the library helper and returns its result unchanged.
        /// </summary>
        private ushort mGetField(FieldDef def)
        {
            return Linear.Common.PmbusNumLib.CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
        } // mGetField
        #endregion
    } // class CltMfrPhaseObderen3887DataValue
} // namespace
