/*
 * Decodes and edits the 16-bit MFR_CONFIG_ALL word of the OBDEREN2972 as separate on/off settings
 * for a property grid. eObderen2972MfrConfigAllBit gives each bit its mask and its grid texts.
 * Every bool property tests or sets one mask in the single PmBusDataValue the object holds. Read
 * and Write move that word through the device page given at construction, while Create builds an
 * instance with no page around a known word. Reserved ranges appear as fixed, disabled "N/A" rows
 * rather than as bits.
 */
using System;
using System.ComponentModel;
using Linear.Common.PmbusNumLib;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// This class involves the data value of the MFR_CONFIG_ALL command, specifically for OBDEREN2972 part.
    /// </summary>
    [Serializable]
    public class CltObderen2972MfrConfigAllDataValue
    {
        /// <summary>
        /// These are [Flags] masks, one for each bit from 15 down to 0. Each BooleanDescriptions
        /// pair gives the wording for the set state first and the clear state second, and entries
        /// marked PropertyDisable are reserved bits.
        /// </summary>
        [Flags]
        public enum eObderen2972MfrConfigAllBit
        {
            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED15                  = (1 << 15),
            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED14                  = (1 << 14),
            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED13                  = (1 << 13),
            [BooleanDescriptions("0x1 (Issuing an ON before prior OFF is complete will cause a fault. )", "0x0 (Issuing an ON before prior OFF is complete will not cause a fault. )")]
            en_short_cycle_fault        = (1 << 12),
            [BooleanDescriptions("0x1 (POWERGOOD off uses VOUT UV comparator)", "0x0 (POWERGOOD off uses ADC/POWER_GOOD_OFF level)")]
            pwrgd_off_uses_uv           = (1 << 11),
            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED10                  = (1 << 10),
            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED9                   = (1 << 9),
            [PropertyDisable]
            [BooleanDescriptions("0x1 (Reserved)", "0x0 (Reserved)")]
            RESERVED8                   = (1 << 8),
            [BooleanDescriptions("0x1 (Will Log to NVM on Fault)", "0x0 (Will NOT Log to NVM on Fault)")]
            fault_log_enable            = (1 << 7),
            [BooleanDescriptions("0x1 (VIN_ON power-on clears FAULTS)", "0x0 (VIN_ON power-on does not affect faults)")]
            vin_on_clr_faults_en        = (1 << 6),
            [BooleanDescriptions("0x1 (CONTROL1 is Active Hi)", "0x0 (CONTROL1 is Active Low)")]
            control1_pol                = (1 << 5),
            [BooleanDescriptions("0x1 (CONTROL0 is Active Hi)", "0x0 (CONTROL0 is Active Low)")]
            control0_pol                = (1 << 4),
            [BooleanDescriptions("0x1 (Share-clock inhibit is enabled)", "0x0 (Share-clock inhibit is disabled)")]
            vin_share_enable            = (1 << 3),
            [BooleanDescriptions("0x1 (PEC is Required)", "0x0 (PEC is NOT Required)")]
            pec_en                      = (1 << 2),
            [BooleanDescriptions("0x1 (Multiply standard timeout by 8)", "0x0 (Use Standard PmBus Timeout)")]
            longer_pmbus_timeout        = (1 << 1),
            [BooleanDescriptions("0x1 (Weak Pullup on AUXFAULTB is Disabled)", "0x0 (Weak Pullup on AUXFAULTB is Enabled)")]
            auxfaultb_wpu_disable       = (1 << 0)
        }

        /// <summary>
        /// Starts from an all-zero word. Working modes are copied only when a page is given.
        /// </summary>
        public CltObderen2972MfrConfigAllDataValue(IDevicePage devicePage)
        {
            mDevicePage = devicePage;
            mDataValue = PmBusDataValue.CreateWord(0);
            if (devicePage != null) mDataValue.SetWorkingModes(devicePage.WorkingModes);
        }

        /// <summary>
        /// Returns the result of PmBusDataValue.CreateWord on the current word rather than the held
        /// field, and sets no working modes on it.
        /// </summary>
        public PmBusDataValue PmbusDataValue { get { return (PmBusDataValue.CreateWord(mDataValue.WordValue.EntireWord)); } }

        /// <summary>
        /// This placeholder row stands for the high reserved bits. It has no setter and reads no
        /// bits.
        /// </summary>
        [SortedProperty(1)]
        [DisplayName("RESERVED[15:12]")]
        [Description("RESERVED")]
        [PropertyDisable]
        public string RESERVED15_12 { get { return "N/A"; } }

        /// <summary>
        /// Reads and writes bit 7. Each bool setter passes 1 for true and 0 for false to mSetBit.
        /// For example, word 0x0084 has bits 7 and 2 set, so this property and PecEnabled read true
        /// and the others read false.
        /// </summary>
        public bool FaultLogEnabled { get { return (mGetBit(eObderen2972MfrConfigAllBit.fault_log_enable)); } set { mSetBit(eObderen2972MfrConfigAllBit.fault_log_enable, (ushort)(value == true ? 1 : 0)); } }

        [SortedProperty(3)]
        [DisplayName("RESERVED[10:8]")]
        [Description("RESERVED")]
        [PropertyDisable]
        public string RESERVED10_8 { get { return "N/A"; } }

        public bool VinOnClrFaultsEn { get { return (mGetBit(eObderen2972MfrConfigAllBit.vin_on_clr_faults_en)); } set { mSetBit(eObderen2972MfrConfigAllBit.vin_on_clr_faults_en, (ushort)(value == true ? 1 : 0)); } }

        public bool LongerPmbusTimeout { get { return (mGetBit(eObderen2972MfrConfigAllBit.longer_pmbus_timeout)); } set { mSetBit(eObderen2972MfrConfigAllBit.longer_pmbus_timeout, (ushort)(value == true ? 1 : 0)); } }

        /// <summary>
        /// Bits 4 and 5 choose polarity: a set bit means active high and a clear bit means active
        /// low.
        /// </summary>
        public bool Control0IsActiveHi { get { return (mGetBit(eObderen2972MfrConfigAllBit.control0_pol)); } set { mSetBit(eObderen2972MfrConfigAllBit.control0_pol, (ushort)(value == true ? 1 : 0)); } }

        public bool Control1IsActiveHi { get { return (mGetBit(eObderen2972MfrConfigAllBit.control1_pol)); } set { mSetBit(eObderen2972MfrConfigAllBit.control1_pol, (ushort)(value == true ? 1 : 0)); } }
        
        public bool VinShareEnable { get { return (mGetBit(eObderen2972MfrConfigAllBit.vin_share_enable)); } set { mSetBit(eObderen2972MfrConfigAllBit.vin_share_enable, (ushort)(value == true ? 1 : 0)); } }

        public bool PecEnabled { get { return (mGetBit(eObderen2972MfrConfigAllBit.pec_en)); } set { mSetBit(eObderen2972MfrConfigAllBit.pec_en, (ushort)(value == true ? 1 : 0)); } }
        
        /// <summary>
        /// Reads and writes bit 0, auxfaultb_wpu_disable, where a set bit disables the weak
        /// pull-up.
        /// </summary>
        public bool VinenWpuDisable { get { return (mGetBit(eObderen2972MfrConfigAllBit.auxfaultb_wpu_disable)); } set { mSetBit(eObderen2972MfrConfigAllBit.auxfaultb_wpu_disable, (ushort)(value == true ? 1 : 0)); } }

        public void            Write() { mDevicePage.WriteCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972, mDataValue); }

        /// <summary>
        /// The nested initializer assigns EntireWord on the word the constructor created, rather
        /// than replacing mDataValue. The page is null, so no working modes are set and no device
        /// page is attached.
        /// </summary>
        public static CltObderen2972MfrConfigAllDataValue Create(ushort b) { return new CltObderen2972MfrConfigAllDataValue(null) { mDataValue = { WordValue = { EntireWord = b } } }; }

        /// <summary>
        /// Reassigns mDataValue to the value the page returns, so the bool properties then reflect
        /// the device's word.
        /// </summary>
        public void            Read() { mDataValue = mDevicePage.ReadCommandValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2972); }
        /// <summary>
        /// Returns true only when every bit of the mask is set. Each enum member used here has a
        /// single bit.
        /// </summary>
        private bool            mGetBit(eObderen2972MfrConfigAllBit bit) { return ((mDataValue.WordValue.EntireWord & (ushort)bit) == (ushort)bit); }
        /// <summary>
        /// Any value other than 1 clears the bit, and the other bits of the word stay as they were.
        /// </summary>
        private void            mSetBit(eObderen2972MfrConfigAllBit bit, ushort value) { if (value == 1) mDataValue.WordValue.EntireWord |= ((ushort)bit); else mDataValue.WordValue.EntireWord = (ushort)(mDataValue.WordValue.EntireWord & ~((ushort)bit)); }
        
        private IPmbusDevicePage                mDevicePage;
        private PmBusDataValue                  mDataValue;
    } 
}
