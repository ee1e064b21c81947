/*
 * Computes a table-driven, MSB-first CRC-8 with no reflection and no final XOR. Each constructor
 * checks the polynomial and builds a 256-entry table once. Every Calculate overload ends in a
 * single table lookup per byte, with each result seeding the next byte. The operators treat an
 * instance as an accumulator: + folds bytes into initialValue, and equality, truth tests, hashing
 * and the byte conversion all read that running value.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces

{
    public class Crc8Calculator
    {
        /// <summary>
        /// The polynomial includes the x^8 bit, so 0x107 means x^8+x^2+x+1. The parameterless
        /// constructor and the implicit byte conversion use this default.
        /// </summary>
        uint polynomial = 0x107;
        readonly byte[] table;
        /// <summary>
        /// This is both the seed for Calculate(byte[]) and the running CRC updated by the +
        /// operators. It is 0 unless given.
        /// </summary>
        byte initialValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Crc8Calculator(uint polynomial, byte initialValue)
        {
            table = new byte[256];
            ConstructTable(polynomial);
            this.initialValue = initialValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Crc8Calculator(uint polynomial)
        {
            table = new byte[256];
            ConstructTable(polynomial);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Crc8Calculator()
        {
            table = new byte[256];
            ConstructTable(polynomial);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ConstructTable(uint userPolynomial)
        {
            // Only the low eight bits drive the register; the x^8 term is implied by the bit
            // shifted out of the byte.
            byte polynomial = (byte)(userPolynomial & 0xFF);
            // The mask keeps bit 0 and bits 8 to 31. It requires bit 8 set, bit 0 set and nothing
            // above bit 8: 0x107 passes, 0x07 and 0x106 throw.
            if ((userPolynomial & 0xFFFFFF01) != 0x101)
            {
                throw new System.ApplicationException("Bad Polynomial in Crc8Calculator");
            }

            this.polynomial = userPolynomial;


            // Each entry is the CRC of the single byte byte_index from a zero start. With 0x107,
            // entry 1 is 0x07.
            for (int byte_index = 0; byte_index < 256; ++byte_index)
            {
                byte value = 0;
                byte temp = (byte)byte_index;
                for (int bit_index = 0; bit_index < 8; ++bit_index)
                {
                    // XORing value with temp tests the bit about to leave the register, combining
                    // the next data bit with the current remainder.
                    if (((value ^ temp) & 0x80) != 0)
                    {
                        // The byte cast drops the bit shifted out, which stands for the implied
                        // x^8 term.
                        value = (byte)((value << 1) ^ polynomial);
                    }
                    else
                    {
                        value <<= 1;
                    }
                    temp <<= 1;
                }
                table[byte_index] = value;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte Calculate(byte[] data)
        {
            // The stored initialValue is used as the seed but is not updated.
            return this.Calculate(data, initialValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte Calculate(byte[] data, byte beginingValue)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data", "The input array data cannot be null.");
            }

            // An empty array fails the startIndex check below and throws, instead of returning the
            // seed.
            return this.Calculate(data, beginingValue, 0, data.Length);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte Calculate(byte[] data, byte beginingValue, int startIndex, int length)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data", "The input array data cannot be null.");
            }

            if (startIndex < 0)
            {
                throw new ArgumentOutOfRangeException("startIndex", "Startindex cannot be less than zero");
            }

            if (startIndex >= data.Length)
            {
                throw new ArgumentOutOfRangeException("startIndex", "Startindex cannot be greater than the number of elements in the array");
            }

            // A negative length passes these checks, and the loop then runs zero times and returns
            // beginingValue unchanged.
            if ((startIndex + length) > data.Length)
            {
                throw new ArgumentOutOfRangeException("startIndex or length", "StartIndex + Length cannot be greater than the number of elements in the array");
            }


            byte crc = beginingValue;

            // Each byte's result becomes the seed for the next, so the CRC of a range equals
            // chaining the single-byte overload.
            for (int i = startIndex; i < (startIndex + length); ++i)
                crc = this.Calculate(data[i], crc);

            return crc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte Calculate(byte data, byte beginingValue)
        {
            // Without reflection or final XOR, one step is just a lookup of seed XOR data. With
            // 0x107 and seed 0, data 0x01 gives 0x07.
            return table[(255) & (beginingValue ^ data)];

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckPolynomial()
        {
            // This compares every pair of the 256 entries (32640 comparisons) and throws on the
            // first duplicate, so it passes only when the table is a permutation of 0..255.
            for (int index = 0; index < (table.Length - 1); index++)
            {
                byte currentItem = table[index];

                for (int i = index + 1; i < table.Length; i++)
                {
                    if (table[i] == currentItem)
                    {
                        throw new ApplicationException(
                            String.Format(
                            "CRC Polynomial not valid. It does not properly construt bytes 0x{0:X} and 0x{1:X} both = 0x{2:X}",
                            index, i, currentItem));
                    }
                }
            }
        }

        public uint Polynomial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return polynomial; }
        }

        public byte InitialValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return initialValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { initialValue = value; }
        }

        #region operator overloads

        /// <summary>
        /// byte + calc and calc + byte both fold the byte into initialValue, so the order of
        /// operands does not matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Crc8Calculator operator +(byte a, Crc8Calculator b)
        {
            // The assignment does not copy, so the operand itself is changed and returned; a += b
            // updates the shared instance.
            Crc8Calculator results = b;

            results.initialValue = results.Calculate(a, results.initialValue);

            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Crc8Calculator operator +(Crc8Calculator a, byte b)
        {
            Crc8Calculator results = a;

            results.initialValue = results.Calculate(b, results.initialValue);

            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Crc8Calculator operator +(Crc8Calculator a, byte[] b)
        {
            // The array forms start from the current initialValue, so successive additions chain
            // across arrays. An empty array throws from the range check.
            Crc8Calculator results = a;

            results.initialValue = results.Calculate(b);

            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Crc8Calculator operator +(byte[] a, Crc8Calculator b)
        {
            Crc8Calculator results = b;

            results.initialValue = results.Calculate(a);

            return results;
        }

        /// <summary>
        /// The comparison uses only the running CRC; the polynomial plays no part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(Crc8Calculator a, byte b)
        {
            return a.initialValue == b;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(byte a, Crc8Calculator b)
        {
            return b.initialValue == a;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(byte a, Crc8Calculator b)
        {
            return !(b.initialValue == a);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(Crc8Calculator a, byte b)
        {
            return !(a == b);

        }

        /// <summary>
        /// An instance can stand where a byte is expected and yields its running CRC, while the
        /// uint conversion yields the polynomial.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator byte(Crc8Calculator a)
        {
            return a.initialValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator uint(Crc8Calculator a)
        {
            return a.polynomial;
        }

        /// <summary>
        /// The hash uses the same single field as Equals, so equal instances hash alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return this.initialValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Two calculators with different polynomials count as equal when their running values
            // match.
            return ((Crc8Calculator)obj).initialValue == this.initialValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return String.Format("Polynomial=0x{0:x}, StartValue=0x{1:x}",
                polynomial, initialValue);
        }

        /// <summary>
        /// Together with operator false, this lets an instance be tested directly in a condition; a
        /// non-zero running CRC counts as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator true(Crc8Calculator a)
        {
            bool results = a.initialValue != 0;
            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator false(Crc8Calculator a)
        {
            bool results = a.initialValue == 0;
            return results;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !(Crc8Calculator a)
        {
            return a.initialValue == 0;
        }

        /// <summary>
        /// Builds a new calculator with the default 0x107 polynomial and the byte as its running
        /// value. Assigning a byte to a variable therefore replaces the instance rather than
        /// updating it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static implicit operator Crc8Calculator(byte a)
        {
            Crc8Calculator returnValue = new Crc8Calculator();
            returnValue.initialValue = a;
            return returnValue;
        }



        #endregion

    }


}
