using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// a field is a chunk of a debug 1-wire stream that when interpreted yields some kind of meaning, additionally
    /// this class records its position in time and its embedded subfields, if any.
    /// </summary>
    public abstract class ProtocolDecodeFieldBase : IProtocolDecodeField, ITimedItem
    {
        double mEndTime;
        string mName;
        protected int mNumBits;
        double mTime;
        protected ushort mValue;

        /// <summary>
        /// deriving classes override this to print the value passed to it.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public abstract string FriendlyValue(ushort value);

        /// <summary>
        /// construct
        /// </summary>
        /// <param name="name">a handle for post hoc searches (and debugs)</param>
        /// <param name="numBits">the number of 1-wire bits embedded as this field</param>
        /// <param name="decodeBits">the interpreted pairs essentially</param>
        protected ProtocolDecodeFieldBase(string name, int numBits, List<FrameBit> decodeBits)
            : this(name, numBits, decodeBits, null)
        {

        }
        /// <summary>
        /// construtor
        /// </summary>
        /// <param name="name">a handle for post hoc searches (and debugs)</param>
        /// <param name="numBits">the number of 1-wire bits embedded as this field</param>
        /// <param name="decodeBits">the interpreted pairs essentially</param>
        /// <param name="refFields">if applicable - other fields that this field can be qualified by for value computation.</param>
        protected ProtocolDecodeFieldBase(string name, int numBits, List<FrameBit> decodeBits, ProtocolDecodeFieldBase[] refFields)
        {
            mName = name;
            mNumBits = numBits;
            mRefFields = refFields;

            // Runs during the base constructor, before derived field initializers and constructor
            // bodies, so subclass state set there is not yet there during decoding.
            mPullValue(decodeBits);
        }

        private ProtocolDecodeFieldBase()
        { }

        /// <summary>
        /// how many 1-wire bits were interpreted to yield a number used for this fields' value.
        /// </summary>
        public int NumBits
        {
            get { return mNumBits; }
        }

        /// <summary>
        /// a property used to post-hoc order a collection of fields for display purposes.
        /// </summary>
        public int DisplayFieldNum
        {
            get
            {
                // Inherited attributes count, so WriteDataField's own attribute is found there,
                // and a class without one takes RawBitField's if it has any.
                DisplayFieldNumAttribute[] attr = GetType().GetCustomAttributes(typeof(DisplayFieldNumAttribute), true) as DisplayFieldNumAttribute[];
                if (attr.Length > 0)
                    return attr[0].Num;
                return int.MaxValue;
            }
        }

        /// <summary>
        /// as yet unused virtual - is where deriving classes could proceed to further decomopose the fields (i.e. w3data)
        /// </summary>
        /// <param name="bits"></param>
        /// <param name="refFields"></param>
        protected virtual void mComputeSubFields(List<FrameBit> bits, ProtocolDecodeFieldBase[] refFields)
        {
        }

        /// <summary>
        /// a private function that pulls bits off of a decode Bit stream to determine the value as well as the start and stop times
        /// of this field.
        /// </summary>
        /// <param name="decodeBits"></param>
        private void mPullValue(List<FrameBit> decodeBits)
        {
            int v = (0);
            // With too few bits nothing is removed, the value stays 0 and StringValue gives
            // "<unk>"; later fields then read from the same bits.
            if (decodeBits.Count < mNumBits)
                return;
            mTime = decodeBits[0].TimeMs;

            int i;
            for (i = 0; i < mNumBits; i++)
            {
                // High bit first; for example bits 1,0,1 give 5. Widths over 16 bits are cut off
                // by the ushort cast below.
                v = (v * 2) + (decodeBits[i].Value ? 1 : 0);
            }
            mEndTime = decodeBits[i - 1].EndTimeMs;
            mValue = (ushort)v;

            // The subfield hook gets its own copy of the field's bits, so removing bits there
            // leaves the frame list alone.
            List<FrameBit> range = decodeBits.GetRange(0, mNumBits);
            // Removing these bits moves the next field's bits to the front of the shared list.
            decodeBits.RemoveRange(0, mNumBits);

            mComputeSubFields(range, mRefFields);
            mValuePresent = true;
        }

        /// <summary>
        /// self explanatory
        /// </summary>
        public string Name
        {
            get { return mName; }
        }
        /// <summary>
        /// self explanatory
        /// </summary>
        public string StringValue
        {
            get
            {
                if (mValuePresent == false)
                    return "<unk>";
                return FriendlyValue(mValue);
            }
        }
        /// <summary>
        /// virtual get for sub-fields for further decomposition - currently unsed.
        /// </summary>
        public virtual List<ProtocolDecodeFieldBase> SubFields
        {
            get { return mEmptySubFields; }
        }
        /// <summary>
        /// get the value as unsigned 2-byte.
        /// </summary>
        public ushort HexValue
        {
            get { return mValue; }
        }
        /// <summary>
        /// my time
        /// </summary>
        public double TimeMs
        {
            get { return mTime; }
        }
        /// <summary>
        /// my end time
        /// </summary>
        public double EndTimeMs
        {
            get { return mEndTime; }
        }


        ProtocolDecodeFieldBase[] mRefFields;
        private bool mValuePresent;

        static readonly List<ProtocolDecodeFieldBase> mEmptySubFields = new List<ProtocolDecodeFieldBase>();
    }
}
