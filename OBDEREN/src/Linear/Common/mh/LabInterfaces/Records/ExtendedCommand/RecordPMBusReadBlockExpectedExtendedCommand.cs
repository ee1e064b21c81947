/*
 * Holds the bytes a device is expected to return for an extended-command block read, with address,
 * command and PEC flag kept by the base record. The byte-array constructor gives the base a
 * payload width of the array's length minus MyHeaderLength, or zero for a null array. Payload and
 * ExpectedData both reject arrays over 255 bytes. Only ExpectedData also recomputes RecordLength,
 * so the two setters are not interchangeable when the data size changes. The text form lists each
 * expected byte in hex.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand {
    /// <summary>
    /// Extended-command block read record that holds the data the device is expected to return, at
    /// most 255 bytes.
    /// </summary>
    public class RecordPMBusReadBlockExpectedExtendedCommand : RecordPMBusBaseExtendedCommand {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadBlockExpectedExtendedCommand(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "PMBusReadBlockExpectedExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BLOCK_EXPECT)
        {
            Bytes = bytes;
        }

        /// <summary>
        /// The payload width is the expected array's length, or zero for null. The array is stored
        /// directly, so neither the 255-byte check nor the RecordLength update done by ExpectedData
        /// runs here.
        /// </summary>
        public RecordPMBusReadBlockExpectedExtendedCommand(int deviceAddress, ushort command, bool requestPec, byte[] expectedData)
            : base(deviceAddress, command, requestPec, (expectedData == null ? 0 : expectedData.Length), "PMBusReadBlockExpectedExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BLOCK_EXPECT)
        {
            this.expectedData = expectedData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadBlockExpectedExtendedCommand(int deviceAddress, ushort command, byte[] expectedData)
            : this(deviceAddress, command, false, expectedData)
        {
        }


        /// <summary>
        /// Null means no expected data. The getters hand back this same array, not a copy.
        /// </summary>
        private byte[] expectedData;

        //################################################################################################

        protected override string RecordDataToString() {
            // Built by concatenation: expected bytes 0x01 and 0xAB give "Expected Data: 0x01 0xAB
            // " after the base text.
            string result = string.Format("{0} | ", base.RecordDataToString());
            if(expectedData == null) {
                result += "No Data";
            } else {
                result += "Expected Data:";
                for(int i = 0; i < expectedData.Length; i++) {
                    result += string.Format(" 0x{0:X2}", expectedData[i]);
                }
                result += " ";
            }
            return result;
        }

        //################################################################################################

        protected override byte[] Payload {
            get {
                return expectedData;
            }
            // Unlike ExpectedData, this setter leaves RecordLength unchanged.
            set {
                // A 255-byte array is accepted and a 256-byte one throws; null passes the check.
                if(value != null && value.Length > byte.MaxValue) {
                    throw new ApplicationException("Data exceeds allowable length for record type");
                }
                expectedData = value;
            }
        }

        public byte[] ExpectedData {
            get {
                return expectedData;
            }
            set {
                // This check runs before RecordLength or the field changes, so a rejected array
                // leaves the record as it was.
                if(value != null && value.Length > byte.MaxValue) {
                    throw new ApplicationException("Data exceeds allowable length for record type");
                }
                if(value == null) {
                    // Nine bytes without expected data, one more than the plain block write; 4
                    // expected bytes give a length of 13.
                    RecordLength = 9;
                } else {
                    RecordLength = (ushort)(9 + value.Length);
                }
                expectedData = value;
            }
        }

        //################################################################################################

    }
}
