/*
 * Record with a PEC flag whose 4-byte payload is a 16-bit mask followed by a 16-bit desired value,
 * each stored low byte first. The Payload accessors convert between the two ushort fields and
 * those bytes, and the base class places the bytes at offset 8.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusModifyWord : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusModifyWord(byte[] bytes)
            : base(bytes, 4, "PMBusModifyWord", RECORD_TYPE_PMBUS_MODIFY_WORD)
        {
            // The base requires at least 12 bytes and setPayloadBytes requires exactly 4 after the
            // header, so only a 12-byte array is accepted here.
            Bytes = bytes;
        }

        /// <summary>
        /// The base checks that the address is in 0..1023; the mask and desired value are stored as
        /// given.
        /// </summary>
        public RecordPMBusModifyWord(int deviceAddress, byte command, bool requestPec, ushort maskData, ushort desiredData)
            : base(deviceAddress, command, requestPec, 4, "PMBusModifyWord", RECORD_TYPE_PMBUS_MODIFY_WORD)
        {
            this.maskData = maskData;
            this.desiredData = desiredData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusModifyWord(int deviceAddress, byte command, ushort maskData, ushort desiredData)
            : this(deviceAddress, command, false, maskData, desiredData)
        {
        }

        private ushort desiredData;
        private ushort maskData;

        protected override string RecordDataToString()
        {
            // The x2 format pads to at least two hex digits, so 0x1234 prints as 1234.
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
                // Example: mask 0x00F0 and desired 0x0030 give the bytes F0 00 30 00.
                return new byte[]
                {
                    (byte) (this.maskData & 0xff),
                    (byte) (this.maskData >> 8),

                    (byte) (this.desiredData & 0xff),
                    (byte) (this.desiredData >> 8)
                };
            }

            set
            {
                this.setPayloadBytes(value);
            }
        }

        private void setPayloadBytes(byte[] bytes)
        {
            // Rejects anything but exactly four bytes; the base Bytes setter passes everything
            // after offset 8, so a longer record also fails here.
            if (bytes == null || bytes.Length != 4)
            {
                throw new ApplicationException("Payload is null or invalid length.");
            }

            // Rebuilds each word low byte first, the reverse of the getter.
            this.maskData = (ushort) (bytes[0] | (bytes[1] << 8));
            this.desiredData = (ushort) (bytes[2] | (bytes[3] << 8));
        }

        public UInt16 DesiredData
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

        public UInt16 MaskData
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
