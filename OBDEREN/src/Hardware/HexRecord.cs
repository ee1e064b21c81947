/*
 * Declares a hex record type that holds an address, a frame type and a data byte array. It can be
 * built from numeric values or from a text line with an optional strict flag, and it has a private
 * Parse method and a static ParseHex helper. Every member carries the NoInlining attribute, so the
 * JIT keeps each one as a separate call in stack traces and profilers.
 */
using Hardware;
using System.Runtime.CompilerServices;

namespace Hardware
{
    internal class HexRecord
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HexRecord()
        {
        }

        /// <summary>
        /// The full form takes the address, frame type, length and data together, while the
        /// two-argument overload takes only an address and data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HexRecord(int address, int frameType, int length, byte[] data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HexRecord(int address, byte[] data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Parse(string line, bool strict)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HexRecord(string line)
        {
        }

        /// <summary>
        /// Unlike the one-argument line constructor, this overload lets the caller pick the strict
        /// or lenient mode that Parse accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal HexRecord(string line, bool strict)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseHex(string text)
        {
            return 0;
        }

        internal byte[] Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        internal int Address
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Length has only a getter, so callers cannot set it directly the way they set Address,
        /// FrameType and Data.
        /// </summary>
        internal int Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        internal int FrameType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// These private fields store the address, frame type and data. There is no separate length
        /// field.
        /// </summary>
        private int address;

        private int frameType;

        private byte[] data;
    }
}
