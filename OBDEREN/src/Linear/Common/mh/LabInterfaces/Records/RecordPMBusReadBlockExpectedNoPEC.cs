/*
 * Record without a PEC flag whose payload is a variable-length block of expected bytes, placed at
 * offset 7 and sized from the array or data given. Payload hands the stored array to the base for
 * serialising, and ExpectedData also updates RecordLength when the block changes.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadBlockExpectedNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadBlockExpectedNoPEC(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "PMBusReadBlockExpectedNoPEC", RECORD_TYPE_PMBUS_READ_BLOCK_EXPECT_NOPEC)
        {
            // The payload size is the array length minus 7, so the length check cannot fail for a
            // non-null array; null gives 0 and the base throws.
            Bytes = bytes;
        }

        /// <summary>
        /// A null block gives a record length of 7.
        /// </summary>
        public RecordPMBusReadBlockExpectedNoPEC(int deviceAddress, byte command, byte[] expectedData)
            : base(deviceAddress, command, (expectedData == null ? 0 : expectedData.Length), "PMBusReadBlockExpectedNoPEC", RECORD_TYPE_PMBUS_READ_BLOCK_EXPECT_NOPEC)
        {
            this.expectedData = expectedData;
        }

        private Byte[] expectedData;

        protected override string RecordDataToString()
        {
            String data = String.Format("PMBusReadBlockExpected, {0}", base.RecordDataToString());

            if (this.expectedData == null)
            {
                data += "expectedData(Null), ";
            }
            else
            {
                data += "expectedData(";
                // Bytes are joined with no separator, e.g. {0x05, 0x10} gives
                // expectedData(0x050x10), .
                for (int i = 0; i < this.expectedData.Length; ++i)
                {
                    data += String.Format("0x{0:x2}", this.expectedData[i]);
                }

                data += "), ";
            }

            return data;
        }

        protected override byte[] Payload
        {
            get
            {
                // Returns the stored array, not a copy.
                return this.expectedData;
            }

            set
            {
                // Null stands for no payload; blocks over 255 bytes throw.
                if (value != null)
                {
                    if (value.Length > byte.MaxValue)
                    {
                        throw new ApplicationException("Expected data cannot exceed 255 bytes in length.");
                    }
                }

                this.expectedData = value;
            }
        }

        public byte[] ExpectedData
        {
            get
            {
                return this.expectedData;
            }

            set
            {
                if (value != null)
                {
                    if (value.Length > byte.MaxValue)
                    {
                        throw new ApplicationException("Expected data cannot exceed 255 bytes in length.");
                    }
                }

                // Keeps RecordLength at 7 plus the block size, e.g. 4 bytes give 11.
                if (value == null)
                {
                    this.RecordLength = 7;
                }
                else
                {
                    this.RecordLength = (UInt16)(7 + value.Length);
                }

                this.expectedData = value;
            }
        }
    }
}
