/*
 * Six-byte record holding one 16-bit packing code, stored low byte first at offsets 4 and 5 after
 * the base header. Unlike the PMBus records, it derives straight from RecordHeader and overrides
 * Bytes itself.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPackingCode : RecordHeader
    {
        private UInt16 packingCode;

        // The 4-byte header plus the 2-byte code.
        private const int HeaderLength = 6;

        /// <summary>
        /// Reads only offsets 4–5 of the array; length and type come from the constants given to
        /// the base. There is no null or length check, so a short array fails on the index read.
        /// </summary>
        public RecordPackingCode(Byte[] bytes) : base((UInt16) HeaderLength, RECORD_TYPE_PACKING_CODE)
        {
            this.packingCode = (UInt16) ((bytes[5] << 8) | (bytes[4]));
        }

        public RecordPackingCode(UInt16 packingCode) : base((UInt16) HeaderLength, RECORD_TYPE_PACKING_CODE)
        {
            this.packingCode = packingCode;
        }

        protected override string RecordDataToString()
        {
            return String.Format("packingCode: 0x{0:x4}", this.packingCode);
        }

        public override Byte[] Bytes
        {
            get
            {
                Byte[] bytes = base.Bytes;
                // Two extra bytes hold the code: 0x1234 is written as 34 12.
                Byte[] result = new Byte[bytes.Length + 2];

                Array.Copy(bytes, result, bytes.Length);
                result[4] = (Byte) (this.packingCode & 0xff);
                result[5] = (Byte) ((this.packingCode >> 8) & 0xff);

                return result;
            }

            set
            {
                // The base handles its fields before the code is read from offsets 4–5.
                base.Bytes = value;
                this.packingCode = (UInt16) ((value[5] << 8) | (value[4]));
            }
        }

        public UInt16 PackingCode
        {
            get
            {
                return this.packingCode;
            }

            set
            {
                this.packingCode = value;
            }
        }
    }
}
