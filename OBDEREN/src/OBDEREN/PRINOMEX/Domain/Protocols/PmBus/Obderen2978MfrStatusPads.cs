/*
 * Wraps one 16-bit Mfr_Status_Pads reading for a part with four FAULTB pads. Create casts the raw
 * ushort into the eStatusPads value kept in mStatusPads, and each public property tests one flag
 * through mBitsSet. A cleared bit means a pad is low, so false from a property marks a low pad.
 * AnyFaults and AnyWarns OR those negations together, and ToString returns the FaultList summary
 * naming the low pads. The value never changes after Create.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{ 
    /// <summary>
    /// Same layout and helpers as the two-FAULTB class, except that bits 13 to 10 are four FAULTB
    /// drive bits and bits 3 to 0 are four FAULTB levels, with no reserved or CONTROL2/CONTROL3
    /// bits.
    /// </summary>
    public class Obderen2978MfrStatusPads
    {
        /// <summary>
        /// Raw register bits, written once by Create and only read after that.
        /// </summary>
        private eStatusPads mStatusPads;
        
        /// <summary>
        /// Private, so instances come only from Create, which sets mStatusPads.
        /// </summary>
        private Obderen2978MfrStatusPads() { }

        /// <summary>
        /// One single-bit flag per register bit, from bit 15 down to bit 0; each description gives
        /// the set-bit text first and the cleared-bit text second.
        /// </summary>
        [Flags]
        public enum eStatusPads : int
        {
            /// <summary>
            /// Bits 15 to 10 say whether this chip is pulling a pad low; a cleared bit means it is.
            /// </summary>
            [BooleanColorsWarnWhenLo]
            [BooleanDescriptions("0x1 (PWRGD pad is NOT being driven low by this chip)",
                                 "0x0 (PWRGD pad IS being driven low by this chip)")]
            PWRGDB_DRIVE = 1 << 15,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (ALERTB pad is NOT being driven low by this chip)",
                                 "0x0 (ALERTB pad IS being driven low by this chip)")]
            ALERTB_DRIVE = 1 << 14,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (FAULTB00 pad is NOT being driven low by this chip)",
                                 "0x0 (FAULTB00 pad IS being driven low by this chip)")]
            FAULTB00_DRIVE = 1 << 13,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (FAULTB01 pad is NOT being driven low by this chip)",
                                 "0x0 (FAULTB01 pad IS being driven low by this chip)")]
            FAULTB01_DRIVE = 1 << 12,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (FAULTB10 pad is NOT being driven low by this chip)",
                                 "0x0 (FAULTB10 pad IS being driven low by this chip)")]
            FAULTB10_DRIVE = 1 << 11,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (FAULTB11 pad is NOT being driven low by this chip)",
                                 "0x0 (FAULTB11 pad IS being driven low by this chip)")]
            FAULTB11_DRIVE = 1 << 10,

            /// <summary>
            /// Bits 9 to 6 are read by ASEL3 down to ASEL0, so ASEL3 tests bit 9 (ASEL1_1) and
            /// ASEL0 tests bit 6 (ASEL0_0).
            /// </summary>
            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("0x1",
                                 "0x0")]
            ASEL1_1 = 1 << 9,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("0x1",
                                 "0x0")]
            ASEL1_0 = 1 << 8,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("0x1",
                                 "0x0")]
            ASEL0_1 = 1 << 7,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("0x1",
                                 "0x0")]
            ASEL0_0 = 1 << 6,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("0x1 (Logic 1 detected on CONTROL1 pad)",
                                 "0x0 (Logic 0 detected on CONTROL1 pad)")]
            CONTROL1 = 1 << 5,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("0x1 (Logic 1 detected on CONTROL0 pad)",
                                 "0x0 (Logic 0 detected on CONTROL0 pad)")]
            CONTROL0 = 1 << 4,

            /// <summary>
            /// Bits 3 to 0 give the level seen on each FAULTB pad, apart from bits 13 to 10, which
            /// say whether this chip drives the same pads low.
            /// </summary>
            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (Logic 1 detected on FAULTB00 pad)",
                                 "0x0 (Logic 0 detected on FAULTB00 pad)")]
            FAULTB00 = 1 << 3,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (Logic 1 detected on FAULTB01 pad)",
                                 "0x0 (Logic 0 detected on FAULTB01 pad)")]
            FAULTB01 = 1 << 2,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (Logic 1 detected on FAULTB10 pad)",
                                 "0x0 (Logic 0 detected on FAULTB10 pad)")]
            FAULTB10 = 1 << 1,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (Logic 1 detected on FAULTB11 pad)",
                                 "0x0 (Logic 0 detected on FAULTB11 pad)")]
            FAULTB11 = 1 << 0,
        }


        //HELPER
        public bool PWRGDB_DG { get { return mBitsSet(eStatusPads.PWRGDB_DRIVE); } }
        /// <summary>
        /// Each property is true when its bit is 1, meaning the pad is not low; raw 0x4000 makes
        /// ALERT_DG true.
        /// </summary>
        public bool ALERT_DG { get { return mBitsSet(eStatusPads.ALERTB_DRIVE); } }

        public bool SET_FAULTB00_DG { get { return mBitsSet(eStatusPads.FAULTB00_DRIVE); } }
        public bool SET_FAULTB01_DG { get { return mBitsSet(eStatusPads.FAULTB01_DRIVE); } }
        public bool SET_FAULTB10_DG { get { return mBitsSet(eStatusPads.FAULTB10_DRIVE); } }
        public bool SET_FAULTB11_DG { get { return mBitsSet(eStatusPads.FAULTB11_DRIVE); } }

        /// <summary>
        /// Raw pin bits with no low-means-fault reading; they play no part in AnyFaults, AnyWarns
        /// or FaultList.
        /// </summary>
        public bool ASEL3 { get { return mBitsSet(eStatusPads.ASEL1_1); } }
        public bool ASEL2 { get { return mBitsSet(eStatusPads.ASEL1_0); } }
        public bool ASEL1 { get { return mBitsSet(eStatusPads.ASEL0_1); } }
        public bool ASEL0 { get { return mBitsSet(eStatusPads.ASEL0_0); } }

        public bool CONTROL1_PR { get { return mBitsSet(eStatusPads.CONTROL1); } }
        public bool CONTROL0_PR { get { return mBitsSet(eStatusPads.CONTROL0); } }
        public bool FAULTB00_PR { get { return mBitsSet(eStatusPads.FAULTB00); } }
        public bool FAULTB01_PR { get { return mBitsSet(eStatusPads.FAULTB01); } }
        public bool FAULTB10_PR { get { return mBitsSet(eStatusPads.FAULTB10); } }
        public bool FAULTB11_PR { get { return mBitsSet(eStatusPads.FAULTB11); } }

        /// <summary>
        /// True when any of bits 14 to 10 is 0, meaning this chip drives ALERTB or a FAULTB pad
        /// low; raw 0xFFFF gives false, and 0xF7FF (bit 11, FAULTB10_DRIVE, clear) gives true.
        /// </summary>
        public bool AnyFaults { get { return !ALERT_DG || !SET_FAULTB00_DG || !SET_FAULTB01_DG || !SET_FAULTB10_DG || !SET_FAULTB11_DG; } }
        /// <summary>
        /// True when any FAULTB level bit 3 to 0 is clear or PWRGD is driven low (bit 15 clear);
        /// raw 0xFFFE clears only FAULTB11, and that alone gives true.
        /// </summary>
        public bool AnyWarns { get { return !FAULTB00_PR || !FAULTB01_PR || !FAULTB10_PR || !FAULTB11_PR || !PWRGDB_DG; } }


        /// <summary>
        /// Builds the ToString text: the drive bits that are 0 under "Driven Low", then the level
        /// bits that are 0 under "Read Low", each group only when it has entries; raw 0xFFFF gives
        /// an empty string.
        /// </summary>
        private string FaultList
        {
            get
            {
                // sList1 takes the names of drive bits that read 0, and sListSP takes the names of
                // FAULTB level bits that read 0.
                var sList1 = new List<string>();
                var sListSP = new List<string>();

                //Add any 'answers'
                if (!PWRGDB_DG) { sList1.Add("PWRGDB_DG"); }
                if (!ALERT_DG) { sList1.Add("ALERT_DG"); }

                if (!SET_FAULTB00_DG) { sList1.Add("SET_FAULTB00_DG"); }
                if (!SET_FAULTB01_DG) { sList1.Add("SET_FAULTB01_DG"); }
                if (!SET_FAULTB10_DG) { sList1.Add("SET_FAULTB10_DG"); }
                if (!SET_FAULTB11_DG) { sList1.Add("SET_FAULTB11_DG"); }

                //Add any Signal levels
                if (!FAULTB00_PR) { sListSP.Add("SET_FAULTB00_DG"); }
                if (!FAULTB01_PR) { sListSP.Add("SET_FAULTB01_DG"); }
                if (!FAULTB10_PR) { sListSP.Add("SET_FAULTB10_DG"); }
                if (!FAULTB11_PR) { sListSP.Add("SET_FAULTB11_DG"); }

                // Example: raw 0xFBFF clears only bit 10, so SET_FAULTB11_DG alone is false and
                // the result is "Driven Low: (SET_FAULTB11_DG)".
                var sb = new StringBuilder();
                if (sList1.Count > 0) { sb.AppendFormat("Driven Low: ({0})", string.Join(", ", sList1.ToArray())); }
                if (sListSP.Count > 0) { sb.AppendFormat("Read Low: ({0})", string.Join(", ", sListSP.ToArray())); }

                return sb.ToString();
            }
        }





        /// <summary>
        /// Casts the raw word into the flags type without checks; since the input is a ushort, only
        /// bits 15 to 0 can be set.
        /// </summary>
        public static Obderen2978MfrStatusPads Create(ushort b)
        {
            return new Obderen2978MfrStatusPads { mStatusPads = (eStatusPads)b };
        }
        /// <summary>
        /// Returns the FaultList summary, which is an empty string when no pad is low.
        /// </summary>
        public override string ToString()
        {
            return FaultList;
        }

        /// <summary>
        /// True only if every bit of mask is set in mStatusPads; mask 0x0001 against raw 0xFFFE
        /// gives 0, which does not equal 1, so false.
        /// </summary>
        private bool mBitsSet(eStatusPads mask)
        {
            return (mStatusPads & mask) == mask; //decode the current Mfr_Status_Pads if all the 'mask' bits are set
        }
    }
}
