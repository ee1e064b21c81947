/*
 * Decodes one status byte into named flags and a small count: each boolean property tests a single
 * bit from bit 7 down to bit 2, and Bytes reads the two lowest bits. The byte is fixed at
 * construction, so every property reads the same stored value.
 */
using System.Runtime.CompilerServices;

namespace Linear.ixteno.belvatec.common
{
    public class Ltcg1CommandRxInfo
    {
        /// <summary>
        /// The raw byte as passed in; Value returns it unchanged, and no property alters it.
        /// </summary>
        private readonly byte value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Ltcg1CommandRxInfo(byte value)
        {
            this.value = value;
        }

        public byte Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return value;
            }
        }

        public bool CMDRX7
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (value & 128) != 0;
            }
        }

        public bool CMDRX6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (value & 64) != 0;
            }
        }

        public bool Paged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (value & 32) != 0;
            }
        }

        public bool TestModeOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (value & 16) != 0;
            }
        }

        public bool IsReadable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (value & 8) != 0;
            }
        }

        public bool IsWritable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (value & 4) != 0;
            }
        }

        public byte Bytes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Masks the two lowest bits, so the result is always 0 to 3; for a value of 0x0E
                // (readable, writable, low bits 10) this gives 2.
                return (byte)(value & 3);
            }
        }
    }
}
