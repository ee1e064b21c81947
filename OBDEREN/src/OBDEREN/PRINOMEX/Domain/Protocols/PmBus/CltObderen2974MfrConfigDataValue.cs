/*
 * Presents the 16-bit MFR_CONFIG_OBDEREN2974 PMBus word, held in a PmBusDataValue, as named
 * properties for a SmartPropertyGrid editor. Single-bit flags appear as booleans and two-bit
 * fields as enums. Getters and setters work only on the in-memory word: flags go through
 * mGetBit/mSetBit, and multi-bit fields go through the static PmbusFieldDef definitions. Nothing
 * reaches the device until Write is called, and Read replaces the held value with one fetched from
 * the device page. Attributes on each property set its grid order, its checkbox or radio-button
 * look, and the text shown for each value.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable]
    public class CltObderen2974MfrConfigDataValue : PmbusDataValueWrapperBase, ISerializable
    {
        #region Fields

        /// <summary>
        /// Definition of the two-bit controln_sel field. The controln_sel1 and controln_sel0 flags
        /// (0x2000, 0x1000) address bits 13 and 12 one at a time, and ToString labels this field
        /// &lt;13:12&gt;.
        /// </summary>
        private static readonly PmbusFieldDef mControlnSelField = new PmbusFieldDef(13, 2);
        /// <summary>
        /// Definition of the two-bit dac_mode field. The DacMode1 and DacMode0 flags (0x0020,
        /// 0x0010) address bits 5 and 4 one at a time.
        /// </summary>
        private static readonly PmbusFieldDef mDacMode = new PmbusFieldDef(5, 2);

        /// <summary>
        /// The word that every property reads and writes. Read replaces it with a new object, so a
        /// reference taken earlier from PmbusDataValue still points at the old one.
        /// </summary>
        private PmBusDataValue mDataValue;
        private IPmbusDevicePage mDevicePage;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// A null devicePage is accepted and skips copying working modes, but Read and Write then
        /// throw when they dereference mDevicePage. When devicePage is non-null, dv is dereferenced
        /// at once, so it must not be null.
        /// </summary>
        public CltObderen2974MfrConfigDataValue(IDevicePage devicePage, PmBusDataValue dv)
        {
            mDevicePage = devicePage;
            mDataValue = dv;

            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        protected CltObderen2974MfrConfigDataValue(SerializationInfo info, StreamingContext context)
        { }

        #endregion Constructors

        #region Enumerations

        /// <summary>
        /// The numeric values of these members are written directly into the two-bit field, so they
        /// must stay 0 to 3 in this order.
        /// </summary>
        public enum eDacMode
        {
            [PropertyValueDisplayedAs("0x0 (DAC Soft Connect)")]
            DacSoftConnect = 0,

            [PropertyValueDisplayedAs("0x1 (DAC Disconnected)")]
            DacDisconnected = 1,

            [PropertyValueDisplayedAs("0x2 (DAC Manual w/ Hard Connect)")]
            DacManualHardConnect = 2,

            [PropertyValueDisplayedAs("0x3 (DAC Manual w/ Soft Connect)")]
            DacManualSoftConnect = 3
        }


        /// <summary>
        /// Values of the two-bit control selection field, written by number, so CONTROL2 stores 2.
        /// </summary>
        public enum eObderen2974ControlnSel
        {
            [PropertyValueDisplayedAs("0x0 (CONTROL0 is Selected)")]
            CONTROL0 = 0,

            [PropertyValueDisplayedAs("0x1 (CONTROL1 is Selected)")]
            CONTROL1 = 1,

            [PropertyValueDisplayedAs("0x2 (CONTROL2 is Selected)")]
            CONTROL2 = 2,

            [PropertyValueDisplayedAs("0x3 (CONTROL3 is Selected)")]
            CONTROL3 = 3
        }


        /// <summary>
        /// Single-bit masks of the word, from bit 15 down to bit 0. Each member is a distinct power
        /// of two, and mGetBit and mSetBit are always given one member at a time.
        /// </summary>
        [Flags]
        public enum eObderen2974MfrConfigBit
        {
            RESERVED15 = 0x8000,

            cascade_on = 0x4000,

            controln_sel1 = 0x2000,

            controln_sel0 = 0x1000,

            fast_servo_off = 0x0800,

            supervisor_resolution = 0x0400,

            RESERVED_9 = 0x0200,

            RESERVED8 = 0x0100,

            servo_continuous = 0x0080,

            servo_on_warn = 0x0040,

            DacMode1 = 0x0020,

            DacMode0 = 0x0010,

            voen_wpu_en = 0x0008,

            wovn_wpd_en = 0x0004,

            dac_gain = 0x0002,

            dac_pol = 0x0001
        }


        #endregion Enumerations

        #region Properties

        [Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get
            {
                return mDataValue;
            }
        }

        #region Bit Properties

        /// <summary>
        /// SortedProperty(2) places this right after RESERVED15 in the grid. The two display
        /// strings describe the set and the cleared state.
        /// </summary>
        [PropertyValueDisplayedAs("0x1 (This channel’s control pin is configured for cascade sequence on.",
            "0x0 (This channel’s control pin is NOT configured for cascade sequence on.")]
        [SortedProperty(2)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool cascade_on
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.cascade_on);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.cascade_on, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// Hidden from the grid, which shows the control selection only through the controln_sel
        /// enum. Code can still read or change bit 13 alone here.
        /// </summary>
        [Browsable(false)]
        public bool controln_sel1
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.controln_sel1);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.controln_sel1, value == true ? (byte)0x01 : (byte)0x00);
            }
        }


        [Browsable(false)]
        public bool controln_sel0
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.controln_sel0);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.controln_sel0, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// The getter casts the raw field value to the enum. The setter passes the enum's number,
        /// so CONTROL3 writes 3 through mSetField.
        /// </summary>
        [SortedProperty(3)]
        [PropertyValueDisplayedAs(
            "0x0  (CONTROL0 is Selected)",
            "0x1  (CONTROL1 is Selected)",
            "0x2  (CONTROL2 is Selected)",
            "0x3  (CONTROL3 is Selected)")]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyFeel("radiobutton")]
        public eObderen2974ControlnSel controln_sel
        {
            get
            {
                return (eObderen2974ControlnSel)mGetField(mControlnSelField);
            }
            set
            {
                mSetField(mControlnSelField, (UInt16)value);
            }
        }


        [SortedProperty(5)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [PropertyValueDisplayedAs("0x1 (fast-servo disabled)", "0x0 (fast-servo enabled)")]
        public bool fast_servo_off
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.fast_servo_off);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.fast_servo_off, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// Checked means bit 10 is set, which the display text shows as low resolution. Cleared
        /// shows high resolution.
        /// </summary>
        [SortedProperty(6)]
        [PropertyValueDisplayedAs("0x1 (Supervisor is LO-RES)", "0x0 (Supervisor is HI-RES)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool supervisor_resolution
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.supervisor_resolution);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.supervisor_resolution, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// Has no setter and is disabled in the grid, so bit 9 can only change through SetValue or
        /// a Read. The enum member it tests is spelled RESERVED_9.
        /// </summary>
        [SortedProperty(7)]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyValueDisplayedAs("0x1 (Reserved)", "0x0 (Reserved)")]
        [PropertyFeel("checkbox")]
        [PropertyDisable]
        public bool RESERVED9
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.RESERVED_9);
            }
        }

        [SortedProperty(8)]
        [PropertyValueDisplayedAs("0x1 (Reserved)", "0x0 (Reserved)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyDisable]
        [PropertyFeel("checkbox")]
        public bool RESERVED8
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.RESERVED8);
            }
        }

        [SortedProperty(9)]
        [PropertyValueDisplayedAs("0x1 (Continuously servo VOUT to target)",
                                  "0x0 (Do not continuously servo VOUT after reaching initial target)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool servo_continuous
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.servo_continuous);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.servo_continuous, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        [SortedProperty(10)]
        [PropertyValueDisplayedAs(
            "0x1 (Allow the unit to re-servo VOUT to nominal target on VOUT OV/UV warning)",
            "0x0 (Do NOT allow the unit to re-servo when a VOUT warning threshold is met or exceeded.)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool servo_on_warn
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.servo_on_warn);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.servo_on_warn, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// Hidden from the grid like DacMode0; the grid edits these bits only through dac_mode.
        /// </summary>
        [Browsable(false)]
        public bool DacMode1
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.DacMode1);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.DacMode1, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// The getter casts the field value to eDacMode. The setter writes the member's number, so
        /// DacManualHardConnect stores 2.
        /// </summary>
        [SortedProperty(11)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        [PropertyValueDisplayedAs("0x0 (DAC Soft Connect)", "0x1 (DAC Disconnected)",
                "0x2 (DAC Manual w/ Hard Connect)", "0x3 (DAC Manual w/ Soft Connect)")]
        [PropertyFeel("radiobutton")]
        public eDacMode dac_mode
        {
            get
            {
                return (eDacMode)mGetField(mDacMode);
            }
            set
            {
                mSetField(mDacMode, (UInt16)value);
            }
        }

        [Browsable(false)]
        public bool DacMode0
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.DacMode0);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.DacMode0, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        [SortedProperty(12)]
        [PropertyValueDisplayedAs("0x1 (Weak Pullup on VOEN is enabled when ch is on)", "0x0 (VOEN driver is tri-stated when ch is on)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool voen_wpu_en
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.voen_wpu_en);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.voen_wpu_en, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// The property is named voen_wpd_en, but it tests and sets the mask spelled wovn_wpd_en
        /// (0x0004).
        /// </summary>
        [SortedProperty(13)]
        [PropertyValueDisplayedAs("0x1 (Weak Pulldown on VOEN is enabled when ch off)", "0x0 (Fast Pulldown on VOEN is enabled when ch off)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool voen_wpd_en
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.wovn_wpd_en);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.wovn_wpd_en, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// Checked sets bit 1, which the display text describes as the 2.65V full-scale range.
        /// Cleared gives 1.38V.
        /// </summary>
        [SortedProperty(14)]
        [PropertyValueDisplayedAs("0x1 (DAC is 2.65V full-scale)", "0x0 (DAC is 1.38V full-scale)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool dac_gain
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.dac_gain);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.dac_gain, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        [SortedProperty(15)]
        [PropertyValueDisplayedAs("0x1 (DAC polarity is non-inverting)", "0x0 (DAC polarity is inverting)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        public bool dac_polarity
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.dac_pol);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.dac_pol, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        /// <summary>
        /// Disabled in the grid but still has a setter, so code can set or clear bit 15 directly.
        /// </summary>
        [PropertyValueDisplayedAs("0x1 (Reserved)", "0x0 (Reserved)")]
        [PropertyLook(typeof(PropertyCheckboxLook))]
        [PropertyFeel("checkbox")]
        [SortedProperty(1)]
        [PropertyDisable]
        public bool RESERVED15
        {
            get
            {
                return mGetBit(eObderen2974MfrConfigBit.RESERVED15);
            }
            set
            {
                mSetBit(eObderen2974MfrConfigBit.RESERVED15, value == true ? (byte)0x01 : (byte)0x00);
            }
        }

        #endregion Bit Properties

        #endregion Properties

        #region Methods

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        { }

        public override string ToString()
        {
            List<string> slist = new List<string>();
            StringBuilder sb = new StringBuilder();
            slist.Add("TOP FIELD <13:12>");

            return string.Join("n", slist.ToArray());
        }

        /// <summary>
        /// Sends the current in-memory word to the device page as MFR_CONFIG_OBDEREN2974. Property
        /// changes stay local until this is called.
        /// </summary>
        public void Write()
        {
            mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974, mDataValue);
        }

        /// <summary>
        /// Replaces mDataValue with the object returned by the device page. Earlier property edits
        /// that were not written are discarded.
        /// </summary>
        public void Read()
        {
            mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2974);
        }

        /// <summary>
        /// Overwrites all 16 bits, reserved ones included. For example, 0x4001 leaves cascade_on
        /// and dac_polarity true and every other flag false.
        /// </summary>
        public void SetValue(UInt16 value)
        {
            mDataValue.WordValue.EntireWord = value;
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return mDataValue;
        }

        /// <summary>
        /// Masks the word and compares the result with the mask. For example, with word 0x4010,
        /// cascade_on (0x4000) and DacMode0 (0x0010) read true and every other flag reads false.
        /// </summary>
        private bool mGetBit(eObderen2974MfrConfigBit bit)
        {
            return (mDataValue.WordValue.EntireWord & (UInt16)bit) == (UInt16)bit;
        }

        /// <summary>
        /// A value of 1 ORs the mask in; any other value clears the bit with AND NOT. For example,
        /// setting fast_servo_off on 0x0000 gives 0x0800, and clearing it on 0x0C00 gives 0x0400.
        /// Other bits are never touched.
        /// </summary>
        private void mSetBit(eObderen2974MfrConfigBit bit, byte value)
        {
            if (value == 1)
            {
                mDataValue.WordValue.EntireWord
                    = (ushort)(mDataValue.WordValue.EntireWord | (UInt16)bit);
            }
            else
            {
                mDataValue.WordValue.EntireWord
                    = (ushort)(mDataValue.WordValue.EntireWord & ~(UInt16)bit);
            }
        }

        /// <summary>
        /// Delegates to the field definition against whichever data value is held at call time, so
        /// the result reflects a preceding Read.
        /// </summary>
        private UInt16 mGetField(PmbusFieldDef mode)
        {
            return mode.GetField(mDataValue);
        }

        private void mSetField(PmbusFieldDef mode, UInt16 fieldValue)
        {
            mode.SetField(mDataValue, fieldValue);
        }

        #endregion Methods
    }
}
