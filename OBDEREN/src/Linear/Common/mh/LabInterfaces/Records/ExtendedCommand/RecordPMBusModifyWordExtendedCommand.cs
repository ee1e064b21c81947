/*
 * Holds an extended-command PMBus record whose payload is a 16-bit mask followed by a 16-bit
 * desired value. A record is built either from its serialized bytes or from a device address, a
 * 16-bit command, a PEC flag and the two words. The four-argument constructor fixes the PEC flag
 * to false. The Payload property converts the two words to and from a four-byte little-endian
 * array and rejects any other length. RecordDataToString appends both words in hex to the base
 * text.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand {
    public class RecordPMBusModifyWordExtendedCommand : RecordPMBusBaseExtendedCommand {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusModifyWordExtendedCommand(byte[] bytes)
            : base(bytes, 4, "PMBusModifyWordExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_MODIFY_WORD)
        {
            // Once the base constructor has run, this assignment reloads the record from the same
            // array through the inherited Bytes setter, which this class does not override.
            Bytes = bytes;
        }

        public RecordPMBusModifyWordExtendedCommand(int deviceAddress, ushort command, bool requestPec, ushort maskData, ushort desiredData)
            : base(deviceAddress, command, requestPec, 4, "PMBusModifyWordExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_MODIFY_WORD)
        {
            this.maskData = maskData;
            this.desiredData = desiredData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusModifyWordExtendedCommand(int deviceAddress, ushort command, ushort maskData, ushort desiredData)
            : this(deviceAddress, command, false, maskData, desiredData)
        {
        }


        private ushort desiredData;
        private ushort maskData;

        //################################################################################################

        protected override string RecordDataToString() {
            return string.Format("{0} | Mask: : 0x{1:X4} | Desired: 0x{2:X4} ", base.RecordDataToString(), maskData, desiredData);
        }

        //################################################################################################

        protected override byte[] Payload {
            get {
                // Each word is written low byte first, mask before desired: mask 0x1234 and
                // desired 0x00FF give {0x34, 0x12, 0xFF, 0x00}.
                return new byte[] {
                       (byte)(maskData & 0xFF),
                       (byte)((maskData >> 8) & 0xFF),
                       (byte)(desiredData & 0xFF),
                       (byte)((desiredData >> 8) & 0xFF)
                };
            }
            set {
                setPayloadBytes(value);
            }
        }

        private void setPayloadBytes(byte[] bytes) {
            // A null array, or any length other than four, throws before either field changes, so
            // the previous words are kept.
            if(bytes == null || bytes.Length != 4) {
                throw new ApplicationException("Data bytes do not match data width");
            }

            // Reverses the getter: bytes {0x34, 0x12} rebuild mask 0x1234, and bytes 2-3 rebuild
            // the desired word the same way.
            this.maskData = (ushort)((bytes[0]) | (bytes[1] << 8));
            this.desiredData = (ushort)((bytes[2]) | (bytes[3] << 8));
        }

        public ushort DesiredData {
            get {
                return desiredData;
            }
            set {
                desiredData = value;
            }
        }

        public ushort MaskData {
            get {
                return maskData;
            }
            set {
                maskData = value;
            }
        }

        //################################################################################################

    }
}
