/*
 * Holds the data for a block write to a one-byte command, with address and PEC flag kept by the
 * base record. Null data means a payload width of zero and prints as "No Data". Payload and Data
 * both cap the block at 255 bytes. Only Data also keeps RecordLength at 8 plus the data length.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records {
    /// <summary>
    /// Block-write record whose data is carried as a byte array of at most 255 bytes.
    /// </summary>
    public class RecordPMBusWriteBlock : RecordPMBusBase {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusWriteBlock(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "PMBusWriteBlock", RECORD_TYPE_PMBUS_WRITE_BLOCK)
        {
            Bytes = bytes;
        }

        /// <summary>
        /// The payload width is data's length, or zero for null. The array is stored without the
        /// 255-byte check or the RecordLength update that Data applies.
        /// </summary>
        public RecordPMBusWriteBlock(int deviceAddress, byte command, bool requestPec, byte[] data)
            : base(deviceAddress, command, requestPec, (data == null ? 0 : data.Length), "PMBusWriteBlock", RECORD_TYPE_PMBUS_WRITE_BLOCK)
        {
            this.data = data;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusWriteBlock(int deviceAddress, byte command, byte[] data)
            : this(deviceAddress, command, false, data)
        {
        }


        private byte[] data;

        //################################################################################################

        protected override string RecordDataToString() {
            string result = string.Format("{0} | ", base.RecordDataToString());
            if(data == null) {
                result += "No Data";
            } else {
                result += "Data:";
                for(int i = 0; i < data.Length; i++) {
                    // Each byte is appended as " 0xNN", so 0x0A prints as " 0x0A".
                    result += string.Format(" 0x{0:X2}", data[i]);
                }
                result += " ";
            }
            return result;
        }

        //################################################################################################

        protected override byte[] Payload {
            get {
                return data;
            }
            set {
                // This is the same 255-byte cap as Data, but this setter stores the array and
                // leaves RecordLength unchanged.
                if(value != null && value.Length > byte.MaxValue) {
                    throw new ApplicationException("Data exceeds allowable length for record type");
                }
                data = value;
            }
        }

        public byte[] Data {
            get {
                return data;
            }
            set {
                // This is checked before RecordLength or the field is touched, so an oversized
                // array changes nothing.
                if(value != null && value.Length > byte.MaxValue) {
                    throw new ApplicationException("Data exceeds allowable length for record type");
                }
                if(value == null) {
                    // Eight bytes without data; 3 data bytes give a length of 11.
                    RecordLength = 8;
                } else {
                    RecordLength = (ushort)(8 + value.Length);
                }
                data = value;
            }
        }

        //################################################################################################

    }
}
