/*
 * Wraps one byte and reads its bits as flags: the top two are exposed as raw bits, the next four
 * as paged, test-mode-only, readable and writable, and the low two as a small count. CommandInfo
 * carries one of these in its CommandRxInfo property.
 */
namespace Linear.ixteno.fenvanix.common
{
    public class CommandRxInfo
    {
        /// <summary>
        /// The byte is fixed at construction, and every flag is derived from it again on each read.
        /// </summary>
        private readonly byte value;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CommandRxInfo(byte value)
        {
            this.value = value;
        }

        public byte Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.value;
            }
        }

        public bool CMDRX7
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((this.value & 0x80) != 0);
            }
        }

        public bool CMDRX6
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((this.value & 0x40) != 0);
            }
        }

        public bool Paged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Bit 5 holds this flag. For example, 0x2E has bits 5, 3 and 2 set, so it reads as
                // paged, readable and writable, but not test-mode-only.
                return ((this.value & 0x20) != 0);
            }
        }

        public bool TestModeOnly
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((this.value & 0x10) != 0);
            }
        }

        public bool IsReadable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((this.value & 8) != 0);
            }
        }

        public bool IsWritable
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return ((this.value & 4) != 0);
            }
        }

        public byte Bytes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The low two bits give a value from 0 to 3. For example, 0x2E yields 2.
                return (byte) (this.value & 3);
            }
        }
    }
}
