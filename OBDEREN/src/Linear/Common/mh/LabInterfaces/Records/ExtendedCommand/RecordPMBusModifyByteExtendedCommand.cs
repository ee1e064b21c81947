/*
 * Holds an extended-command PMBus record whose payload is a mask byte followed by a desired-value
 * byte. A record is built either from its serialized bytes or from a device address, a 16-bit
 * command, a PEC flag and the two data bytes. The four-argument constructor fixes the PEC flag to
 * false. The Payload property converts between the two fields and a two-byte array and rejects any
 * other length. RecordDataToString appends both values in hex to the base text.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand {
    public class RecordPMBusModifyByteExtendedCommand : RecordPMBusBaseExtendedCommand {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusModifyByteExtendedCommand(byte[] bytes)
            : base(bytes, 2, "PMBusModifyByteExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_MODIFY_BYTE)
        {
            // Once the base constructor has run, this assignment reloads the record from the same
            // array through the inherited Bytes setter, which this class does not override.
            Bytes = bytes;
        }

        public RecordPMBusModifyByteExtendedCommand(int deviceAddress, ushort command, bool requestPec, byte maskData, byte desiredData)
            : base(deviceAddress, command, requestPec, 2, "PMBusModifyByteExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_MODIFY_BYTE)
        {
            this.maskData = maskData;
            this.desiredData = desiredData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusModifyByteExtendedCommand(int deviceAddress, ushort command, byte maskData, byte desiredData)
            : this(deviceAddress, command, false, maskData, desiredData)
        {
        }


        private byte desiredData;
        private byte maskData;

        //################################################################################################

        protected override string RecordDataToString() {
            return string.Format("{0} | Mask: : 0x{1:X2} | Desired: 0x{2:X2} ", base.RecordDataToString(), maskData, desiredData);
        }

        //################################################################################################

        protected override byte[] Payload {
            get {
                // Builds a new array on each call, mask first: mask 0xF0 and desired 0x30 give
                // {0xF0, 0x30}.
                return new byte[] { maskData, desiredData };
            }
            set {
                setPayloadBytes(value);
            }
        }

        private void setPayloadBytes(byte[] bytes) {
            // A null or wrongly sized array throws before either field changes, so a failed set
            // leaves the old mask and desired values in place.
            if(bytes == null || bytes.Length != 2) {
                throw new ApplicationException("Data bytes do not match data width");
            }

            this.maskData = bytes[0];
            this.desiredData = bytes[1];
        }

        public byte DesiredData {
            get {
                return desiredData;
            }
            set {
                desiredData = value;
            }
        }

        public byte MaskData {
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
