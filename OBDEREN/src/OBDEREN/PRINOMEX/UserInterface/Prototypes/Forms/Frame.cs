using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// a "frame" is debug console line that has been decoded into its sub-chunks via 1-wire.
    /// </summary>
    public abstract class Frame : ITimedItem
    {
        /// <summary>
        /// all of the bits listed segregated by frame
        /// </summary>
        public List<FrameBit> FrameBits;

        private List<ProtocolDecodeFieldBase> mDisplayFields;
        /// <summary>
        /// the fields built by the subclass.
        /// </summary>
        protected List<ProtocolDecodeFieldBase> mFields;
        private double mTimeMs;
        private List<FrameBit> mOneBitDecodeValues;

        /// <summary>
        /// subclasses of this define what their various fields are.
        /// </summary>
        public abstract List<ProtocolDecodeFieldBase> Fields { get; }

        /// <summary>
        /// an arbitrary subclass defined filter.
        /// </summary>
        public abstract bool IsInteresting { get; }

        /// <summary>
        /// construct
        /// </summary>
        /// <param name="softimeMs">start time of the frame</param>
        public Frame(double softimeMs)
        {
            // Callers fill FrameBits after construction; the fields are decoded lazily from
            // whatever it holds at the first read of Fields.
            FrameBits = new List<FrameBit>();
            mTimeMs = softimeMs;
        }

        /// <summary>
        /// a printable summary of the decoded frame.
        /// </summary>
        public string SummaryW3
        {
            get { return mSummaryW3(); }
        }
        /// <summary>
        /// an ordered list of fields for displaying.
        /// may not equal the raw fields collection, which are in the designed
        /// order of the debug string that spawned them.
        /// </summary>
        public List<ProtocolDecodeFieldBase> DisplayFields
        {
            get
            {
                // Built once from Fields and then kept, so fields must be final before the first
                // read.
                if (mDisplayFields == null)
                {
                    mDisplayFields = new List<ProtocolDecodeFieldBase>();
                    mDisplayFields.AddRange(Fields);
                    // Fields without a DisplayFieldNum attribute sort as int.MaxValue and so come
                    // last, assuming the sorter compares that number.
                    mDisplayFields.Sort(CltProtocolDecode.FieldSorter.Instance);
                }

                return mDisplayFields;
            }
        }

        /// <summary>
        /// filters FrameBits for the ones that should have bit decode values, namely the 
        /// odd numbered ones.
        /// </summary>
        protected List<FrameBit> OneBitDecodeValues
        {
            get
            {
                // Rebuilt on every read; only the returned list is used.
                mOneBitDecodeValues = new List<FrameBit>();

                // Takes the second bit of each pair, at indexes 1, 3, 5 and so on. An odd final
                // bit is dropped, for example 7 bits give indexes 1, 3 and 5.
                for (int i = 0; i < (FrameBits.Count / 2); i++)
                {
                    int k = ((i * 2) + 1);
                    if (k < FrameBits.Count)
                    {
                        mOneBitDecodeValues.Add(FrameBits[k]);
                    }
                }

                return mOneBitDecodeValues;
            }
        }

        /// <summary>
        /// a raw printable list of the 1-wire bits.
        /// </summary>
        /// <returns></returns>
        public string RawDataString()
        {
            StringBuilder sb = new StringBuilder(FrameBits.Count / 4);

            int parsed = 0;
            int nparsed = 0;
            int bytes = 0;
            foreach (FrameBit f in FrameBits)
            {
                int val = (f.Value ? 1 : 0);
                nparsed++;
                // Bits are packed high bit first into one hex digit per 4 bits, for example
                // 1,0,1,1 gives "B".
                parsed = ((parsed * 2) + val);
                if (nparsed == 4)
                {
                    bytes++;
                    sb.Append(string.Format("{0:X}", parsed));
                    // Adds a space after every two digits, so the dump reads as bytes, for example
                    // "B3 0F".
                    if ((bytes % 2) == 0)
                        sb.Append(" ");
                    nparsed = 0;
                    parsed = 0;
                }
            }
            // A leftover group of 1 to 3 bits is padded with zeros on the right, for example 1,1
            // becomes 1100, shown as "C".
            if ((nparsed > 0) && (nparsed < 4))
            {
                while (nparsed != 4)
                {
                    nparsed++;
                    parsed = parsed * 2;
                }
                sb.Append(string.Format("{0:X}", parsed));
            }

            return sb.ToString();
        }

        /// <summary>
        /// create function
        /// </summary>
        /// <param name="tx">tx if  true.</param>
        /// <param name="ms">start time of the frame</param>
        /// <returns></returns>
        static public Frame Create(bool tx, double ms)
        {
            Frame frm = null;

            if (tx)
            {
                frm = new TxFrame(ms);
            }
            else
            {
                frm = new RxFrame(ms);
            }

            return frm;
        }

        /// <summary>
        /// convenience for the index of the subclass defined fields.
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public ProtocolDecodeFieldBase GetField(eRxField field)
        {
            // Returns null when the frame has fewer fields than the index, instead of throwing.
            ProtocolDecodeFieldBase val = null;

            if (Fields.Count > ((int)field))
            {
                val = Fields[((int)field)];
            }

            return val;
        }
        /// <summary>
        /// a helper subc (lasses can use to add their fields.)
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        protected ProtocolDecodeFieldBase mAddField(ProtocolDecodeFieldBase field)
        {
            mFields.Add(field);
            return field;
        }

        /// <summary>
        /// the bits used for decoding.
        /// </summary>
        /// <returns></returns>
        protected List<FrameBit> mGetDecodeBits()
        {
            // A fresh copy, because each field constructor removes the bits it reads from the list
            // it is given.
            List<FrameBit> decodeBits = new List<FrameBit>();
            decodeBits.AddRange(OneBitDecodeValues);
            return decodeBits;
        }

        /// <summary>
        /// my time
        /// </summary>
        public double TimeMs
        {
            get { return mTimeMs; }
        }
        /// <summary>
        /// my end time.
        /// </summary>
        public double EndTimeMs
        {
            // Throws on an empty field list; a frame with too few bits for a command can have no
            // fields.
            get { return Fields[Fields.Count - 1].EndTimeMs; }
        }

        /// <summary>
        /// the abstract function callers can access to obtain a summary string.
        /// </summary>
        /// <returns></returns>
        protected abstract string mSummaryW3();
    }
}
