/*
 * Wraps one raw 16-bit register value as a flags enum, so that each stored fault bit can be read
 * as its own boolean property in a property grid. The only way to build an instance is the static
 * Create method, which stores the value once; after that, every accessor derives its result from
 * that single field. The AnyFaults, AnyWarns and WordValue summaries are marked Browsable(false)
 * and so are kept apart from the twelve per-bit properties.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Class for representing 16-bit values from the OBDEREN2933 SMBALERT register
    /// It is similar to other digitizers' representations of the STATUS_WORD.
    /// </summary>
    public class BackupWordObderen2933
    {
        #region private data

        // data
        private eObderen2933BackupWord _dataValue;

        #endregion

        /// <summary>
        /// The bit definitions in BackupWord register
        /// </summary>
        [Flags]
        public enum eObderen2933BackupWord
        {
            /// <summary>
            /// The twelve flags take bits 1 through 12, two per channel from V1 to V6, with the
            /// high fault one bit above the low fault; bit 0 and bits 13 to 15 have no name here.
            /// </summary>
            [PropertyStuff.BooleanColorsBadWhenHi]
            V6_HI_STORED_FAULT=1 << 12,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V6_LO_STORED_FAULT=1 << 11,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V5_HI_STORED_FAULT=1 << 10,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V5_LO_STORED_FAULT = 1 << 9,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V4_HI_STORED_FAULT=1 << 8,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V4_LO_STORED_FAULT=1 << 7,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V3_HI_STORED_FAULT=1 << 6,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V3_LO_STORED_FAULT=1 << 5,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V2_HI_STORED_FAULT=1 << 4,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V2_LO_STORED_FAULT=1 << 3,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V1_HI_STORED_FAULT=1 << 2,

            [PropertyStuff.BooleanColorsBadWhenHi]
            V1_LO_STORED_FAULT=1 << 1,


        }

        #region constructor/initialize/teardown

        /// <summary>
        /// A private constructor leaves Create as the only way to get an instance with a set value.
        /// </summary>
        private BackupWordObderen2933()
        {
        }

        /// <summary>
        /// Creates a BackupWordObderen2933 from a raw 16-bit register value.
        /// </summary>
        public static BackupWordObderen2933 Create(ushort b)
        {
            BackupWordObderen2933 result = new BackupWordObderen2933();
            // The cast keeps every bit of the input, including unnamed ones, so Create(0x8001)
            // stores 0x8001 even though no flag matches it.
            result._dataValue = (eObderen2933BackupWord)b;
            return result;
        }

        #endregion

        /// <summary>
        /// This supports the Browsable(false) attribute to make outer classes suppress hex display
        /// </summary>
        [Browsable(false)]
        public bool AnyFaults
        {
            // The mask 0x1ffe covers exactly bits 1 to 12, the named flags: 0x0006 (V1 low and
            // high) gives true, while 0x8001 gives false because only unnamed bits are set.
            get { return (((ushort)_dataValue) & 0x1ffe) != 0; }
        }

        /// <summary>
        /// This supports the Browsable(false) attribute to make outer classes suppress hex display
        /// </summary>
        [Browsable(false)]
        public bool AnyWarns
        {
            // Returns false whatever the stored value is.
            get { return false; }
        }


        /// <summary>
        /// This supports the Browsable(false) attribute to make outder classes suppress hex display
        /// </summary>
        [Browsable(false)]
        public ushort WordValue
        {
            // Returns the value exactly as it was given to Create, unnamed bits included.
            get { return (ushort)_dataValue; }
        }

        #region field accessors

        /// <summary>
        /// The SortedProperty numbers run from V6 high (1) down to V1 low (12), so the grid lists
        /// the bits from the highest position to the lowest.
        /// </summary>
        [SortedProperty(1)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi stored fault", "(0x1) no fault" })]
        public bool V6_HI_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V6_HI_STORED_FAULT); } }

        [SortedProperty(2)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) lo stored fault", "(0x1) no fault" })]
        public bool V6_LO_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V6_LO_STORED_FAULT); } }

        [SortedProperty(3)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi stored fault", "(0x1) no fault" })]
        public bool V5_HI_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V5_HI_STORED_FAULT); } }

        [SortedProperty(4)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) lo stored fault", "(0x1) no fault" })]
        public bool V5_LO_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V5_LO_STORED_FAULT); } }

        [SortedProperty(5)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi stored fault", "(0x1) no fault" })]
        public bool V4_HI_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V4_HI_STORED_FAULT); } }

        [SortedProperty(6)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) lo stored fault", "(0x1) no fault" })]
        public bool V4_LO_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V4_LO_STORED_FAULT); } }

        [SortedProperty(7)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi stored fault", "(0x1) no fault" })]
        public bool V3_HI_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V3_HI_STORED_FAULT); } }

        [SortedProperty(8)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) lo stored fault", "(0x1) no fault" })]
        public bool V3_LO_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V3_LO_STORED_FAULT); } }

        [SortedProperty(9)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi stored fault", "(0x1) no fault" })]
        public bool V2_HI_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V2_HI_STORED_FAULT); } }

        [SortedProperty(10)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) lo stored fault", "(0x1) no fault" })]
        public bool V2_LO_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V2_LO_STORED_FAULT); } }

        [SortedProperty(11)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) hi stored fault", "(0x1) no fault" })]
        public bool V1_HI_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V1_HI_STORED_FAULT); } }

        [SortedProperty(12)]
        [VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(new string[] { "(0x1) lo stored fault", "(0x1) no fault" })]
        public bool V1_LO_STORED_FAULT { get { return mBitsSet(eObderen2933BackupWord.V1_LO_STORED_FAULT); } }

        #endregion

        #region standard implementation

        public override string ToString()
        {
            // X4 pads to four hex digits, so a stored 0x0410 prints as "BackupWord=0x0410".
            return string.Format("BackupWord=0x{0:X4}", (ushort)_dataValue);
        }

        #endregion

        #region members

        private bool mBitsSet(eObderen2933BackupWord mask)
        {
            // True only when every bit of the mask is set; each caller passes a single-bit flag,
            // so this acts as a plain test of one bit.
            return (_dataValue & mask) == mask;
        }

        #endregion
    }
}
