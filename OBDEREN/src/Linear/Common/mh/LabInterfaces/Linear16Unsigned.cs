/*
 * Holds a value as a 16-bit unsigned mantissa Y and a 5-bit signed exponent N, meaning Y·2^N, and
 * converts it to and from two big-endian bytes, double and float. N is set directly or decoded
 * from a mode byte whose top three bits must select linear mode. Arithmetic and comparison
 * operators throw unless both operands share N; + and - work on raw Y, while *, / and % go through
 * doubles and re-quantize to the shared exponent. The conversion methods, named like IConvertible
 * members, mostly delegate to DoubleValue.
 */
using System;

namespace Linear.common.mh.LabInterfaces {

    public class Linear16Unsigned {

        private int y, n;

        /// <summary>
        /// VoutMode must be set first, because the DoubleValue setter scales by n; in the other
        /// order the value would be stored with exponent 0.
        /// </summary>
        public Linear16Unsigned(double value, int voutMode) {
            VoutMode = voutMode;
            DoubleValue = value;
        }

        /// <summary>
        /// Both values are stored raw with no scaling, each checked by its own setter.
        /// </summary>
        public Linear16Unsigned(int y, int n) {
            Y = y;
            N = n;
        }

        public byte[] Bytes {
            // High byte first, so y = 0x1234 gives {0x12, 0x34}; the exponent is not part of the
            // byte form.
            get { return new byte[] { (byte)((y >> 8) & 0xFF), (byte)(y & 0xFF) }; }
            set {
                if (value == null || value.Length != 2)
                    throw new ArgumentException("LIL|Byte array must be two bytes");
                // value[0] is the high byte, so {0x12, 0x34} becomes 0x1234; any two bytes always
                // pass the Y range check.
                int newy = value[1];
                newy |= value[0] << 8;
                Y = newy;
            }
        }

        public int Y {
            get { return y; }
            set {
                if (value < 0 || value > 0xFFFF)
                    throw new ArgumentOutOfRangeException("value", "LIL|Value must fit into an unsigned 16 bit integer");
                y = value;
            }
        }

        public int N {
            get { return n; }
            set {
                // -16 to +15 is the range of a 5-bit two's complement field.
                if (value < -16 || value > 15)
                    throw new ArgumentOutOfRangeException("value", "LIL|Value must be in the range -16 to +15");
                n = value;
            }
        }

        public int VoutMode {
            // Returns the decoded exponent, not the mode byte that was set, so setting 0x1D reads
            // back as -3.
            get { return n; }
            set {
                if (value < 0 || value > 0xFF) throw new ArgumentOutOfRangeException("value", "Value " + value + " out of range");
                int mode = (value & 0xE0) >> 5;   // Top three bits contain mode indicator
                int newn = value & 0x01F;           // Bottom five bits are exponent N
                switch (mode) {
                    case 0b000:         // Linear
                        n = newn;
                        // Sign-extends the 5-bit field, for example 0x1D = 29 becomes 29 - 32 =
                        // -3.
                        if (newn >= 16) n -= 32;
                        break;
                    case 0b001:         // VID
                        throw new ApplicationException("VID not supported, mode " + newn + " selected");
                    case 0b010:         // Direct
                        throw new ApplicationException("Direct selected but not supported for this format");
                    default:            // Not defined
                        throw new ApplicationException("Unknown mode " + mode + " selected");

                }
            }
        }

        public float FloatValue {
            get { return (float)DoubleValue; }
            set { DoubleValue = value; }
        }

        public double DoubleValue {
            get { return y * Math.Pow(2, n); }
            // Divides by 2^n and truncates toward zero; with n = -3, 1.3 becomes 10.4 and then Y =
            // 10, which reads back as 1.25. A negative or oversized result is rejected by the Y
            // setter.
            set { Y = (int)(value * Math.Pow(2, n * -1)); }
        }

        public System.TypeCode GetTypeCode() {
            return System.TypeCode.Object;
        }

        public bool ToBoolean(IFormatProvider provider) {
            return y != 0;
        }

        public byte ToByte(IFormatProvider provider) {
            throw new InvalidCastException("Linear16 valid range (0, 2^16-1) exceeds Byte range (0, 2^8-1)");
        }

        public char ToChar(IFormatProvider provider) {
            throw new InvalidCastException("Linear16 cannot be converted to char");
        }

        public DateTime ToDateTime(IFormatProvider provider) {
            throw new InvalidCastException("Linear16 object cannot be converted to DateTime");
        }

        public decimal ToDecimal(IFormatProvider provider) {
            return Convert.ToDecimal(DoubleValue);
        }

        public double ToDouble(IFormatProvider provider) {
            return DoubleValue;
        }

        public short ToInt16(IFormatProvider provider) {
            // Convert rounds to the nearest integer and throws OverflowException when the scaled
            // value does not fit; the other integer conversions below behave the same way.
            return Convert.ToInt16(DoubleValue);
        }

        public int ToInt32(IFormatProvider provider) {
            return Convert.ToInt32(DoubleValue);
        }

        public long ToInt64(IFormatProvider provider) {
            return Convert.ToInt64(DoubleValue);
        }

        public sbyte ToSByte(IFormatProvider provider) {
            throw new ApplicationException("Linear16 valid range (0, 2^16-1) exceeds sbyte range (-2^7+1, 2^7-1)");
        }

        public float ToSingle(IFormatProvider provider) {
            return FloatValue;
        }

        public string ToString(IFormatProvider provider) {
            return string.Format(provider, "Linear16 {0:0.000}", DoubleValue);
        }

        public object ToType(Type conversionType, IFormatProvider provider) {
            // Converts the double value, so the target type must be reachable from double.
            return Convert.ChangeType(DoubleValue, conversionType);
        }

        public ushort ToUInt16(IFormatProvider provider) {
            return Convert.ToUInt16(DoubleValue);
        }

        public uint ToUInt32(IFormatProvider provider) {
            return Convert.ToUInt32(DoubleValue);
        }

        public ulong ToUInt64(IFormatProvider provider) {
            return Convert.ToUInt64(DoubleValue);
        }

        public static Linear16Unsigned operator +(Linear16Unsigned a, Linear16Unsigned b) {
            if (a.N != b.N)
                throw new ApplicationException("Cannot add values " + a.DoubleValue + " and " + b.DoubleValue + " because the exponents do not match.");
            // A sum above 0xFFFF, or a negative difference in the operator below, is rejected by
            // the Y setter with ArgumentOutOfRangeException.
            return new Linear16Unsigned(a.Y + b.Y, a.N);
        }

        public static Linear16Unsigned operator -(Linear16Unsigned a, Linear16Unsigned b) {
            if (a.N != b.N)
                throw new ApplicationException("Cannot subtract values " + a.DoubleValue + " and " + b.DoubleValue + " because the exponents do not match.");
            return new Linear16Unsigned(a.Y - b.Y, a.N);
        }

        public static Linear16Unsigned operator *(Linear16Unsigned a, Linear16Unsigned b) {
            if (a.N != b.N)
                throw new ApplicationException("Cannot multiply values " + a.DoubleValue + " and " + b.DoubleValue + " because the exponents do not match.");
            // a.N & 0x1F rebuilds a linear-mode byte that VoutMode decodes back to the same N (for
            // example -3 becomes 0x1D, then -3); the product is truncated to that exponent.
            return new Linear16Unsigned(a.DoubleValue * b.DoubleValue, a.N & 0x1F);
        }

        public static Linear16Unsigned operator /(Linear16Unsigned a, Linear16Unsigned b) {
            if (a.N != b.N)
                throw new ApplicationException("Cannot divide values " + a.DoubleValue + " and " + b.DoubleValue + " because the exponents do not match.");
            return new Linear16Unsigned(a.DoubleValue / b.DoubleValue, a.N & 0x1F);
        }

        public static Linear16Unsigned operator %(Linear16Unsigned a, Linear16Unsigned b) {
            if (a.N != b.N)
                throw new ApplicationException("Cannot mod values " + a.DoubleValue + " and " + b.DoubleValue + " because the exponents do not match.");
            return new Linear16Unsigned(a.DoubleValue % b.DoubleValue, a.N & 0x1F);
        }

        public static bool operator ==(Linear16Unsigned a, Linear16Unsigned b) {
            // Null checks come before the exponent check: two nulls are equal, and one null is
            // unequal to any instance.
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);
            if (a.N != b.N)
                throw new ApplicationException("Cannot compare values " + a.DoubleValue + " and " + b.DoubleValue + " because the exponents do not match.");
            return a.Y == b.Y;
        }

        public static bool operator !=(Linear16Unsigned a, Linear16Unsigned b) {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return !ReferenceEquals(a, b);
            if (a.N != b.N)
                throw new ApplicationException("Cannot compare values " + a.DoubleValue + " and " + b.DoubleValue + " because the exponents do not match.");
            return a.Y != b.Y;
        }

        public static implicit operator double(Linear16Unsigned x) {
            return x.DoubleValue;
        }

        public static implicit operator float(Linear16Unsigned x) {
            return x.FloatValue;
        }

        public override bool Equals(Object obj) {
            if (obj == null || obj.GetType() != this.GetType()) return false;
            Linear16Unsigned b = (Linear16Unsigned)obj;
            // Like ==, differing exponents raise ApplicationException here instead of returning
            // false.
            if (b.N != N)
                throw new ApplicationException("Cannot compare values " + b.DoubleValue + " and " + DoubleValue + " because the exponents do not match.");
            return b.Y == Y;
        }

        public override int GetHashCode() {
            // Y fills the low 16 bits and the 5-bit exponent field sits in bits 16-20; N = -3
            // contributes 0x1D0000.
            return Y + ((N << 16) & 0x1F0000);
        }

    }

}
