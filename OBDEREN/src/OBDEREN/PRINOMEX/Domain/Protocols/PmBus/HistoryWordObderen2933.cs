/*
 * Wraps a raw 16-bit history word read over PMBus so a property grid can show its latched high and
 * low fault flags for rails V1 to V6. The only way to build one is the static Create factory,
 * which stores the word as the history-word flag enum. Each flag property tests its own mask
 * against that stored value through mBitsSet. The summary properties are hidden from the grid.
 */
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class HistoryWordObderen2933
    {
        /// <summary>
        /// Set only in Create and never changed afterwards, so every property reads the same
        /// snapshot of the word.
        /// </summary>
        private StatusWordObderen2933.eObderen2933HistoryWord _dataValue;
        
        /// <summary>
        /// Private so that instances come only from Create.
        /// </summary>
        private HistoryWordObderen2933()
        {
        }

        /// <summary>
        /// The mask 0x1FFE covers bits 1 to 12, so bit 0 and bits 13 to 15 never count; for example
        /// 0x0001 gives false and 0x0002 gives true.
        /// </summary>
        [Browsable(false)]
        public bool AnyFaults => ((ushort)_dataValue & 0x1FFE) != 0;

        /// <summary>
        /// Fixed at false, since this word carries no warning bits here.
        /// </summary>
        [Browsable(false)]
        public bool AnyWarns => false;

        [Browsable(false)]
        public ushort WordValue => (ushort)_dataValue;

        [SortedProperty(1), PropertyValueDisplayedAs(new string[] { "(0x1) hi latched fault", "(0x1) no fault" })]
        public bool V6_HI_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V6_HI_LATCHED_FAULT);

        [SortedProperty(2), PropertyValueDisplayedAs(new string[] { "(0x1) lo latched fault", "(0x1) no fault" })]
        public bool V6_LO_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V6_LO_LATCHED_FAULT);

        [SortedProperty(3), PropertyValueDisplayedAs(new string[] { "(0x1) hi latched fault", "(0x1) no fault" })]
        public bool V5_HI_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V5_HI_LATCHED_FAULT);

        [SortedProperty(4), PropertyValueDisplayedAs(new string[] { "(0x1) lo latched fault", "(0x1) no fault" })]
        public bool V5_LO_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V5_LO_LATCHED_FAULT);

        [SortedProperty(5), PropertyValueDisplayedAs(new string[] { "(0x1) hi latched fault", "(0x1) no fault" })]
        public bool V4_HI_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V4_HI_LATCHED_FAULT);

        [SortedProperty(6), PropertyValueDisplayedAs(new string[] { "(0x1) lo latched fault", "(0x1) no fault" })]
        public bool V4_LO_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V4_LO_LATCHED_FAULT);

        [SortedProperty(7), PropertyValueDisplayedAs(new string[] { "(0x1) hi latched fault", "(0x1) no fault" })]
        public bool V3_HI_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V3_HI_LATCHED_FAULT);

        [SortedProperty(8), PropertyValueDisplayedAs(new string[] { "(0x1) lo latched fault", "(0x1) no fault" })]
        public bool V3_LO_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V3_LO_LATCHED_FAULT);

        [SortedProperty(9), PropertyValueDisplayedAs(new string[] { "(0x1) hi latched fault", "(0x1) no fault" })]
        public bool V2_HI_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V2_HI_LATCHED_FAULT);

        [SortedProperty(10), PropertyValueDisplayedAs(new string[] { "(0x1) lo latched fault", "(0x1) no fault" })]
        public bool V2_LO_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V2_LO_LATCHED_FAULT);

        [SortedProperty(11), PropertyValueDisplayedAs(new string[] { "(0x1) hi latched fault", "(0x1) no fault" })]
        public bool V1_HI_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V1_HI_LATCHED_FAULT);

        [SortedProperty(12), PropertyValueDisplayedAs(new string[] { "(0x1) lo latched fault", "(0x1) no fault" })]
        public bool V1_LO_LATCHED_FAULT => mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord.V1_LO_LATCHED_FAULT);

        /// <summary>
        /// Casts the value without checking it, so any ushort is accepted and bits with no named
        /// flag are kept in WordValue and ToString.
        /// </summary>
        public static HistoryWordObderen2933 Create(ushort b)
        {
            return new HistoryWordObderen2933 {_dataValue = (StatusWordObderen2933.eObderen2933HistoryWord) b};
        }

        public override string ToString()
        {
            // Four lowercase hex digits with zero padding, so 10 shows as "0x000a".
            return string.Format("0x{0:x4}", (ushort)_dataValue);
        }

        /// <summary>
        /// True only when every bit of the mask is set, so a multi-bit mask fails if any one bit is
        /// clear; a zero mask always gives true.
        /// </summary>
        private bool mBitsSet(StatusWordObderen2933.eObderen2933HistoryWord mask)
        {
            return (_dataValue & mask) == mask;
        }
    }

}
