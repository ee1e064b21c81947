using System;
using System.Runtime.Serialization;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Base of the grid views that split one register value into named bit fields. The subclasses
    /// (ByteDataValueBase, WordDataValueBase, BigIntegerDataValueBase) read and write the fields of the
    /// PmBusDataValue given to the constructor, so an edit in the grid is an edit of the register value.
    /// </summary>
    [Serializable]
    public abstract class DataValueBase : PmbusDataValueWrapperBase
    {
        /// <summary>
        /// A bit field by its highest bit and its width: FieldDef(5, 2) is bits 5..4.
        /// </summary>
        public class FieldDef
        {
            public FieldDef(int startBit, int numBits)
            {
                StartBit = startBit;
                NumBits = numBits;
            }

            public int StartBit { get; set; }

            public int NumBits { get; set; }
        }

        protected PmBusDataValue _dataValue;

        /// <summary>
        /// devicePage may be null, and then the working modes are not applied.
        /// </summary>
        protected DataValueBase(IDevicePage devicePage, PmBusDataValue dv)
        {
            _dataValue = dv;
            if (devicePage != null && dv != null)
            {
                _dataValue.SetWorkingModes(devicePage.WorkingModes);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public PmBusDataValue DV
        {
            get { return _dataValue; }
        }

        [System.ComponentModel.Browsable(false)]
        public PmBusDataValue PmbusDataValue
        {
            get { return _dataValue; }
        }

        protected override PmBusDataValue mGetPmbusDataValue()
        {
            return _dataValue;
        }

        /// <summary>
        /// Nothing is written: like the other grid wrappers, a serialized view keeps no data value.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Rounds value to the nearest whole step and limits it to what numBits unsigned bits hold.
        /// </summary>
        protected int getMinMaxBitValue(double value, int numBits)
        {
            double max = Math.Pow(2, numBits) - 1;
            double v = Math.Round(value, MidpointRounding.AwayFromZero);
            if (v < 0) v = 0;
            if (v > max) v = max;
            return (int)v;
        }

        /// <summary>
        /// The first number in text: "250ms" gives "250", "-3.5 V" gives "-3.5", text with no digit gives "".
        /// </summary>
        protected string getNumericSubstring(string text)
        {
            int start = 0;
            while (start < text.Length && !char.IsDigit(text[start]) && text[start] != '-' && text[start] != '.' && text[start] != ',')
                ++start;
            int end = start + 1;
            while (end < text.Length && (char.IsDigit(text[end]) || text[end] == '.' || text[end] == ','))
                ++end;
            if (start >= text.Length)
                return string.Empty;
            string s = text.Substring(start, Math.Min(end, text.Length) - start);
            foreach (char c in s)
            {
                if (char.IsDigit(c)) return s;
            }
            return string.Empty;
        }
    }
}
