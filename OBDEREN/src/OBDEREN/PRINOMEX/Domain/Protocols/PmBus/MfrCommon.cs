/*
 * Holds one MFR_COMMON status byte as a flags value and exposes selected bits as booleans and
 * fault summaries. Instances come only from Create, which casts the raw byte into the enum. The
 * attributes on each enum member give the display text and colour rule for that bit being 1 or 0.
 * Only SHARE_CLK_LOW feeds the warning and channel-fault outputs.
 */
using System;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class MfrCommon
    {
        /// <summary>
        /// Each member is one bit of the byte, so a set of bits prints as comma-joined names, and a
        /// zero byte prints as None.
        /// </summary>
        [Flags]
        public enum eMfrCommon
        {
            [BooleanDescriptions("0x1 (This chip is NOT driving ALERTB)", "0x0 (This chip IS driving ALERTB or does not support this bit)")]
            [BooleanColorsBadWhenLo]
            CHIP_NOT_DRIVING_ALERT   =0b_1000_0000,
            [BooleanDescriptions("0x1 (This chip is NOT busy)", "0x0 (This chip IS busy)")]
            [BooleanColorsWarnWhenLo]
            CHIP_NOT_BUSY            =0b_0100_0000,
            [BooleanDescriptions("0x1 (NO Pending Calculations or not supported)", "0x0 (Pending Calculations)")]
            [BooleanColorsInertBit]
            NO_PENDING_CALCULATIONS  =0b_0010_0000,
            [BooleanDescriptions("0x1 (RESERVED)", "0x0 (RESERVED)")]
            [BooleanColorsInertBit]
            RESERVED4                =0b_0001_0000,
            [BooleanDescriptions("(1'b 1) EEPROM is detected or bit not supported", "(1'b 0) No EEPROM detected")]
            [BooleanColorsInertBit]
            EE_PRES                  =0b_0000_1000,
            [BooleanDescriptions("0x1 (RESERVED)", "0x0 (RESERVED)")]
            [BooleanColorsInertBit]
            RESERVED2                =0b_0000_0100,
            [BooleanDescriptions("0x1 (SHARE_CLK is Low)", "0x0 (SHARE_CLK is Running)")]
            [BooleanColorsWarnWhenHi]
            SHARE_CLK_LOW            =0b_0000_0010,
            [BooleanDescriptions("0x1 (WP pin is HI -- Hardware Write Protected)", "0x0 (WP pin is LO)")]
            WP_PIN                   =0b_0000_0001,
            None                     =0,
        }

        /// <summary>
        /// A private constructor means instances can only be built through Create.
        /// </summary>
        private MfrCommon() { }
        private eMfrCommon mMfrCommon;
        public bool chip_not_driving_alert { get { return mBitsSet(eMfrCommon.CHIP_NOT_DRIVING_ALERT); } }
        public bool share_clk_low { get { return mBitsSet(eMfrCommon.SHARE_CLK_LOW); } }
        /// <summary>
        /// The setter clears or sets only WP_PIN and leaves the other seven bits unchanged.
        /// </summary>
        public bool wp_pin { get { return mBitsSet(eMfrCommon.WP_PIN); } set { if (value) { mSetBit(eMfrCommon.WP_PIN); } else { mMfrCommon &= ~eMfrCommon.WP_PIN; } } }

        public bool AnyFaults { get { return false; } } // the only bit defined to report is a warning
        public bool AnyWarns { get { return share_clk_low; } }

        /// <summary>
        /// All eight bit positions have members, so any byte maps to defined flags; for example,
        /// 0xC2 sets CHIP_NOT_DRIVING_ALERT, CHIP_NOT_BUSY and SHARE_CLK_LOW.
        /// </summary>
        public static MfrCommon Create(byte b) { return new MfrCommon { mMfrCommon = (eMfrCommon)b }; }

        public eChannelFaults GetChannelFaults()
        {
            // This stays None when SHARE_CLK_LOW is clear.
            eChannelFaults result = eChannelFaults.None;
            if (share_clk_low) { result |= eChannelFaults.SHARE_CLK_LOW; }
            return result;
        }

        /// <summary>
        /// For example, 0xC2 renders as "0xc2:" followed by the names of its three set flags.
        /// </summary>
        public override string ToString() { return $"0x{(uint)mMfrCommon:x2}:{mMfrCommon}"; }

        /// <summary>
        /// This is true only when every bit of the mask is set, so a single-bit mask acts as a
        /// plain bit test.
        /// </summary>
        private bool mBitsSet(eMfrCommon mask) { return (mMfrCommon & mask) == mask; }
        private void mSetBit(eMfrCommon bitToSet) { mMfrCommon |= bitToSet; }
        private bool mAnyBitsSet(eMfrCommon bitsToCheck) { return (mMfrCommon & bitsToCheck) != 0; }
    }
}
