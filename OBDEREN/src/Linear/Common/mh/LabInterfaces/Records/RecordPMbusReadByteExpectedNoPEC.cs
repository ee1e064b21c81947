/*
 * Models a PMBus record without PEC that carries one expected byte, built from raw bytes or from
 * address, command and that byte. Payload converts between the field and a 1-byte array.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    /// <summary>
    /// Variant with no PEC: one expected byte at offset 7.
    /// </summary>
    public class RecordPMBusReadByteExpectedNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadByteExpectedNoPEC(byte[] bytes)
            : base(bytes, 1, "PMBusReadByteExpectedNoPEC", RECORD_TYPE_PMBUS_READ_BYTE_EXPECT_NOPEC)
        {
            Bytes = bytes;
        }

        /// <summary>
        /// Payload length 1 matches the single byte the Payload getter returns.
        /// </summary>
        public RecordPMBusReadByteExpectedNoPEC(int deviceAddress, byte command, byte expectedData)
            : base(deviceAddress, command, 1, "PMBusReadByteExpectedNoPEC", RECORD_TYPE_PMBUS_READ_BYTE_EXPECT_NOPEC)
        {
            this.expectedData = expectedData;
        }

        private byte expectedData;

        protected override string RecordDataToString()
        {
            // For expected 0xA5 the text ends with expectedData: 0xa5 followed by a comma and a
            // space.
            return String.Format("PMBusReadByteExpected, {0}, expectedData: 0x{1:x2}, ", base.RecordDataToString(), this.expectedData);
        }

        protected override byte[] Payload
        {
            get
            {
                // A new array is built on each read, so editing it leaves the field unchanged.
                return new byte[]
                {
                    this.expectedData
                };
            }

            set
            {
                // The payload must be exactly 1 byte.
                if (value == null || value.Length != 1)
                {
                    throw new ApplicationException("Payload is null or invalid length.");
                }

                // The field changes only after the check passes, so a rejected payload keeps the
                // old value.
                this.expectedData = value[0];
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
    }
}
