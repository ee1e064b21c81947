/*
 * Wraps a 16-bit status word as a flags enum, exposing twelve hi and lo voltage fault bits (bits
 * 12 down to 1) as read-only booleans for a property grid. AnyFaults ORs all twelve masks, so a
 * word like 0x8001, with only unnamed bits set, reports no fault. Instances come only from Create,
 * which keeps every bit of the word, and WordValue returns it unchanged. Two further flag enums
 * give latched and stored names to the same twelve positions, so words from those registers can be
 * masked against this one.
 */
using System;
using VisualHint.SmartPropertyGrid;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// STATUS_WORD: 78h
    /// </summary>
    public class StatusWordObderen2933
    {
        /// <summary>
        /// Holds the whole 16-bit word cast to the flags enum, including bit 0 and bits 13 to 15,
        /// which have no named member.
        /// </summary>
        private eObderen2933StatusWord _dataValue;

        //================================================
        // CTOR, factory
        //================================================
        private StatusWordObderen2933() { }

        /// <summary>
        /// Combined non-'other' bits. Watchdog and GPIO faults are not managed by status word.
        /// Because it is not an 'other' status, so don't need to detect manager changing them.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AnyFaults => (_dataValue & (
              eObderen2933StatusWord.V6_HI_FAULT
            | eObderen2933StatusWord.V6_LO_FAULT
            | eObderen2933StatusWord.V5_HI_FAULT
            | eObderen2933StatusWord.V5_LO_FAULT
            | eObderen2933StatusWord.V4_HI_FAULT
            | eObderen2933StatusWord.V4_LO_FAULT
            | eObderen2933StatusWord.V3_HI_FAULT
            | eObderen2933StatusWord.V3_LO_FAULT
            | eObderen2933StatusWord.V2_HI_FAULT
            | eObderen2933StatusWord.V2_LO_FAULT
            | eObderen2933StatusWord.V1_HI_FAULT
            | eObderen2933StatusWord.V1_LO_FAULT)) 
            != 0;

        /// <summary>
        /// A constant false. This word defines no warning bits, so only AnyFaults can report a
        /// problem from it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool AnyWarns => false;

        /// <summary>
        /// Returns the raw word with every bit, named or not, exactly as passed to Create.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ushort WordValue => (ushort)_dataValue;

        /// <summary>
        /// SortedProperty numbers run from bit 12 down to bit 1, so the grid lists V6 hi first and
        /// V1 lo last, the same order as the bits in the word.
        /// </summary>
        [SortedProperty(1)]
        [PropertyValueDisplayedAs("(0x1) hi fault", "(0x1) no fault")]
        public bool V6_HI_FAULT => mBitsSet(eObderen2933StatusWord.V6_HI_FAULT);
        
        [PropertyValueDisplayedAs("(0x1) lo fault", "(0x1) no fault")]
        [SortedProperty(2)]
        public bool V6_LO_FAULT => mBitsSet(eObderen2933StatusWord.V6_LO_FAULT);

        [PropertyValueDisplayedAs("(0x1) hi fault", "(0x1) no fault")]
        [SortedProperty(3)]
        public bool V5_HI_FAULT => mBitsSet(eObderen2933StatusWord.V5_HI_FAULT);

        [PropertyValueDisplayedAs("(0x1) lo fault", "(0x1) no fault")]
        [SortedProperty(4)]
        public bool V5_LO_FAULT => mBitsSet(eObderen2933StatusWord.V5_LO_FAULT);

        [PropertyValueDisplayedAs("(0x1) hi fault", "(0x1) no fault")]
        [SortedProperty(5)]
        public bool V4_HI_FAULT => mBitsSet(eObderen2933StatusWord.V4_HI_FAULT);

        [PropertyValueDisplayedAs("(0x1) lo fault", "(0x1) no fault")]
        [SortedProperty(6)]
        public bool V4_LO_FAULT => mBitsSet(eObderen2933StatusWord.V4_LO_FAULT);

        [PropertyValueDisplayedAs("(0x1) hi fault", "(0x1) no fault")]
        [SortedProperty(7)]
        public bool V3_HI_FAULT => mBitsSet(eObderen2933StatusWord.V3_HI_FAULT);

        [PropertyValueDisplayedAs("(0x1) lo fault", "(0x1) no fault")]
        [SortedProperty(8)]
        public bool V3_LO_FAULT => mBitsSet(eObderen2933StatusWord.V3_LO_FAULT);

        [PropertyValueDisplayedAs("(0x1) hi fault", "(0x1) no fault")]
        [SortedProperty(9)]
        public bool V2_HI_FAULT => mBitsSet(eObderen2933StatusWord.V2_HI_FAULT);

        [PropertyValueDisplayedAs("(0x1) lo fault", "(0x1) no fault")]
        [SortedProperty(10)]
        public bool V2_LO_FAULT => mBitsSet(eObderen2933StatusWord.V2_LO_FAULT);

        [PropertyValueDisplayedAs("(0x1) hi fault", "(0x1) no fault")]
        [SortedProperty(11)]
        public bool V1_HI_FAULT => mBitsSet(eObderen2933StatusWord.V1_HI_FAULT);

        [PropertyValueDisplayedAs("(0x1) lo fault", "(0x1) no fault")]
        [SortedProperty(12)]
        public bool V1_LO_FAULT => mBitsSet(eObderen2933StatusWord.V1_LO_FAULT);


        //================================================
        // Types, methods
        //================================================
        [Flags]
        public enum eObderen2933StatusWord : int
        {
            // Following bits are “sticky” and are the only bits that follow PMBus status word definition:
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V6_HI_FAULT = 1 << 12,
            /// <summary>
            /// Each voltage takes two adjacent bits, hi above lo, from V6 at bits 12 and 11 down to
            /// V1 at bits 2 and 1.
            /// </summary>
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V6_LO_FAULT = 1 << 11,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V5_HI_FAULT = 1 << 10,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V5_LO_FAULT = 1 << 09,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V4_HI_FAULT = 1 << 8,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V4_LO_FAULT = 1 << 7,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V3_HI_FAULT = 1 << 6,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V3_LO_FAULT = 1 << 5,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V2_HI_FAULT = 1 << 4,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V2_LO_FAULT = 1 << 3,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V1_HI_FAULT = 1 << 2,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V1_LO_FAULT = 1 << 1,
        }

        /// <summary>
        /// Same bit positions as eObderen2933StatusWord, so a history word can be compared or
        /// masked bit for bit against a status word.
        /// </summary>
        [Flags]
        public enum eObderen2933HistoryWord : int
        {
            // The sticky status word bits are backed up to this register memory but without PMBus status bit definitions:
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V6_HI_LATCHED_FAULT = 1 << 12,
            /// <summary>
            /// For example, V3_LO_LATCHED_FAULT and V3_LO_FAULT are both 1 &lt;&lt; 5, which is 32.
            /// </summary>
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V6_LO_LATCHED_FAULT = 1 << 11,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V5_HI_LATCHED_FAULT = 1 << 10,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V5_LO_LATCHED_FAULT = 1 << 09,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V4_HI_LATCHED_FAULT = 1 << 8,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V4_LO_LATCHED_FAULT = 1 << 7,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V3_HI_LATCHED_FAULT = 1 << 6,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V3_LO_LATCHED_FAULT = 1 << 5,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V2_HI_LATCHED_FAULT = 1 << 4,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V2_LO_LATCHED_FAULT = 1 << 3,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V1_HI_LATCHED_FAULT = 1 << 2,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V1_LO_LATCHED_FAULT = 1 << 1,
       }


        /// <summary>
        /// Shares the status word's bit positions, so a backup word passed to Create as a ushort
        /// reads its stored faults through the same properties. For example, 0x0010 is
        /// V2_HI_STORED_FAULT here and V2_HI_FAULT there.
        /// </summary>
        [Flags]
        public enum eObderen2933BackupWord : int
        {
            // The sticky status word bits are backed up to this register memory but without PMBus status bit definitions:
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V6_HI_STORED_FAULT = 1 << 12,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V6_LO_STORED_FAULT = 1 << 11,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V5_HI_STORED_FAULT = 1 << 10,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V5_LO_STORED_FAULT = 1 << 09,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V4_HI_STORED_FAULT = 1 << 8,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V4_LO_STORED_FAULT = 1 << 7,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V3_HI_STORED_FAULT = 1 << 6,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V3_LO_STORED_FAULT = 1 << 5,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V2_HI_STORED_FAULT = 1 << 4,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V2_LO_STORED_FAULT = 1 << 3,

            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V1_HI_STORED_FAULT = 1 << 2,
            [PRINOMEX.PropertyStuff.BooleanColorsBadWhenHi]
            V1_LO_STORED_FAULT = 1 << 1,
        }

        /// <summary>
        /// No bits are masked. For example, 0x0003 keeps bit 0 in WordValue, while only V1_LO_FAULT
        /// reads true and AnyFaults is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static StatusWordObderen2933 Create(ushort b)
        {
            return new StatusWordObderen2933
            {
                _dataValue = (eObderen2933StatusWord)b
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Formats through the flags enum, which lists member names only when every set bit has
            // a name. So 0x0006 shows V1_HI_FAULT and V1_LO_FAULT, but 0x0001 or 0 shows as a
            // plain number, since neither bit 0 nor zero has a member.
            var sIntro = string.Format("obderen2933 fields: {0}", _dataValue);
            return sIntro;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool mBitsSet(eObderen2933StatusWord mask)
        {
            // Each caller passes a single flag, so this is true exactly when that one bit is set.
            return (_dataValue & mask) == mask;
        }
    }
}
