/*
 * Presents one byte of a PMBus data value as grid properties: three single-bit flags, three
 * reserved bits and a three-bit phase selection. Every property reads and writes
 * mDataValue.ByteValue directly. Single-bit flags go through mGetBit and mSetBit with a mask, and
 * the phase goes through mGetField and mSetField with the shared FieldDef mPhase, so each edit
 * lands in the wrapped value at once. The constructor takes the value to wrap and, when a device
 * page is given, first passes the page's working modes to it. ToString sums up the editable
 * settings on one line.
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
    /// Exposes the phase register bits of the FENVANIX as labelled, editable properties in a
    /// property grid.
    /// </summary>
    [Serializable()]
    public class CltMfrPhaseFenvanixDataValue : PmbusDataValueWrapperBase, ISerializable
    {
        //
        // Generic Members
        //
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        //
        // Serialization Support
        //
        protected CltMfrPhaseFenvanixDataValue(SerializationInfo info, StreamingContext context) { }
        /// <summary>
        /// Both serialization members are empty, so no state is written, and the deserializing
        /// constructor leaves mDataValue null.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }

        //
        // ToString
        //
        public override string ToString()
        {
            // Only the three editable flags and the phase are listed, in that order; reserved bits
            // are left out.
            List<string> l = new List<string>();

            StringBuilder sb = new StringBuilder();

            l.Add(USE_CH1_VOUT_LOW_RANGE ? "USE CH1 LOW VOUT" : "DO NOT USE CH1 VOUT LOW RANGE");
            l.Add(USE_CH0_VOUT_LOW_RANGE ? "USE CH0 LOW VOUT" : "DO NOT USE CH0 VOUT LOW RANGE");
            l.Add(SHARE_CLOCK_ENABLE ? "ENABLE SHARE CLOCK" : "DISABLE SHARE CLOCK");
            // PHASE prints as its enum member name when the field value matches a defined member,
            // otherwise as its number.
            l.Add("PHASE: " + PHASE.ToString());

            // Example: with 0x20 set and 0x40 and 0x10 clear, the result starts "USE CH1 LOW VOUT,
            // DO NOT USE CH0 VOUT LOW RANGE, DISABLE SHARE CLOCK, PHASE: ".
            return string.Join(", ", l.ToArray());
        }

        //
        // Constructors
        //
        public CltMfrPhaseFenvanixDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;
            // A null page is allowed and just skips the working-mode setup; dv is not checked, so
            // a null dv fails here when a page is given, or else on first property access.
            if (devicePage != null)
            { 
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        /// <summary>
        /// Hidden from the grid so only the register fields show as rows; code uses it to reach the
        /// wrapped value.
        /// </summary>
        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return mDataValue; }
        }

        /// <summary>
        /// Replaces the whole word at once, while the properties below act on ByteValue.
        /// </summary>
        public void SetValue(ushort value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        /// <summary>
        /// bit is a mask such as 0x20, not a bit index; the result is true only when every bit of
        /// the mask is set. Example: ByteValue 0x60 with mask 0x20 gives 0x20 == 0x20, so true.
        /// </summary>
        bool mGetBit(int bit)
        {
            return (mDataValue.ByteValue & (byte)bit) == (byte)bit;
        }

        /// <summary>
        /// A value of 1 sets the masked bits and any other value clears them, leaving the rest of
        /// the byte as it was. Example: clearing 0x40 in 0x60 gives 0x60 &amp; 0xBF = 0x20.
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
        /// Start bit and width of a multi-bit field, passed unchanged to CltNumberTransforms.
        /// </summary>
        public class FieldDef
        {
            int mStartBit;
            int mNumBits;

            public FieldDef( int startBit, int numBits)
            {
                mStartBit = startBit;
                mNumBits = numBits;
            }

            public int StartBit
            {
                get { return mStartBit; }
                set { mStartBit = value;}
            }

            public int NumBits
            {
                get { return mNumBits;}
                set{ mNumBits = value;}
            }
        }

        /// <summary>
        /// The byte is copied to a local because a property cannot be passed by ref; the updated
        /// copy must be written back, or the change is lost.
        /// </summary>
        void mSetField(FieldDef def, byte value)
        {
            byte val = mDataValue.ByteValue;
            CltNumberTransforms.SetBitField(ref val, def.StartBit, def.NumBits, value);
            mDataValue.ByteValue = val;
        }

        /// <summary>
        /// Returns the raw field value as a ushort, which PHASE casts to its enum.
        /// </summary>
        ushort mGetField(FieldDef def)
        {
            return CltNumberTransforms.GetBitField(mDataValue.ByteValue, def.StartBit, def.NumBits);
        }

        #region Reg 0xDA

        /// <summary>
        /// Reserved mask 0x80, shown disabled in the grid; its setter still writes the bit when
        /// called from code.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Reserved)",
            "0x0 (Reserved)")]
        [SortedProperty(1)]
        [PropertyDisable]
        public bool RESERVED7 { get { return mGetBit(0x80); } set { mSetBit(0x80, (byte)(value ? 1 : 0)); } }

        /// <summary>
        /// SortedProperty fixes the row order in the grid, and the two labels give the text for the
        /// set and cleared states.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Use the ch1 VOUT low range)",
            "0x0 (Do NOT use the ch1 VOUT low range)")]
        [SortedProperty(2)]
        public bool USE_CH1_VOUT_LOW_RANGE { get { return mGetBit(0x20); } set { mSetBit(0x20, (byte)(value ? 1 : 0)); } }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Use the ch0 VOUT low range)",
            "0x0 (Do NOT use the ch0 VOUT low range)")]
        [SortedProperty(3)]
        public bool USE_CH0_VOUT_LOW_RANGE { get { return mGetBit(0x40); } set { mSetBit(0x40, (byte)(value ? 1 : 0)); } }

        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Enable SHARE_CLK only when VIN > VIN_ON)",
            "0x0 (Enable SHARE_CLK regardless of VIN)")]
        [SortedProperty(4)]
        public bool SHARE_CLOCK_ENABLE { get { return mGetBit(0x10); } set { mSetBit(0x10, (byte)(value ? 1 : 0)); } }

        /// <summary>
        /// Read-only reserved mask 0x08 with no setter, so this wrapper cannot change it.
        /// </summary>
        [PropertyFeel("checkbox")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs(
            "0x1 (Reserved)",
            "0x0 (Reserved)")]
        [SortedProperty(5)]
        public bool RESERVED_3 { get { return mGetBit(0x08); } }

        /// <summary>
        /// Field given by mPhase (start bit 2, width 3); on write the enum is cast to byte before
        /// it goes into the field.
        /// </summary>
        [PropertyFeel("radiobutton")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs(true,
            eMfrPhase3880.Phase0_180 , "0x0 (ch0:0°, ch1:180°)",
            eMfrPhase3880.Phase90_270, "0x1 (ch0:90°, ch1:270°)",
            eMfrPhase3880.Phase0_240, "0x1 (ch0:0°, ch1:240°)",
            eMfrPhase3880.Phase0_120, "0x1 (ch0:0°, ch1:120°)",
            eMfrPhase3880.Phase120_240, "0x1 (ch0:120°, ch1:240°)",
            eMfrPhase3880.Phase60_240, "0x1 (ch0:60°, ch1:240°)",
            eMfrPhase3880.Phase120_300, "0x1 (ch0:120°, ch1:300°)")]
        [SortedProperty(6)]
        public eMfrPhase3880 PHASE { get { return (eMfrPhase3880)mGetField(mPhase); } set { mSetField(mPhase, (byte)value); } }

        /// <summary>
        /// Gives the base class the same wrapped value that the properties edit.
        /// </summary>
        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        /// <summary>
        /// Shared by all instances. readonly fixes only the reference, and FieldDef has public
        /// setters, so changing StartBit or NumBits would move the phase field for every instance.
        /// </summary>
        static readonly FieldDef mPhase = new FieldDef(2, 3);

        #endregion

    }
}
