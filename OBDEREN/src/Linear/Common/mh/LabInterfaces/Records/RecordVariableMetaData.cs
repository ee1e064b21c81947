/*
 * Holds a variable-length metadata record. After the four-byte header come a little-endian 16-bit
 * metadata type and then any number of raw metadata bytes. A record is built from a whole
 * serialized record or from a type and a byte array, and the Bytes override serializes and parses
 * the full layout. The MetaData setter keeps RecordLength at 6 plus the metadata length, so every
 * path that sets metadata also updates the header length.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records {
    public class RecordVariableMetaData : RecordHeader {
        private ushort metaDataType;
        private byte[] metaData;

        /// <summary>
        /// The length comes from the array size and the type is fixed to
        /// RECORD_TYPE_VARIABLE_META_DATA, so header bytes 0-3 of the input are never read. A
        /// 10-byte array yields the type from bytes 4-5 and four metadata bytes copied from offset
        /// 6.
        /// </summary>
        public RecordVariableMetaData(byte[] bytes) : base(bytes.Length, RECORD_TYPE_VARIABLE_META_DATA) {
            metaDataType = (ushort)(bytes[4] | (bytes[4 + 1] << 8));
            metaData = new byte[bytes.Length - 4 - 2];
            Array.Copy(bytes, 4 + 2, metaData, 0, bytes.Length - 4 - 2);
        }

        /// <summary>
        /// Goes through the MetaData setter, which sets RecordLength to the same 6-plus-length
        /// value and stores a reference to the caller's array rather than a copy.
        /// </summary>
        public RecordVariableMetaData(ushort metaDataType, byte[] metaData) : base(4 + 2 + metaData.Length, RECORD_TYPE_VARIABLE_META_DATA) {
            this.metaDataType = metaDataType;
            this.MetaData = metaData;
        }

        protected override string RecordDataToString() {
            string result = string.Format("MetaDataType: 0x{0:X2} | ", metaDataType);
            if(metaData == null) {
                result += "No Meta Data";
            } else {
                result += string.Format("MetaData (len: {0}):", metaData.Length);
                for(int i = 0; i < metaData.Length; i++) {
                    result += string.Format(" 0x{0:X2}", metaData[i]);
                }
            }
            return result;
        }

        public override byte[] Bytes {
            get {
                int metaDataLength = 0;
                if(metaData != null) {
                    metaDataLength = metaData.Length;
                }

                // Takes the four header bytes from RecordHeader's getter, then adds the type and
                // the data: type 0x0102 with data {0xAA} gives the header followed by 0x02, 0x01,
                // 0xAA.
                byte[] bytes = new byte[base.Bytes.Length + 2 + metaDataLength];
                Array.Copy(base.Bytes, bytes, base.Bytes.Length);
                bytes[4] = (byte)(metaDataType & 0xFF);
                bytes[4 + 1] = (byte)((metaDataType >> 8) & 0xFF);

                if(metaDataLength > 0) {
                    Array.Copy(metaData, 0, bytes, 4 + 2, metaDataLength);
                }

                return bytes;
            }
            set {
                // The header's length and type are read first, but the MetaData assignment below
                // then replaces RecordLength with 6 plus the metadata size, so the stored length
                // follows the array rather than bytes 0-1.
                base.Bytes = value;
                metaDataType = (ushort)(value[4] | (value[4 + 1] << 8));
                // Exactly six bytes means there is no metadata, and it is stored as null rather
                // than as an empty array.
                if(value.Length <= (4 + 2)) {
                    MetaData = null;
                } else {
                    byte[] metaData = new byte[value.Length - (4 + 2)];
                    Array.Copy(value, 4 + 2, metaData, 0, value.Length - 4 - 2);
                    MetaData = metaData;
                }
            }
        }

        public ushort MetaDataType {
            get {
                return metaDataType;
            }
            set {
                this.metaDataType = value;
            }
        }

        public byte[] MetaData {
            get {
                return metaData;
            }
            set {
                // Null counts as no metadata and gives the six-byte minimum length.
                if(value == null) {
                    RecordLength = 4 + 2;
                } else {
                    if(value.Length > (ushort.MaxValue - 5)) {
                        throw new ArgumentOutOfRangeException("value", "Meta Data exceeds allowable length for record type");
                    }
                    RecordLength = (ushort)(value.Length + 4 + 2);
                }
                metaData = value;
            }
        }

        /// <summary>
        /// Returns 0 when the metadata is null, so callers need no null check.
        /// </summary>
        public int MetaDataLength {
            get {
                int metaDataLength = 0;
                if(metaData != null) {
                    metaDataLength = metaData.Length;
                }
                return metaDataLength;

            }
        }

    }
}
