/*
 * Holds the fields shared by PMBus records that carry a PEC flag, and moves them into and out of a
 * flat byte array. The layout is a little-endian device address at offsets 4–5, the command byte
 * at 6, a PEC flag byte at 7, and the subclass payload from offset 8 on. The sealed Bytes getter
 * joins the base header, these four bytes and whatever the abstract Payload getter returns.
 * Assigning Bytes splits the array again and passes the tail to the Payload setter. Subclasses
 * built from bytes call the byte-array constructor and then assign Bytes; subclasses built from
 * values use the address-checking constructor.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public abstract class RecordPMBusBase : RecordHeader
    {
        /*
            I2CCommand packet format:
            local_addr: u16 (NB should be u10, protocol is actually written with u10s in mind)
            command: u8
            request_pec: bool
            then command-specific data, no length specifier (length is derived from total packet length)

            Note: Don't include the total length here in the subclasses - it will already
            be included in the base class constructor!
         */

        private int deviceAddress;
        private byte command;
        private bool requestPec;

        private readonly string commandName;

        /// <summary>
        /// Also the offset where the payload starts, since the header fields end at byte 7 and the
        /// Bytes setter copies the payload from this offset.
        /// </summary>
        protected const int MyHeaderLength = 8; // deviceAddress : 2, command : 1, requestPec : 1

        /// <summary>
        /// Passes payloadLength + 8 to the base as the record length, so subclasses give only their
        /// payload size. It rejects a null array and any array shorter than that total, e.g. 11
        /// bytes when the payload is 4 and 12 are needed.
        /// </summary>
        protected RecordPMBusBase(Byte[] bytes, int payloadLength, String commandName, UInt16 recordType) : base((UInt16) (payloadLength + MyHeaderLength), recordType)
        {
            if (bytes == null)
            {
                throw new ArgumentNullException("Parameter bytes cannot be null.");
            }

            if (bytes.Length < (MyHeaderLength + payloadLength))
            {
                throw new ApplicationException("Parameter bytes does not contain enough data to represent this type.");
            }

            // Little-endian: bytes[4]=0x34 and bytes[5]=0x02 give address 0x234 (564).
            this.deviceAddress = (UInt16)((bytes[5] << 8) | (bytes[4]));
            this.command = bytes[6];
            // Any non-zero byte counts as true.
            this.requestPec = bytes[7] != 0;

            this.commandName = commandName;
        }

        /// <summary>
        /// Accepts only addresses 0..1023, the ten bits the protocol uses; the payload is left for
        /// the subclass to store.
        /// </summary>
        protected RecordPMBusBase(int deviceAddress, byte command, bool requestPec, int payloadLength, String commandName, UInt16 recordType) : base((UInt16) (payloadLength + MyHeaderLength), recordType)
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
            this.requestPec = requestPec;
            this.commandName = commandName;
        }

        /// <summary>
        /// The last field casts the command to the Commands enum, which prints its name when the
        /// value is defined and the number otherwise.
        /// </summary>
        protected override string RecordDataToString()
        {
            return String.Format(
                "command: {0}, requestPec: {1}, deviceAddress: 0x{2:x3}, command: 0x{3:x2} ({4})",
                this.commandName,
                this.requestPec ? "true" : "false",
                this.deviceAddress,
                this.command,
                (Commands) this.command);
        }

        public sealed override Byte[] Bytes
        {
            get
            {
                Byte[] payload = this.Payload;
                // Adds 4 for address, command and PEC flag; a null payload adds nothing more.
                int len = base.Bytes.Length + 4;

                if(payload != null)
                {
                    len += payload.Length;
                }

                Byte[] result = new Byte[len];
                Array.Copy(base.Bytes, result, base.Bytes.Length);

                // Written after the base copy so that offsets 4–7 hold the PMBus fields; the
                // address is split low byte first, the reverse of the parse.
                result[4] = (Byte)(deviceAddress & 0xFF);
                result[5] = (Byte)((deviceAddress >> 8) & 0xFF);
                result[6] = this.command;
                result[7] = (Byte)(this.requestPec ? 1 : 0);

                if (payload != null)
                {
                    Array.Copy(payload, 0, result, 8, payload.Length);
                }

                return result;
            }

            set
            {
                // The base parses its part first; an array shorter than 8 bytes then cannot get
                // past the index reads below.
                base.Bytes = value;

                this.deviceAddress = (UInt16) ((value[5] << 8) | (value[4]));
                this.command = value[6];
                this.requestPec = value[7] != 0;

                // With exactly 8 bytes there is no payload, so the Payload setter is not called
                // and the subclass keeps its previous payload.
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

        /// <summary>
        /// Subclass bytes placed at offset 8. The getter may return null for no payload. The setter
        /// receives everything after the 8 header bytes, so its length check decides which array
        /// sizes are accepted.
        /// </summary>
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

        public bool RequestPec
        {
            get
            {
                return this.requestPec;
            }

            set
            {
                this.requestPec = value;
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
