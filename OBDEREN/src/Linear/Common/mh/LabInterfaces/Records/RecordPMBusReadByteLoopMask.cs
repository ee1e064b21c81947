/*
 * Record with a PEC flag whose 2-byte payload is a mask byte followed by a mask-data byte, placed
 * by the base at offset 8.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadByteLoopMask : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadByteLoopMask(byte[] bytes)
            : base(bytes, 2, "PMBusReadByteLoopMask", RECORD_TYPE_PMBUS_READ_BYTE_LOOP_MASK)
        {
            // The base needs at least 10 bytes and the Payload setter exactly 2 after the header,
            // so only a 10-byte array works.
            Bytes = bytes;
        }

        /// <summary>
        /// Takes mask before maskData, matching the payload order; the base checks the address
        /// range.
        /// </summary>
        public RecordPMBusReadByteLoopMask(int deviceAddress, byte command, bool requestPec, byte mask, byte maskData)
            : base(deviceAddress, command, requestPec, 2, "PMBusReadByteLoopMask", RECORD_TYPE_PMBUS_READ_BYTE_LOOP_MASK)
        {
            this.mask = mask;
            this.maskData = maskData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadByteLoopMask(int deviceAddress, byte command, byte mask, byte maskData)
            : this(deviceAddress, command, false, mask, maskData)
        {
        }

        private byte maskData;
        private byte mask;

        protected override string RecordDataToString()
        {
            return String.Format(
                "PMBusReadByteLoopMask, {0}, mask: 0x{1:x2}, maskData: 0x{2:x2}",
                base.RecordDataToString(),
                this.mask,
                this.maskData);
        }

        protected override byte[] Payload
        {
            get
            {
                // Puts mask at offset 8 and maskData at offset 9 of the full record.
                return new byte[]
                {
                    this.mask,
                    this.maskData
                };
            }

            set
            {
                // Rejects null and any length other than two.
                if (value == null || value.Length != 2)
                {
                    throw new ApplicationException("Payload is null or invalid length.");
                }

                this.mask = value[0];
                this.maskData = value[1];
            }
        }

        public byte Mask
        {
            get
            {
                return this.mask;
            }

            set
            {
                this.mask = value;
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
