/*
 * Serializes and parses extended PMBus command records that carry a device address and a command
 * word but no PEC byte. One constructor decodes the header fields from a byte array, and the other
 * takes them as values and checks the address range. The Bytes getter puts the little-endian
 * address and command after the base header, followed by the subclass payload. The setter reverses
 * this and hands any trailing bytes to the abstract Payload property, so subclasses supply only
 * the payload encoding.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
    /// <summary>
    /// Same layout as the PEC variant minus byte 8, so the payload starts at byte 8.
    /// </summary>
    public abstract class RecordPMBusBaseNoPECExtendedCommand : RecordHeader
    {
        /// <summary>
        /// Used both as the payload's start offset and as the header size added to payloadLength
        /// for the base record length.
        /// </summary>
        protected const int MyHeaderLength = 8;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RecordPMBusBaseNoPECExtendedCommand(byte[] bytes, int payloadLength, string commandName, UInt16 recordType)
            : base(payloadLength + MyHeaderLength, recordType)
        {
            if (bytes == null) throw new ArgumentNullException("bytes");
            // The check counts the payload, so a 2-byte payload needs at least 10 bytes even
            // though only offsets 4 to 7 are read here.
            if (bytes.Length < MyHeaderLength + payloadLength) throw new ApplicationException("Insufficient bytes to construct command.");
            // Low byte first: bytes[4]=34H and bytes[5]=01H give address 0134H.
            this.deviceAddress = (UInt16)(((bytes[5]) << 8) | bytes[4]);
            this.command = (UInt16)(((bytes[7]) << 8) | bytes[6]);
            this.commandName = commandName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RecordPMBusBaseNoPECExtendedCommand(int deviceAddress, ushort command, int payloadLength, string commandName, UInt16 recordType)
            : base(payloadLength + MyHeaderLength, recordType)
        {
            if (deviceAddress < 0) throw new ApplicationException("Device address less than zero.");
            // Ten bits at most, so 0x400 or higher is refused while 0x3FF is accepted.
            if (deviceAddress > 0x3FF) throw new ApplicationException("Device address too high.");
            this.deviceAddress = deviceAddress;
            this.command = command;
            this.commandName = commandName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string RecordDataToString()
        {
            // The command is also shown as a Commands enum value, which prints as a plain number
            // when no member matches.
            return String.Format("Extd{0}, deviceAddress={1:X4}H, command={2:X4}H ({3})", commandName,
                                 deviceAddress, command, (RecordHeader.Commands)command);
        }

        public sealed override byte[] Bytes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                byte[] payloadBytes = Payload;
                // Adds four bytes for offsets 4-7; with the assumed 4-byte base header and a
                // 2-byte payload this gives 10 bytes.
                int totalLength = base.Bytes.Length + 4;
                if (payloadBytes != null) totalLength += payloadBytes.Length;
                byte[] result = new byte[totalLength];
                // The base bytes are copied first, so the address and command written next take
                // the place of offsets 4 to 7.
                Array.Copy(base.Bytes, result, base.Bytes.Length);

                result[4] = (byte)(deviceAddress & 0xFF);
                result[5] = (byte)((deviceAddress >> 8) & 0xFF);
                result[6] = (byte)(command & 0xFF);
                result[7] = (byte)((command >> 8) & 0xFF);
                // The payload goes at offset 8, right after the command's high byte.
                if (payloadBytes != null) Array.Copy(payloadBytes, 0, result, MyHeaderLength, payloadBytes.Length);

                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The array needs at least 8 bytes; the payload is whatever follows offset 8.
                base.Bytes = value;
                // These reads follow the base setter, so whatever that setter checks applies
                // before offsets 4 to 7 are decoded.
                deviceAddress = (UInt16)(((value[5]) << 8) | value[4]);
                command = (UInt16)(((value[7]) << 8) | value[6]);
                // Header-only input keeps the previous payload.
                if (value.Length > MyHeaderLength)
                {
                    byte[] payloadBytes = new byte[value.Length - MyHeaderLength];
                    Array.Copy(value, MyHeaderLength, payloadBytes, 0, payloadBytes.Length);
                    Payload = payloadBytes;
                }

            }
        }

        public int DeviceAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return deviceAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // No range check here, whereas the constructor enforces 0 to 3FFH.
                deviceAddress = value;
            }
        }

        public UInt16 Command
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return command;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                command = value;
            }
        }

        protected string CommandName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return commandName;
            }
        }

        /// <summary>
        /// Subclasses define the payload's encoding; the getter may return null, and the setter
        /// receives only the bytes after offset 8.
        /// </summary>
        protected abstract byte[] Payload { get; set; }

        private int deviceAddress;
        private ushort command;
        /// <summary>
        /// Set once by a constructor and shown as the record's label in RecordDataToString.
        /// </summary>
        private readonly string commandName;
    }
}
