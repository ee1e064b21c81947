/*
 * Describes one bit field of a PMBus data value by its top bit and width, and reads or writes it
 * through PmBusDataValue's bit-field calls as a raw number, an enum, a bool or a signed byte.
 * Append lays fields out from the high bit downward, so successive calls place fields one after
 * another across a word.
 */
using Linear.Common.PmbusNumLib;
using System;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class FieldDef
    {
        int _startBit, _numBits;

        public FieldDef(int startBit, int numBits)
        {
            _startBit = startBit;
            _numBits = numBits;
        }

        public int StartBit
        {
            get { return _startBit; }
            set { _startBit = value; }
        }

        public int NumBits
        {
            get { return _numBits; }
            set { _numBits = value; }
        }

        public ushort GetValue(PmBusDataValue value)
        {
            return value.GetBitField(_startBit, _numBits);
        }

        public void SetValue(PmBusDataValue value, ushort val)
        {
            value.SetBitField(_startBit, _numBits, val);
        }

        /// <summary>
        /// Covers a whole 16-bit word: top bit 15, 16 bits wide, down to bit 0.
        /// </summary>
        public static FieldDef Create16()
        {
            return new FieldDef(15, 16);
        }

        public static FieldDef Create8()
        {
            return new FieldDef(7, 8);
        }

        /// <summary>
        /// Example: with currentBit at 15, Append(ref b, 4) gives field (15, 4) and leaves b at 11,
        /// where the next field starts.
        /// </summary>
        public static FieldDef Append(ref int currentBit, int numBits)
        {
            FieldDef fd = new FieldDef(currentBit, numBits);
            currentBit -= numBits;
            return fd;
        }

        public T GetValueAsEnum<T>(PmBusDataValue value)
        {
            return (T)Enum.ToObject(typeof(T), GetValue(value));
        }

        /// <summary>
        /// Convert.ToUInt16 throws OverflowException for an enum value below 0 or above 65535.
        /// </summary>
        public void SetValueAsEnum<T>(PmBusDataValue dv, T val)
        {
            SetValue(dv, Convert.ToUInt16(val));
        }

        /// <summary>
        /// Only a raw value of exactly 1 reads as true, so in a wider field 2 or 3 read as false.
        /// </summary>
        public bool GetValueAsBool(PmBusDataValue dv)
        {
            return GetValue(dv) == 1;
        }

        public void SetValueAsBool(PmBusDataValue value, bool newVal)
        {
            ushort temp = (ushort)(newVal ? 1 : 0);
            SetValue(value, temp);
        }

        public sbyte GetValueAsSignedByte(PmBusDataValue dv)
        {
            return CltNumberTransforms.GetSignedBitField(dv.ByteValue, StartBit, NumBits);
        }

        public void SetValueAsSignedByte(PmBusDataValue dv, sbyte newVal)
        {
            byte bval = dv.ByteValue;
            SetValue(dv, CltNumberTransforms.SetSignedBitField(ref bval, StartBit, NumBits, newVal));
            dv.ByteValue = bval;
        }
    }
}
