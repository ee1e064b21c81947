/*
 * Wraps one 16-bit Mfr_Status_Pads reading and answers questions about its pad bits. Create casts
 * the raw ushort into the eStatusPads value held in mStatusPads, and every public property then
 * tests one flag through mBitsSet. By the enum's own descriptions a cleared bit means a pad is
 * low, so a property returning false marks a low pad. AnyFaults and AnyWarns combine those
 * negations, and ToString lists the low pads by name through FaultList. An instance never changes
 * after Create.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{ 
    public class Obderen2974MfrStatusPads 
    {
        /// <summary>
        /// Raw register bits, set once by Create and only read after that; bits 10 and 11 are
        /// carried but no property reads them.
        /// </summary>
        private eStatusPads mStatusPads;
        
        /// <summary>
        /// Private so that Create, which fills mStatusPads, is the only way to get an instance;
        /// NoInlining stops the JIT from inlining the method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Obderen2974MfrStatusPads() { }

        /// <summary>
        /// One flag per bit of the 16-bit register, highest bit first, each a one-bit mask so that
        /// mBitsSet tests exactly one bit. Each description gives the text for a set bit first and
        /// the text for a cleared bit second.
        /// </summary>
        [Flags]
        public enum eStatusPads : int
        {
            /// <summary>
            /// Bits 15 to 12 say whether this chip itself is pulling a pad low; a cleared bit means
            /// it is.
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
            [BooleanDescriptions("0x1 (FAULTB0 pad is NOT being driven low by this chip)",
                                 "0x0 (FAULTB0 pad IS being driven low by this chip)")]
            FAULTB0_DRIVE = 1 << 13,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (FAULTB1 pad is NOT being driven low by this chip)",
                                 "0x0 (FAULTB1 pad IS being driven low by this chip)")]
            FAULTB1_DRIVE = 1 << 12,

            /// <summary>
            /// Bits 11 and 10 are reserved: they carry descriptions for display, but no helper
            /// property reads them.
            /// </summary>
            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (Reserved)",
                                 "0x0 (Reserved)")]
            RESERVED_11 = 1 << 11,

            [BooleanColorsInertBit]
            [BooleanDescriptions("0x1 (Reserved)",
                                 "0x0 (Reserved)")]
            RESERVED_10 = 1 << 10,

            /// <summary>
            /// Bits 9 to 6 are read by ASEL3 down to ASEL0 in that order, so ASEL3 tests bit 9
            /// (ASEL1_1) and ASEL0 tests bit 6 (ASEL0_0).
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
            /// Bits 3 and 2 give the level seen on the FAULTB pads, apart from bits 13 and 12,
            /// which say whether this chip drives those pads low.
            /// </summary>
            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (Logic 1 detected on FAULTB0 pad)",
                                 "0x0 (Logic 0 detected on FAULTB0 pad)")]
            FAULTB0 = 1 << 3,

            [BooleanColorsBadWhenLo]
            [BooleanDescriptions("0x1 (Logic 1 detected on FAULTB1 pad)",
                                 "0x0 (Logic 0 detected on FAULTB1 pad)")]
            FAULTB1 = 1 << 2,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("0x1 (Logic 1 detected on CONTROL2 pad)",
                                 "0x0 (Logic 0 detected on CONTROL2 pad)")]
            CONTROL2 = 1 << 1,

            [BooleanColorsSignalPadBit]
            [BooleanDescriptions("0x1 (Logic 1 detected on CONTROL3 pad)",
                                 "0x0 (Logic 0 detected on CONTROL3 pad)")]
            CONTROL3 = 1 << 0,
        }


        //HELPER
        public bool PWRGDB_DG { get { return mBitsSet(eStatusPads.PWRGDB_DRIVE); } }
        /// <summary>
        /// Each property is true when its bit is 1, which for these pads means not low; for
        /// example, raw 0x4000 makes ALERT_DG true.
        /// </summary>
        public bool ALERT_DG { get { return mBitsSet(eStatusPads.ALERTB_DRIVE); } }

        public bool SET_FAULTB0_DG { get { return mBitsSet(eStatusPads.FAULTB0_DRIVE); } }
        public bool SET_FAULTB1_DG { get { return mBitsSet(eStatusPads.FAULTB1_DRIVE); } }

        /// <summary>
        /// These return raw pin bits with no low-means-fault reading, and AnyFaults, AnyWarns and
        /// FaultList never use them.
        /// </summary>
        public bool ASEL3 { get { return mBitsSet(eStatusPads.ASEL1_1); } }
        public bool ASEL2 { get { return mBitsSet(eStatusPads.ASEL1_0); } }
        public bool ASEL1 { get { return mBitsSet(eStatusPads.ASEL0_1); } }
        public bool ASEL0 { get { return mBitsSet(eStatusPads.ASEL0_0); } }

        public bool CONTROL1_PR { get { return mBitsSet(eStatusPads.CONTROL1); } }
        public bool CONTROL0_PR { get { return mBitsSet(eStatusPads.CONTROL0); } }
        public bool FAULTB0_PR { get { return mBitsSet(eStatusPads.FAULTB0); } }
        public bool FAULTB1_PR { get { return mBitsSet(eStatusPads.FAULTB1); } }
        public bool CONTROL2_PR { get { return mBitsSet(eStatusPads.CONTROL2); } }
        public bool CONTROL3_PR { get { return mBitsSet(eStatusPads.CONTROL3); } }

        /// <summary>
        /// True when this chip drives ALERTB or either FAULTB pad low, that is, when any of bits
        /// 14, 13 or 12 is 0; raw 0xFFFF gives false, and 0xBFFF (bit 14 clear) gives true.
        /// </summary>
        public bool AnyFaults { get { return !ALERT_DG || !SET_FAULTB0_DG || !SET_FAULTB1_DG; } }
        /// <summary>
        /// True when either FAULTB pad reads low (bit 3 or bit 2 clear) or the chip drives PWRGD
        /// low (bit 15 clear); raw 0x7FFF gives true through PWRGDB_DG alone.
        /// </summary>
        public bool AnyWarns { get { return !FAULTB0_PR || !FAULTB1_PR || !PWRGDB_DG; } }


        /// <summary>
        /// Builds the ToString text: first the pads this chip drives low, then the pads read low,
        /// each group added only if it has entries; an all-ones reading gives an empty string.
        /// </summary>
        private string FaultList
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // sList1 collects the drive bits that are 0, and sListSP collects the FAULTB
                // levels that read 0.
                var sList1 = new List<string>();
                var sListSP = new List<string>();

                //Add any 'answers'
                if (!PWRGDB_DG) { sList1.Add("PWRGDB_DG"); }
                if (!ALERT_DG) { sList1.Add("ALERT_DG"); }

                if (!SET_FAULTB0_DG) { sList1.Add("SET_FAULTB0_DG"); }
                if (!SET_FAULTB1_DG) { sList1.Add("SET_FAULTB1_DG"); }

                //Add any Signal levels
                if (!FAULTB0_PR) { sListSP.Add("SET_FAULTB0_DG"); }
                if (!FAULTB1_PR) { sListSP.Add("SET_FAULTB1_DG"); }

                // Example: raw 0xBFFF leaves only ALERT_DG false, so the result is "Driven Low:
                // (ALERT_DG)" with no Read Low part.
                var sb = new StringBuilder();
                if (sList1.Count > 0) { sb.AppendFormat("Driven Low: ({0})", string.Join(", ", sList1.ToArray())); }
                if (sListSP.Count > 0) { sb.AppendFormat("Read Low: ({0})", string.Join(", ", sListSP.ToArray())); }

                return sb.ToString();
            }
        }





        /// <summary>
        /// Casts the raw word straight into the flags type without checks, so all 65536 values are
        /// accepted, reserved bits included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Obderen2974MfrStatusPads Create(ushort b)
        {
            return new Obderen2974MfrStatusPads { mStatusPads = (eStatusPads)b };
        }
        /// <summary>
        /// Returns the FaultList summary, so an instance with no low pads prints as an empty
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return FaultList;
        }

        /// <summary>
        /// True only if every bit of mask is set in mStatusPads; for example, mask 0x8000 against
        /// raw 0xC000 gives 0xC000 &amp; 0x8000 = 0x8000, so true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool mBitsSet(eStatusPads mask)
        {
            return (mStatusPads & mask) == mask; //decode the current Mfr_Status_Pads if all the 'mask' bits are set
        }
    }
}
