/*
 * Uses the same byte-array mapping as the PEC-flag variant but without the flag: a little-endian
 * device address at offsets 4–5, the command at 6, and the subclass payload from 7 on. The sealed
 * Bytes getter joins the base header, these three bytes and the abstract Payload. Assigning Bytes
 * splits them again and hands the tail to the Payload setter. Subclasses build from bytes by
 * calling the byte-array constructor and then assigning Bytes, or build from values through the
 * address-checking constructor.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public abstract class RecordPMBusBaseNoPEC : RecordHeader
    {
        /*
            I2CCommand packet format:
            local_addr: u16 (NB should be u10, protocol is actually written with u10s in mind)
            command: u8
            then command-specific data, no length specifier (length is derived from total packet length)

            Note: Don't include the total length here in the subclasses - it will already
            be included in the base class constructor!
         */

        private int deviceAddress;
        private byte command;

        private readonly string commandName;

        /// <summary>
        /// Also the payload start offset used by both Bytes accessors.
        /// </summary>
        protected const int MyHeaderLength = 7; // deviceAddress : 2, command : 1

        /// <summary>
        /// The record length is payloadLength + 7; an array below that length, e.g. 8 bytes for a
        /// 2-byte payload, is rejected.
        /// </summary>
        protected RecordPMBusBaseNoPEC(Byte[] bytes, int payloadLength, String commandName, UInt16 recordType) : base((UInt16) (payloadLength + MyHeaderLength), recordType)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException("Parameter bytes cannot be null.");
            }

            if (bytes.Length < (MyHeaderLength + payloadLength))
            {
                throw new ApplicationException("Parameter bytes does not contain enough data to represent this type.");
            }

            // Low byte at 4, high byte at 5: 0x10 then 0x01 give 0x110.
            this.deviceAddress = (UInt16)((bytes[5] << 8) | (bytes[4]));
            this.command = bytes[6];

            this.commandName = commandName;
        }

        /// <summary>
        /// Only addresses 0..1023 (ten bits) pass.
        /// </summary>
        protected RecordPMBusBaseNoPEC(int deviceAddress, byte command, int payloadLength, String commandName, UInt16 recordType) : base((UInt16) (payloadLength + MyHeaderLength), recordType)
        {
            if (deviceAddress < 0)
            {
                throw new ApplicationException("madevice address value must not be less than 0.");
            }

            if (deviceAddress > 0b11_1111_1111)
            {
                throw new ApplicationException("madevice address value cannot be greater than 1023 (0b11_1111_1111).");
            }

            this.deviceAddress = deviceAddress;
            this.command = command;
            this.commandName = commandName;
        }

        /// <summary>
        /// The final field shows the command as a Commands enum name, or as its number if that
        /// value is not defined.
        /// </summary>
        protected override string RecordDataToString()
        {
            return String.Format(
                "command: {0}, deviceAddress: 0x{1:x3}, command: 0x{2:x2} ({3})",
                this.commandName,
                this.deviceAddress,
                this.command,
                (Commands) this.command);
        }

        public sealed override Byte[] Bytes
        {
            get
            {
                Byte[] payload = this.Payload;
                // Adds 3 for address and command; the payload length is added only when the
                // payload is non-null.
                int len = base.Bytes.Length + 3;

                if(payload != null)
                {
                    len += payload.Length;
                }

                Byte[] result = new Byte[len];
                Array.Copy(base.Bytes, result, base.Bytes.Length);

                // Overwrites offsets 4–6 after copying the base bytes; the payload follows
                // directly at offset 7.
                result[4] = (Byte)(deviceAddress & 0xFF);
                result[5] = (Byte)((deviceAddress >> 8) & 0xFF);
                result[6] = this.command;

                if (payload != null)
                {
                    Array.Copy(payload, 0, result, 7, payload.Length);
                }

                return result;
            }

            set
            {
                // An array shorter than 7 bytes cannot get past the index reads below.
                base.Bytes = value;

                this.deviceAddress = (UInt16) ((value[5] << 8) | (value[4]));
                this.command = value[6];

                // A 7-byte array skips the Payload setter, so the existing payload stays as it
                // was.
                if (value.Length > MyHeaderLength)
                {
                    Byte[] payload = new Byte[value.Length - MyHeaderLength];
                    Array.Copy(
                        value,
                        MyHeaderLength,
                        payload,
                        0,
                        payload.Length);
                    this.Payload = payload;
                }
            }
        }

        protected abstract Byte[] Payload
        {
            get;
            set;
        }

        public int DeviceAddress
        {
            get
            {
                return this.deviceAddress;
            }

            set
            {
                this.deviceAddress = value;
            }
        }

        public byte Command
        {
            get
            {
                return this.command;
            }

            set
            {
                this.command = value;
            }
        }

        protected String CommandName
        {
            get
            {
                return this.commandName;
            }
        }
    }
}
