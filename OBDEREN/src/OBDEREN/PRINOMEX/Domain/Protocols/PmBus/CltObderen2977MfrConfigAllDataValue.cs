/*
 * Adds the MFR_CONFIG_ALL_OBDEREN2977 word on top of the 2978 variant it derives from. A flags
 * enum names all sixteen bits, gives each a true and a false text for the grid, and marks reserved
 * bits as disabled. The constructor replaces the held value with a zero word, Read and Write
 * exchange that word with the device page, and Create builds an instance with no page from a raw
 * word. Bit access is a mask test or set on the whole 16-bit word. It has overloads for both the
 * 2978 and the 2977 enums, so either set of names can address the same word.
 */
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;


using System;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [Serializable()]
    public class CltObderen2977MfrConfigAllDataValue : CltObderen2978MfrConfigAllDataValue
    {
        /// <summary>
        /// Each member is a single-bit mask, so members can be combined. Bit n has the value 1
        /// &lt;&lt; n; for example, pec_en is 0x0004.
        /// </summary>
        [Flags]
        public enum
            eObderen2977MfrConfigAllBit
        {


            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED15 = 1 << 15,

            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED14 = 1 << 14,

            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED13 = 1 << 13,

            [BooleanDescriptions("0x1 (Short Cycle fault is enabled)", "0x0 (Short Cycle Fault is disabled)")]
            en_shortcycle_fault = 1 << 12,

            [BooleanDescriptions("0x1 (POWERGOOD off uses VOUT UV comparator)", "0x0 (POWERGOOD off uses ADC/POWER_GOOD_OFF level)")]
            pwrgd_off_uses_uv = 1 << 11,

            [BooleanDescriptions("0x1 (Fast fault logging is enabled)", "0x0 (Fast fault logging is disabled)")]
            fast_fault_log = 1 << 10,

            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED9 = 1 << 9,

            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            [PropertyDisable]
            RESERVED8 = 1 << 8,

            [BooleanDescriptions("0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)")]
            fault_log_enable = 1 << 7,

            [BooleanDescriptions("0x1 (VIN_ON power-on clears FAULTS)", "0x0 (VIN_ON power-on does not affect faults)")]
            vin_on_clr_faults_en = 1 << 6,

            [BooleanDescriptions("0x1 (CONTROL1 is Active Hi)", "0x0 (CONTROL1 is Active Low)")]
            control1_pol = 1 << 5,

            [BooleanDescriptions("0x1 (CONTROL0 is Active Hi)", "0x0 (CONTROL0 is Active Low)")]
            control0_pol = 1 << 4,

            [BooleanDescriptions("0x1 (Share-clock inhibit is enabled)", "0x0 (Share-clock inhibit is disabled)")]
            vin_share_enable = 1 << 3,

            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            pec_en = 1 << 2,

            [BooleanDescriptions("0x1 (Multiply standard timeout by 8)", "0x0 (Use Standard PmBus Timeout)")]
            longer_pmbus_timeout = 1 << 1,

            [BooleanDescriptions("0x1 (Weak Pullup on VINEN is Disabled)", "0x0 (Weak Pullup on VINEN is Enabled)")]
            vinen_wpu_disable = 1 << 0,
        }

        /// <summary>
        /// Runs the base constructor first, then sets mDataValue to a new zero word. It copies the
        /// page's working modes into that word only when a page is given.
        /// </summary>
        public CltObderen2977MfrConfigAllDataValue(IDevicePage devicePage) : base(devicePage)

        {
            mDevicePage = devicePage;
            mDataValue = PmBusDataValue.CreateWord(0);
            if (devicePage != null)
            {
                mDataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        public PmBusDataValue PmbusDataValue
        {
            // Builds a PmBusDataValue from the current word through CreateWord instead of
            // returning mDataValue itself.
            get { return PmBusDataValue.CreateWord(mDataValue.WordValue.EntireWord); }
        }










        [PropertyDisable]
        [Description("RESERVED")]
        [DisplayName("RESERVED[14:13]")]
        [SortedProperty(1)]
        public string RESERVED14_13
        {
            // Gives the grid a disabled placeholder row for bits 14 and 13. It reads none of the
            // word's bits.
            get
            {
                return "" + "";
            }
        }





        //////////////////////////////////////////////////////////////////////////////////
        #region COMMAND SENDERS

        public void Write()
        {
            // Needs a device page. An instance built by Create has a null page, so calling Write
            // or Read on it throws NullReferenceException.
            mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977, mDataValue);
        }

        public static CltObderen2977MfrConfigAllDataValue Create(UInt16 b)
        {

            // The nested initializer does not create a new data value. It sets EntireWord on the
            // WordValue of the zero word the constructor made, so Create(0x0004) yields a value
            // with only pec_en set.
            return new CltObderen2977MfrConfigAllDataValue(null)
            {
                mDataValue =
                {
                    WordValue =
                    {
                        EntireWord = b
                    }
                }
            };
        }

        public void Read()
        {
            // Replaces mDataValue with the object the page returns, instead of writing into the
            // existing one.
            mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2977);
        }


        #endregion
        //////////////////////////////////////////////////////////////////////////////////




        ///////////////// PRIVATE ////////////////////////
        #region PRIVATE

        protected override bool mGetBit(eObderen2978MfrConfigAllBit bit)
        {
            // True only if every bit of the mask is set. For single-bit enum members this is a
            // plain bit test.
            return ((mDataValue.WordValue.EntireWord & (UInt16)bit) == (UInt16)bit);
        }

        protected override void mSetBit(eObderen2978MfrConfigAllBit bit, byte value)
        {
            // A value of 1 ORs the mask in. Any other value ANDs the word with the mask's
            // complement, which is cast to UInt16.
            if (value == 1)
                mDataValue.WordValue.EntireWord |= (UInt16)bit;
            else
                mDataValue.WordValue.EntireWord &= (UInt16)~bit;
        }

        /// <summary>
        /// These overloads take the 2977 enum, so names that exist only there, such as
        /// en_shortcycle_fault, can address the word with the same mask comparison.
        /// </summary>
        protected bool mGetBit(eObderen2977MfrConfigAllBit bit)
        {
            return ((mDataValue.WordValue.EntireWord & (UInt16)bit) == (UInt16)bit);
        }

        protected void mSetBit(eObderen2977MfrConfigAllBit bit, UInt16 value)
        {
            // A value of 1 sets the bits. Any other value clears them; for example, clearing
            // pec_en ANDs the word with 0xFFFB.
            if (value == 1)
                mDataValue.WordValue.EntireWord |= (UInt16)bit;
            else
                mDataValue.WordValue.EntireWord &= (UInt16)~bit;
        }


        #endregion PRIVATE

    }
}
