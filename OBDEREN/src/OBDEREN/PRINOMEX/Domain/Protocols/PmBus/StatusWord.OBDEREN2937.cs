/*
 * Wraps one 16-bit status word read from a device and shows each limit bit as a read-only boolean
 * in a property grid. Create casts the raw ushort straight into the flags enum and stores it. Each
 * per-bit property then tests its own mask against that stored value through mBitsSet. Summary
 * properties hidden from the grid give the raw word and a nonzero test, and ToString prints the
 * enum's flag names. Nothing in the class changes the value after Create, so each instance is a
 * fixed snapshot of one read.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The only state is _dataValue, so a newer reading needs a new call to Create rather than an
    /// update to an existing instance.
    /// </summary>
    public class StatusWordObderen2937
    {
        /// <summary> The STATUS_WORD protocol combination of historical faults and warnings.
        ///  </summary>
        [Flags]
        public enum eObderen2937StatusWord
        {
            /// <summary>  8, 7, and 6 v REF 1/V6 </summary>
            [BooleanColorsBadWhenHi]
            v6_hi_limit = 1 << 12,                                // A hi limit violation was encountered

            /// <summary> 8, 7, and 6 v REF 1/V6 </summary>
            [BooleanColorsBadWhenHi]
            v6_lo_limit = 1 << 11,                                // A low limit vioation was encountered

            /// <summary> 8, 7, and 6 v REF 2/V5 </summary>
            [BooleanColorsBadWhenHi]
            v5_hi_limit = 1 << 10,                                // A hi limit violation was encountered

            /// <summary> 8, 7, and 6 v REF 2/V5 </summary>
            [BooleanColorsBadWhenHi]
            v5_lo_limit = 1 << 9,                                 // A low limit vioation was encountered

            /// <summary> 8, 7, and 6 v REF 3/V4 </summary>
            [BooleanColorsBadWhenHi]
            v4_hi_limit = 1 << 8,                                // A hi limit violation was encountered

            /// <summary> 8, 7, and 6 v REF 3/V4 </summary>
            [BooleanColorsBadWhenHi]
            v4_lo_limit = 1 << 7,                                 // A low limit vioation was encountered

            /// <summary> 8, 7, and 6 v REF 4/V3 </summary>
            [BooleanColorsBadWhenHi]
            v3_hi_limit = 1 << 6,                                // A hi limit violation was encountered

            /// <summary> 8, 7, and 6 v REF 4/V3 </summary>
            [BooleanColorsBadWhenHi]
            v3_lo_limit = 1 << 5,                                 // A low limit vioation was encountered

            /// <summary> 8, 7, and 6 v REF 5/V2 </summary>
            [BooleanColorsBadWhenHi]
            v2_hi_limit = 1 << 4,                                // A hi limit violation was encountered

            /// <summary> 8, 7, and 6 v REF 5/V2 </summary>
            [BooleanColorsBadWhenHi]
            v2_lo_limit = 1 << 3,                                 // A low limit vioation was encountered

            /// <summary> 8, 7, and 6 v REF 6/V1 </summary>
            [BooleanColorsBadWhenHi]
            v1_hi_limit = 1 << 2,                                // A hi limit violation was encountered

            /// <summary> 8, 7, and 6 v REF 6/V1 </summary>
            [BooleanColorsBadWhenHi]
            v1_lo_limit = 1 << 1,                                 // A low limit vioation was encountered


            /// <summary>
            /// Bit 0 ends the layout. Bits 12 down to 1 hold one hi/lo pair per channel: V6 is at
            /// the top (hi 0x1000, lo 0x0800) and V1 at the bottom (hi 0x0004, lo 0x0002). Bits 13
            /// to 15 have no member. The watchdog bit has no property of its own below, so it shows
            /// only through AnyFaults, WordValue and ToString.
            /// </summary>
            [BooleanColorsBadWhenHi]
            watchdog_fault = 1 << 0,                              // A watchdog timeout occured
        };

        /// <summary>
        /// Holds the raw word as the enum type. It can carry bits with no enum member, such as
        /// 0x8000, because Create casts without checking.
        /// </summary>
        eObderen2937StatusWord _dataValue;

        /// <summary>
        /// Private, so Create is the only way to build an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private StatusWordObderen2937()
        {
        }

        /// <summary>
        /// Browsable(false) keeps this summary row out of the property grid, so only the per-bit
        /// rows appear there. Code can still read it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]

        public bool AnyFaults
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // True when any of the 16 bits is set, including bits 13 to 15 that have no
                // member. For example, 0x0001 (watchdog alone) gives true and 0x0000 gives false.
                return (((ushort)_dataValue) & 0xFFFF) != 0;
            }
        }
        /// <summary>
        /// Hidden from the grid in the same way as AnyFaults.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AnyWarns
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public ushort WordValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the stored word unchanged, undefined bits included, so
                // Create(x).WordValue equals x for any ushort x.
                return ((ushort)_dataValue);
            }
        }
        /// <summary>
        /// The two strings label the set (0x1) and clear (0x0) states of the bit in the grid. The
        /// SortedProperty numbers 1 to 12 order the rows from V6 hi down to V1 lo, which follows
        /// the bit order from high to low.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(1)]
        public bool v6_hi_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With the word 0x1800, both v6_hi_limit and v6_lo_limit read true, since 0x1800 &
                // 0x1000 = 0x1000 and 0x1800 & 0x0800 = 0x0800.
                return mBitsSet(eObderen2937StatusWord.v6_hi_limit);
            }
        }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) low limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(2)]
        public bool v6_lo_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v6_lo_limit);
            }
        }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(3)]
        public bool v5_hi_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v5_hi_limit);
            }
        }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) low limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(4)]
        public bool v5_lo_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v5_lo_limit);
            }
        }


        /// <summary>
        /// The same pattern repeats for V4 through V1; each getter differs from the others only in
        /// its mask and its sort number.
        /// </summary>
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(5)]
        public bool v4_hi_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v4_hi_limit);
            }
        }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) low limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(6)]
        public bool v4_lo_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v4_lo_limit);
            }
        }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(7)]
        public bool v3_hi_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v3_hi_limit);
            }
        }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) low limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(8)]
        public bool v3_lo_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v3_lo_limit);
            }
        }


        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(9)]
        public bool v2_hi_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v2_hi_limit);
            }
        }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) low limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(10)]
        public bool v2_lo_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v2_lo_limit);
            }
        }


        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(11)]
        public bool v1_hi_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v1_hi_limit);
            }
        }

        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) low limit violation", "(0x0) no violation" })]
        [VisualHint.SmartPropertyGrid.SortedProperty(12)]
        public bool v1_lo_limit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return mBitsSet(eObderen2937StatusWord.v1_lo_limit);
            }
        }

        /// <summary>
        /// Accepts any ushort value, 0xFFFF included; no bit is rejected or cleared on the way in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StatusWordObderen2937 Create(UInt16 b)
        {
            // The object initializer assigns the field after the empty constructor has run, which
            // is the only place _dataValue is written.
            return new StatusWordObderen2937() { _dataValue = (eObderen2937StatusWord)b };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // A [Flags] enum formats as its member names joined by commas, so 0x1001 gives
            // "v6_hi_limit, watchdog_fault". No member has the value zero, so 0x0000 prints "0". A
            // word with any of bits 13 to 15 set prints as a plain number, because those bits have
            // no names.
            return string.Format("{0}", _dataValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool mBitsSet(eObderen2937StatusWord mask)
        {
            // Requires every bit in the mask to be set, not just one of them. Each caller passes a
            // single-bit mask, so here it reduces to a test of that one bit. A combined mask such
            // as v6_hi_limit | v6_lo_limit would return true only when both bits are set.
            return ((_dataValue & mask) == mask);
        }
    }
}
