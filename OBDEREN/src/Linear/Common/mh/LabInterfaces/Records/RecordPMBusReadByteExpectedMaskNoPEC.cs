/*
 * Record without a PEC flag whose 2-byte payload is an expected byte followed by a mask byte,
 * placed by the base at offset 7.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadByteExpectedMaskNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadByteExpectedMaskNoPEC(byte[] bytes)
            : base(bytes, 2, "PMBusReadByteExpectedMaskNoPEC", RECORD_TYPE_PMBUS_READ_BYTE_EXPECTED_MASK_NOPEC)
        {
            // Only a 9-byte array fits: the base needs at least 9, and the setter needs exactly 2
            // payload bytes.
            Bytes = bytes;
        }

        /// <summary>
        /// Takes the expected value before the mask, the same order as the payload bytes.
        /// </summary>
        public RecordPMBusReadByteExpectedMaskNoPEC(int deviceAddress, byte command, byte expectedData, byte maskData)
            : base(deviceAddress, command, 2, "PMBusReadByteExpectedMaskNoPEC", RECORD_TYPE_PMBUS_READ_BYTE_EXPECTED_MASK_NOPEC)
        {
            this.expectedData = expectedData;
            this.maskData = maskData;
        }

        private byte expectedData;
        private byte maskData;

        protected override string RecordDataToString()
        {
            // Prints the mask before the expected value, the reverse of the byte order.
            return String.Format(
                "PMBusReadByteExpectedMaskNoPEC, {0}, maskData: 0x{1:x2}, expectedData: 0x{2:x2}, ",
                base.RecordDataToString(),
                this.maskData,
                this.expectedData);
        }

        protected override byte[] Payload
        {
            get
            {
                // Index 0 is the expected value and index 1 the mask; the setter reads them in the
                // same order.
                return new byte[]
                {
                    this.expectedData,
                    this.maskData
                };
            }

            set
            {
                // Any length other than exactly two bytes throws.
                if (value == null || value.Length != 2)
                {
                    throw new ApplicationException("Payload is null or invalid length.");
                }

                this.expectedData = value[0];
                this.maskData = value[1];
            }
        }

        public byte ExpectedData
        {
            get
            {
                return this.expectedData;
            }

            set
            {
                this.expectedData = value;
            }
        }

        public byte MaskData
        {
            get
            {
                return this.maskData;
            }

            set
            {
                this.maskData = value;
            }
        }
    }
}
