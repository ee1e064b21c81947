/*
 * Models a PMBus modify-byte record whose 2-byte payload holds a mask byte and a desired byte,
 * with or without a PEC request. It is built either from a raw byte array or from address,
 * command, PEC flag and the two values. Payload converts between the two fields and their wire
 * form, and its setter rejects any other length.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    /// <summary>
    /// The payload puts the mask first and the desired value second, the reverse of
    /// ReadByteExpectedMask.
    /// </summary>
    public class RecordPMBusModifyByte : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusModifyByte(byte[] bytes)
            : base(bytes, 2, "PMBusModifyByte", RECORD_TYPE_PMBUS_MODIFY_BYTE)
        {
            Bytes = bytes;
        }

        /// <summary>
        /// Payload length 2 is passed to the base so it agrees with the two bytes the Payload
        /// getter returns.
        /// </summary>
        public RecordPMBusModifyByte(int deviceAddress, byte command, bool requestPec, byte maskData, byte desiredData)
            : base(deviceAddress, command, requestPec, 2, "PMBusModifyByte", RECORD_TYPE_PMBUS_MODIFY_BYTE)
        {
            this.maskData = maskData;
            this.desiredData = desiredData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusModifyByte(int deviceAddress, byte command, byte maskData, byte desiredData)
            : this(deviceAddress, command, false, maskData, desiredData)
        {
        }

        private byte desiredData;
        private byte maskData;

        protected override string RecordDataToString()
        {
            // x2 pads to two lower-case hex digits, so mask 0x0F and desired 0x5 print as
            // maskData: 0x0f, desiredData: 0x05.
            return String.Format(
                "PMBusModifyByte, {0}, maskData: 0x{1:x2}, desiredData: 0x{2:x2}",
                base.RecordDataToString(),
                this.maskData,
                this.desiredData);
        }

        protected override byte[] Payload
        {
            get
            {
                // A new array is built on each read, so editing the returned array does not change
                // the fields.
                return new byte[]
                {
                    this.maskData,
                    this.desiredData
                };
            }

            set
            {
                // Incoming bytes go through setPayloadBytes, which throws ApplicationException on
                // null or a length other than 2.
                this.setPayloadBytes(value);
            }
        }

        private void setPayloadBytes(byte[] bytes)
        {
            // The payload must be exactly 2 bytes, in the order mask then desired value.
            if (bytes == null || bytes.Length != 2)
            {
                throw new ApplicationException("Payload is null or invalid length.");
            }

            // Fields are written only after the length check passes, so a rejected payload leaves
            // the old values in place.
            this.maskData = bytes[0];
            this.desiredData = bytes[1];
        }

        /// <summary>
        /// A new value here appears in the next Payload read, since the getter builds its array
        /// from the fields.
        /// </summary>
        public byte DesiredData
        {
            get
            {
                return this.desiredData;
            }

            set
            {
                this.desiredData = value;
            }
        }

        public byte MaskData
        {
            get
            {
                return this.maskData;
            }

            set
            {
                this.maskData = value;
            }
        }
    }
}
