/*
 * Record with a PEC flag whose single payload byte is the expected value. Payload wraps that byte
 * in a one-byte array placed at offset 8 and reads it back.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadByteExpected : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadByteExpected(byte[] bytes)
            : base(bytes, 1, "PMBusReadByteExpected", RECORD_TYPE_PMBUS_READ_BYTE_EXPECT)
        {
            // The base needs at least 9 bytes and the Payload setter exactly one after the header,
            // so only a 9-byte array works.
            Bytes = bytes;
        }

        /// <summary>
        /// The base checks that the address is in 0..1023; a payload length of 1 makes the record
        /// length 9.
        /// </summary>
        public RecordPMBusReadByteExpected(int deviceAddress, byte command, bool requestPec, byte expectedData)
            : base(deviceAddress, command, requestPec, 1, "PMBusReadByteExpected", RECORD_TYPE_PMBUS_READ_BYTE_EXPECT)
        {
            this.expectedData = expectedData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadByteExpected(int deviceAddress, byte command, byte expectedData)
            : this(deviceAddress, command, false, expectedData)
        {
        }

        private byte expectedData;

        protected override string RecordDataToString()
        {
            return String.Format("PMBusReadByteExpected, {0}, expectedData: 0x{1:x2}, ", base.RecordDataToString(), this.expectedData);
        }

        protected override byte[] Payload
        {
            get
            {
                return new byte[]
                {
                    this.expectedData
                };
            }

            set
            {
                // Null, empty or longer arrays all throw.
                if (value == null || value.Length != 1)
                {
                    throw new ApplicationException("Payload is null or invalid length.");
                }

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
