/*
 * Record without a PEC flag whose 2-byte payload is a signed 16-bit timeout in milliseconds, low
 * byte first. Payload converts the field into and out of those bytes, and the base class places
 * them at offset 7.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusPollUntilACK : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusPollUntilACK(byte[] bytes)
            : base(bytes, 2, "PMBusPollUntilACK", RECORD_TYPE_PMBUS_POLL_UNTIL_ACK)
        {
            // Only a 9-byte array passes both the base minimum and the exact-length check in the
            // Payload setter.
            Bytes = bytes;
        }

        /// <summary>
        /// Stores the timeout as given, so a negative value other than -1 is kept, unlike with the
        /// Timeout setter.
        /// </summary>
        public RecordPMBusPollUntilACK(int deviceAddress, byte command, short timeout)
            : base(deviceAddress, command, 2, "PMBusPollUntilACK", RECORD_TYPE_PMBUS_POLL_UNTIL_ACK)
        {
            this.timeout = timeout;
        }

        private Int16 timeout; // value in ms. If < 0, will poll forever.

        protected override string RecordDataToString()
        {
            return String.Format(
                "{0}, timeout: {1}",
                base.RecordDataToString(),
                this.timeout < 0 ? "endless" : String.Format("{0} ms", this.timeout));
        }

        protected override byte[] Payload
        {
            get
            {
                // The shift is arithmetic, so -1 becomes FF FF and 300 becomes 2C 01.
                return new byte[]
                {
                    (byte) (this.timeout & 0xFF),
                    (byte) ((this.timeout >> 8) & 0xff)
                };
            }

            set
            {
                if (value == null || value.Length != 2)
                {
                    throw new ApplicationException("Payload is null or invalid length.");
                }

                // Casting back to Int16 makes FF FF read as -1; the largest timeout is 32767 ms.
                this.timeout = (Int16) ((value[1] << 8) | value[0]);
            }
        }

        public short Timeout
        {
            get
            {
                return this.timeout;
            }

            set
            {
                this.timeout = value;

                // Any negative timeout is stored as -1.
                if (value < 0)
                {
                    this.timeout = -1;
                }
            }
        }
    }
}
