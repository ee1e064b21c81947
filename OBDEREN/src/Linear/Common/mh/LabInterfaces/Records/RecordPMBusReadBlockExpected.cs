/*
 * Record with a PEC flag whose payload is a variable-length block of expected bytes, taking its
 * size from the array or data given. Payload hands the stored array to the base for serialising,
 * and ExpectedData also updates RecordLength when the block is replaced.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadBlockExpected : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadBlockExpected(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "PMBusReadBlockExpected", RECORD_TYPE_PMBUS_READ_BLOCK_EXPECT)
        {
            // The payload length is the array length minus 8, so the base length check always
            // passes for a non-null array and the record length equals the array length; a null
            // array gives 0 and the base throws.
            Bytes = bytes;
        }

        /// <summary>
        /// A null block yields payload length 0, so the record length is 8.
        /// </summary>
        public RecordPMBusReadBlockExpected(int deviceAddress, byte command, bool requestPec, byte[] expectedData)
            : base(deviceAddress, command, requestPec, (expectedData == null ? 0 : expectedData.Length), "PMBusReadBlockExpected", RECORD_TYPE_PMBUS_READ_BLOCK_EXPECT)
        {
            this.expectedData = expectedData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadBlockExpected(int deviceAddress, byte command, byte[] expectedData)
            : this(deviceAddress, command, false, expectedData)
        {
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
                // Bytes are printed with no separator, e.g. {0x01, 0xAB} gives
                // expectedData(0x010xab), .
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
                // Returns the stored array itself, not a copy; the base Bytes getter copies it
                // into the result.
                return this.expectedData;
            }

            set
            {
                // Null is allowed and means no payload; more than 255 bytes throws.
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

                // Keeps RecordLength at 8 plus the block size, matching what the constructors give
                // the base: 3 bytes give 11.
                if (value == null)
                {
                    this.RecordLength = 8;
                }
                else
                {
                    this.RecordLength = (UInt16)(8 + value.Length);
                }

                this.expectedData = value;
            }
        }
    }
}
