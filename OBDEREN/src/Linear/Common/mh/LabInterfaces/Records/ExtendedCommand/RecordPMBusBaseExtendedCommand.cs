/*
 * Writes and reads a record that holds a device address, a 16-bit command and a requestPec flag
 * after the base record bytes, followed by a payload that each derived class packs and unpacks
 * through the abstract Payload property. A record is built either from a byte array or from field
 * values. Both constructors give the base a length of payload length plus the nine header bytes.
 * The Bytes getter joins the base bytes, these fields and Payload into one array, and the setter
 * splits such an array back, handing every byte past the header to Payload.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
    public abstract class RecordPMBusBaseExtendedCommand : RecordHeader
    {
        /// <summary>
        /// Header layout: offsets 4-5 hold the device address, 6-7 the command and 8 the PEC flag,
        /// so the payload starts at offset 9.
        /// </summary>
        protected const int MyHeaderLength = 9;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RecordPMBusBaseExtendedCommand(byte[] bytes, int payloadLength, string commandName, UInt16 recordType)
            : base(payloadLength + MyHeaderLength, recordType)
        {
            if (bytes == null) throw new ArgumentNullException("bytes");
            // A write-word record needs 9 + 2 = 11 bytes, so a shorter array is refused here
            // before any index is read.
            if (bytes.Length < MyHeaderLength + payloadLength) throw new ApplicationException("Insufficient bytes to construct command.");
            // Both 16-bit values are stored low byte first, so bytes 0x40 and 0x01 at offsets 4
            // and 5 give address 0x0140.
            this.deviceAddress = (UInt16)(((bytes[5]) << 8) | bytes[4]);
            this.command = (UInt16)(((bytes[7]) << 8) | bytes[6]);
            this.requestPec = bytes[8] != 0;
            this.commandName = commandName;
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected RecordPMBusBaseExtendedCommand(int deviceAddress, ushort command, bool requestPec, int payloadLength, string commandName, UInt16 recordType)
            : base(payloadLength + MyHeaderLength, recordType)
        {
            if (deviceAddress < 0) throw new ApplicationException("Device address less than zero.");
            // Addresses must fit in ten bits, 0 to 0x3FF, which the two address bytes in Bytes can
            // hold.
            if (deviceAddress > 0x3FF) throw new ApplicationException("Device address too high.");
            this.deviceAddress = deviceAddress;
            this.command = command;
            this.requestPec = requestPec;
            this.commandName = commandName;
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string RecordDataToString()
        {
            // The command is also shown by its RecordHeader.Commands name, and a value with no
            // matching member prints as its number, as enum formatting does.
            return String.Format("Extd{0}{1}, deviceAddress={2:X4}H, command={3:X4}H ({4})", commandName,
                                 requestPec ? ",RQPEC" : "", deviceAddress, command, (RecordHeader.Commands)command);
        }        

        public sealed override byte[] Bytes 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                byte[] payloadBytes = Payload;
                // Five bytes for the address, command and PEC flag are added to the base bytes,
                // then the payload length. Payload is read once above, so it is built a single
                // time.
                int totalLength = base.Bytes.Length + 5;
                if (payloadBytes != null) totalLength += payloadBytes.Length;
                byte[] result = new byte[totalLength];
                Array.Copy(base.Bytes, result, base.Bytes.Length);

                // Fields overwrite offsets 4 to 8 of the copy, low byte first. For example,
                // command 0x1234 is written as 0x34 then 0x12, and the PEC flag becomes 1 or 0.
                result[4] = (byte)(deviceAddress & 0xFF);
                result[5] = (byte)((deviceAddress >> 8) & 0xFF);
                result[6] = (byte)(command & 0xFF);
                result[7] = (byte)((command >> 8) & 0xFF);
                result[8] = (byte) (requestPec ? 1 : 0);
                if(payloadBytes!=null) Array.Copy(payloadBytes, 0, result, MyHeaderLength, payloadBytes.Length);

                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Callers must pass at least nine bytes, since offsets 4 to 8 are read right after
                // the base takes the array.
                base.Bytes = value;
                deviceAddress = (UInt16)(((value[5]) << 8) | value[4]);
                command = (UInt16)(((value[7]) << 8) | value[6]);
                requestPec = value[8] != 0;
                // An array of exactly nine bytes leaves Payload unset, so the derived fields keep
                // their old values. A longer array passes all trailing bytes to Payload, whose
                // setter decides whether that length fits.
                if (value.Length > MyHeaderLength)
                {
                    byte[] payloadBytes=new byte[value.Length-MyHeaderLength];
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

        public bool RequestPec 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                return requestPec; 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
                requestPec = value; 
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
        /// Derived classes convert their own fields to and from the bytes that follow the nine-byte
        /// header.
        /// </summary>
        protected abstract byte[] Payload { get; set; }

        private int deviceAddress;
        private ushort command;
        private bool requestPec;
        private readonly string commandName;
    }
}
