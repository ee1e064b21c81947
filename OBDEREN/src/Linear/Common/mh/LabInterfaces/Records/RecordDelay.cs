/*
 * Holds a 16-bit delay in milliseconds as a record payload placed after the RecordHeader bytes,
 * little-endian at offsets 4 and 5; it is built from raw bytes or a value and turned back into
 * bytes through Bytes.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordDelay : RecordHeader
    {
        private UInt16 _delayInMilliseconds;

        public RecordDelay(byte[] bytes) : base(6,13)
        {
            // Only the two payload bytes are read, low byte first; the array is not passed to the
            // base, whose header comes from the fixed constructor arguments.
            _delayInMilliseconds = (UInt16)((bytes[5] << 8) | bytes[4]);
        }

        public RecordDelay(ushort delayMs) : base(6, 13)
        {
            _delayInMilliseconds = delayMs;
        }

        protected override string RecordDataToString()
        {
            return string.Format("Delay: {0}ms.", _delayInMilliseconds);
        }

        public override byte[] Bytes
        {
            get
            {
                // Each read builds a new array two bytes longer than the header, so 500 ms
                // (0x01F4) gives 0xF4 at offset 4 and 0x01 at offset 5.
                byte[] tempBytes = new byte[base.Bytes.Length + 2];
                Array.Copy(base.Bytes, tempBytes, base.Bytes.Length);

                tempBytes[4] = (byte)(_delayInMilliseconds & 0xFF);
                tempBytes[5] = (byte)((_delayInMilliseconds >> 8) & 0xFF);
                return tempBytes;
            }
            set
            {
                base.Bytes = value;
                
                _delayInMilliseconds = (UInt16)((value[5] << 8) | value[4]);
            }
        }

        public ushort DelayInMilliseconds
        {
            get
            {
                return _delayInMilliseconds;
            }

            set
            {
                _delayInMilliseconds = value;
            }
        }

    }
}
