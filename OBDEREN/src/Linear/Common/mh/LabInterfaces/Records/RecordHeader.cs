/*
 * Defines the four-byte header shared by every record: a little-endian 16-bit record length
 * followed by a little-endian 16-bit record type, together with the table of record-type codes. A
 * header is built from raw bytes, optionally at an offset, or from a length and a type. Derived
 * records extend Bytes with their own data and override RecordDataToString, which the sealed
 * ToString calls. The header keeps only its two ushort fields, and the Bytes getter rebuilds the
 * array from them on every read.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records {
    public class RecordHeader {
        /// <summary>
        /// These are the record-type codes stored in the header's type field.
        /// </summary>
        public const ushort RECORD_TYPE_PMBUS_WRITE_BYTE = 1;
        public const ushort RECORD_TYPE_PMBUS_WRITE_WORD = 2;
        public const ushort RECORD_TYPE_PMBUS_WRITE_BLOCK = 3;
        public const ushort RECORD_TYPE_PMBUS_READ_BYTE_EXPECT = 4;
        public const ushort RECORD_TYPE_PMBUS_READ_WORD_EXPECT = 5;
        public const ushort RECORD_TYPE_PMBUS_READ_BLOCK_EXPECT = 6;
        public const ushort RECORD_TYPE_DEVICE_ADDRESS = 7;
        public const ushort RECORD_TYPE_PACKING_CODE = 8;
        public const ushort RECORD_TYPE_NVM_DATA = 9;
        public const ushort RECORD_TYPE_PMBUS_READ_BYTE_LOOP_MASK = 10;
        public const ushort RECORD_TYPE_PMBUS_READ_WORD_LOOP_MASK = 11;
        public const ushort RECORD_TYPE_PMBUS_POLL_UNTIL_ACK = 12;
        public const ushort RECORD_TYPE_DELAY_MS = 13;
        public const ushort RECORD_TYPE_PMBUS_SEND_BYTE = 14;
        public const ushort RECORD_TYPE_PMBUS_WRITE_BYTE_NOPEC = 15;
        public const ushort RECORD_TYPE_PMBUS_WRITE_WORD_NOPEC = 16;
        public const ushort RECORD_TYPE_PMBUS_WRITE_BLOCK_NOPEC = 17;
        public const ushort RECORD_TYPE_PMBUS_READ_BYTE_EXPECT_NOPEC = 18;
        public const ushort RECORD_TYPE_PMBUS_READ_WORD_EXPECT_NOPEC = 19;
        public const ushort RECORD_TYPE_PMBUS_READ_BLOCK_EXPECT_NOPEC = 20;
        public const ushort RECORD_TYPE_PMBUS_READ_BYTE_LOOP_MASK_NOPEC = 21;
        public const ushort RECORD_TYPE_PMBUS_READ_WORD_LOOP_MASK_NOPEC = 22;
        public const ushort RECORD_TYPE_PMBUS_SEND_BYTE_NOPEC = 23;
        public const ushort RECORD_TYPE_EVENT = 24;
        public const ushort RECORD_TYPE_PMBUS_READ_BYTE_EXPECTED_MASK_NOPEC = 25;
        public const ushort RECORD_TYPE_PMBUS_READ_WORD_EXPECTED_MASK_NOPEC = 26;
        public const ushort RECORD_TYPE_VARIABLE_META_DATA = 27;
        public const ushort RECORD_TYPE_PMBUS_WRITE_EE_DATA = 30;
        public const ushort RECORD_TYPE_PMBUS_READ_AND_VERIFY_EE_DATA = 31;
        public const ushort RECORD_TYPE_PMBUS_MODIFY_BYTE = 32;
        public const ushort RECORD_TYPE_PMBUS_MODIFY_WORD = 33;
        /// <summary>
        /// Each extended code equals the plain code of the same name plus 0x8000, so its low 15
        /// bits repeat the plain code; for example 32769 (0x8001) pairs with 1, and 32800 (0x8020)
        /// pairs with 32.
        /// </summary>
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_WRITE_BYTE = 32769;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_WRITE_WORD = 32770;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_WRITE_BLOCK = 32771;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECT = 32772;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECT = 32773;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_BLOCK_EXPECT = 32774;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_LOOP_MASK = 32778;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_LOOP_MASK = 32779;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_SEND_BYTE = 32782;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_WRITE_BYTE_NOPEC = 32783;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_WRITE_WORD_NOPEC = 32784;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_WRITE_BLOCK_NOPEC = 32785;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECT_NOPEC = 32786;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECT_NOPEC = 32787;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_BLOCK_EXPECT_NOPEC = 32788;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_LOOP_MASK_NOPEC = 32789;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_LOOP_MASK_NOPEC = 32790;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_SEND_BYTE_NOPEC = 32791;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECTED_MASK_NOPEC = 32793;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECTED_MASK_NOPEC = 32794;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_MODIFY_BYTE = 32800;
        public const ushort RECORD_TYPE_PMBUS_EXTENDED_MODIFY_WORD = 32801;

        /// <summary>
        /// The length is not tied to any array size here; RecordVariableMetaData keeps it in step
        /// with its data through its MetaData setter.
        /// </summary>
        private ushort recordLength;

        private ushort recordType;

        /// <summary>
        /// PMBus command codes by name, as one-byte command numbers, protected so that derived
        /// record classes can refer to them.
        /// </summary>
        protected enum Commands { PAGE = 0x00, OPERATION = 0x01, ON_OFF_CONFIG = 0x02, CLEAR_FAULTS = 0x03, WRITE_PROTECT = 0x10, STORE_USER_ALL = 0x15, RESTORE_USER_ALL = 0x16, CAPABILITY = 0x19, VOUT_MODE = 0x20, VOUT_COMMAND = 0x21, VOUT_MAX = 0x24, VOUT_MARGIN_HIGH = 0x25, VOUT_MARGIN_LOW = 0x26, VOUT_TRANSITION_RATE = 0x27, FREQUENCY_SWITCH = 0x33, VIN_ON = 0x35, VIN_OFF = 0x36, IOUT_CAL_GAIN = 0x38, IOUT_CAL_OFFSET = 0x39, VOUT_OV_FAULT_LIMIT = 0x40, VOUT_OV_FAULT_RESPONSE = 0x41, VOUT_OV_WARN_LIMIT = 0x42, VOUT_UV_WARN_LIMIT = 0x43, VOUT_UV_FAULT_LIMIT = 0x44, VOUT_UV_FAULT_RESPONSE = 0x45, IOUT_OC_FAULT_LIMIT = 0x46, IOUT_OC_FAULT_RESPONSE = 0x47, IOUT_OC_LV_FAULT_LIMIT = 0x48, IOUT_OC_LV_FAULT_RESPONSE = 0x49, IOUT_OC_WARN_LIMIT = 0x4A, IOUT_UC_FAULT_LIMIT = 0x4B, IOUT_UC_FAULT_RESPONSE = 0x4C, OT_FAULT_LIMIT = 0x4F, OT_FAULT_RESPONSE = 0x50, OT_WARN_LIMIT = 0x51, UT_WARN_LIMIT = 0x52, UT_FAULT_LIMIT = 0x53, UT_FAULT_RESPONSE = 0x54, VIN_OV_FAULT_LIMIT = 0x55, VIN_OV_FAULT_RESPONSE = 0x56, VIN_OV_WARN_LIMIT = 0x57, VIN_UV_WARN_LIMIT = 0x58, VIN_UV_FAULT_LIMIT = 0x59, VIN_UV_FAULT_RESPONSE = 0x5A, IIN_OC_FAULT_LIMIT = 0x5B, IIN_OC_FAULT_RESPONSE = 0x5C, IIN_OC_WARN_LIMIT = 0x5D, POWER_GOOD_ON = 0x5E, POWER_GOOD_OFF = 0x5F, TON_DELAY = 0x60, TON_RISE = 0x61, TON_MAX_FAULT_LIMIT = 0x62, TON_MAX_FAULT_RESPONSE = 0x63, TOFF_DELAY = 0x64, TOFF_FALL = 0x65, TOFF_MAX_WARN_LIMIT = 0x66, STATUS_BYTE = 0x78, STATUS_WORD = 0x79, STATUS_VOUT = 0x7A, STATUS_IOUT = 0x7B, STATUS_INPUT = 0x7C, STATUS_TEMPERATURE = 0x7D, STATUS_CML = 0x7E, STATUS_MFR_SPECIFIC = 0x80, READ_VIN = 0x88, READ_IIN = 0x89, READ_VOUT = 0x8B, READ_IOUT = 0x8C, READ_TEMPERATURE_1 = 0x8D, READ_TEMPERATURE_2 = 0x8E, READ_TEMPERATURE_3 = 0x8F, READ_DUTY_CYCLE = 0x94, READ_FREQUENCY = 0x95, READ_POUT = 0x96, READ_PIN = 0x97, PMBUS_REVISION = 0x98, MFR_ID = 0x99, MFR_MODEL = 0x9A, MFR_REVISION = 0x9B, MFR_LOCATION = 0x9C, MFR_DATE = 0x9D, MFR_SERIAL = 0x9E, MFR_VIN_MIN = 0xA0, MFR_VIN_MAX = 0xA1, MFR_IIN_MAX = 0xA2, MFR_PIN_MAX = 0xA3, MFR_VOUT_MIN = 0xA4, MFR_VOUT_MAX = 0xA5, MFR_IOUT_MAX = 0xA6, MFR_POUT_MAX = 0xA7, MFR_TAMBIENT_MAX = 0xA8, MFR_TAMBIENT_MIN = 0xA9, MFR_EE_UNLOCK = 0xBD, MFR_EE_ERASE = 0xBE, MFR_EE_DATA = 0xBF, MFR_CHAN_CONFIG = 0xD0, MFR_CONFIG_ALL = 0xD1, MFR_GPIO_FEN = 0xD2, MFR_GPIO_RESPONSE = 0xD5, MFR_RETRY_DELAY = 0xDB, MFR_RESTART_DELAY = 0xDC, MFR_VOUT_PEAK = 0xDD, MFR_VIN_PEAK = 0xDE, MFR_TEMPERATURE1_PEAK = 0xDF, MFR_CLEAR_PEAKS = 0xE3, MFR_PADS = 0xE5, MFR_ADDRESS = 0xE6, MFR_SPECIAL_ID = 0xE7, MFR_DATA_LOG_STORE = 0xEA, MFR_DATA_LOG_CLEAR = 0xEC, MFR_DATA_LOG_READ = 0xEE, MFR_COMMON = 0xEF, MFR_IOUT_CAL_GAIN_TC = 0xF6, MFR_TEMP_1_GAIN_ADJUST = 0xF8, MFR_TEMP_1_OFFSET = 0xF9 }

        public RecordHeader(byte[] bytes) {
            Constructor(bytes, 0);
        }

        public RecordHeader(byte[] bytes, int offset) {
            Constructor(bytes, offset);
        }

        /// <summary>
        /// Shared body of the two byte-array constructors. It needs four bytes from the offset
        /// onward and decodes both fields low byte first: {0x0A, 0x00, 0x1B, 0x00} at offset 0
        /// gives length 10 and type 27.
        /// </summary>
        private void Constructor(byte[] bytes, int offset) {
            if(bytes == null) {
                throw new ArgumentNullException("bytes");
            } else if(bytes.Length < offset + 4) {
                throw new ArgumentException("Bytes Length is too short", "bytes");
            } else {
                recordLength = (ushort)(bytes[offset + 1] << 8 | bytes[offset]);
                recordType = (ushort)(bytes[offset + 3] << 8 | bytes[offset + 2]);
            }
        }

        /// <summary>
        /// Takes both values as given with no range check; a call that passes an int length binds
        /// to the int overload below instead, which does validate it.
        /// </summary>
        public RecordHeader(ushort recordLength, ushort recordType) {
            this.recordType = recordType;
            this.recordLength = recordLength;
        }

        /// <summary>
        /// Validates the length before narrowing: it must lie between 4, the header alone, and
        /// 65535, so the cast to ushort cannot wrap.
        /// </summary>
        public RecordHeader(int recordLength, ushort recordType) {
            if(recordLength < 4) {
                throw new ApplicationException("Record Length is too short. Must be at least 4");
            } else if(recordLength > ushort.MaxValue) {
                throw new ApplicationException("Record Length exceeds maximum for ushort type");
            } else {
                this.recordType = recordType;
                this.recordLength = (ushort)recordLength;
            }
        }

        /// <summary>
        /// The default text covers the bytes after the four-byte header; it reads them through the
        /// virtual Bytes property, so any extra bytes from a derived override are included.
        /// </summary>
        protected virtual string RecordDataToString() {
            string bytes = "";
            for(int i = 4; i < Bytes.Length; i++) {
                bytes += string.Format("| Bytes[{0}]: 0x{0:X2} ", Bytes[i]);
            }

            return bytes;
        }

        /// <summary>
        /// Sealed, so every record prints through RecordDataToString; concatenating with
        /// string.Empty turns a null result into an empty string.
        /// </summary>
        public sealed override string ToString() {
            return string.Empty + RecordDataToString();
        }

        public virtual byte[] Bytes {
            get {
                // The order is length low, length high, type low, type high; the array is new on
                // every read, so changing it does not change the header.
                return new byte[] {
                        (byte)(recordLength & 0xFF),
                        (byte)((recordLength >> 8) & 0xFF),
                        (byte)(recordType & 0xFF),
                        (byte)((recordType >> 8) & 0xFF)
                    };
            }
            set {
                // Only the first four bytes are read; a longer array is accepted, and the bytes
                // after the header are left to derived overrides.
                if(value == null) {
                    throw new ArgumentNullException("value");
                } else if(value.Length < 4) {
                    throw new ArgumentException("Bytes Length is too short", "value");
                } else {
                    recordLength = (ushort)(value[1] << 8 | value[0]);
                    recordType = (ushort)(value[3] << 8 | value[2]);
                }
            }
        }

        /// <summary>
        /// Unlike the int constructor, this setter and the RecordType setter accept any ushort
        /// without checks.
        /// </summary>
        public ushort RecordLength {
            get {
                return recordLength;
            }
            set {
                recordLength = value;
            }
        }

        public ushort RecordType {
            get {
                return recordType;
            }
            set {
                recordType = value;
            }
        }
    }
}
