/*
 * Holds a no-PEC PMBus write-word record made of a device address, a one-byte command and a 16-bit
 * data word. The word travels as a two-byte little-endian payload, which the Payload property
 * converts in both directions. RecordDataToString appends the word in hex to the base text.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records {
    public class RecordPMBusWriteWordNoPEC : RecordPMBusBaseNoPEC {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusWriteWordNoPEC(byte[] bytes)
            : base(bytes, 2, "PMBusWriteWordNoPEC", RECORD_TYPE_PMBUS_WRITE_WORD_NOPEC)
        {
            // Once the base constructor has run, this assignment reloads the record from the same
            // array through the inherited Bytes setter.
            Bytes = bytes;
        }

        public RecordPMBusWriteWordNoPEC(int deviceAddress, byte command, ushort data)
            : base(deviceAddress, command, 2, "PMBusWriteWordNoPEC", RECORD_TYPE_PMBUS_WRITE_WORD_NOPEC)
        {
            this.data = data;
        }


        private ushort data;

        //################################################################################################

        protected override string RecordDataToString() {
            return string.Format("{0} | Byte: 0x{1:X4}", base.RecordDataToString(), data);
        }

        //################################################################################################

        protected override byte[] Payload {
            get {
                // Low byte first: data 0xABCD gives {0xCD, 0xAB}.
                return new byte[] {
                       (byte)(data & 0xFF),
                       (byte)((data >> 8) & 0xFF)
                };
            }
            set {
                // Anything other than exactly two bytes throws and leaves the data unchanged;
                // {0xCD, 0xAB} decodes back to 0xABCD.
                if(value == null || value.Length != 2) {
                    throw new ApplicationException("Data bytes do not match data width");
                }
                data = (ushort)((value[1] << 8) | value[0]);
            }
        }

        public ushort Data {
            get {
                return data;
            }
            set {
                data = value;
            }
        }

        //################################################################################################

    }
}
