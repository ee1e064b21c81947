/*
 * Holds one data byte for a PMBus extended write record with a PEC request flag. It maps the byte
 * to a one-byte payload and to labelled hex text. The constructor without a PEC argument forwards
 * to the full one with false.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
    public class RecordPMBusWriteByteExtendedCommand : RecordPMBusBaseExtendedCommand
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusWriteByteExtendedCommand(byte[] bytes)
            : base(bytes, 1, "PMBusWriteByteExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_BYTE)
        {
            // The base is given a fixed payload length of 1, and then the array goes to the
            // inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusWriteByteExtendedCommand(int deviceAddress, ushort command, bool requestPec, byte data)
            : base(deviceAddress, command, requestPec, 1, "PMBusWriteByteExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_BYTE)
        {
            this.data = data;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusWriteByteExtendedCommand(int deviceAddress, ushort command, byte data)
            : this(deviceAddress, command, false, data)
        {
        }

        protected override string RecordDataToString()
        {
            // The empty format in {0:} prints the base text unchanged. Data 0x7F then appends
            // "Payload = 0x7F, ".
            return string.Format("{0:}Payload = 0x{1:X2}, ", base.RecordDataToString(), this.data);
        }

        protected override byte[] Payload
        {
            get
            {
                // A new array is built on each read, so callers cannot alter the field through it.
                return new byte[1] { this.data };
            }
            set
            {
                // Null or any length other than 1 throws ApplicationException and keeps the old
                // byte.
                if (value == null || 1 != value.Length)
                {
                    throw new ApplicationException("Payload is not specified as expected.");
                }
                this.data = value[0];
            }
        }

        public byte Data { get { return data; } set { this.data = value; } }

        private byte data;
    }
}
