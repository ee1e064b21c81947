/*
 * Holds one data byte for a PMBus extended write record with no PEC flag. The byte is carried as a
 * one-byte payload and shown in text as a labelled hex value.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
    public class RecordPMBusWriteByteNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusWriteByteNoPECExtendedCommand(byte[] bytes)
            : base(bytes, 1, "PMBusWriteByteNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_BYTE_NOPEC)
        {
            // The base gets a payload length of 1 before the array is assigned to the inherited
            // Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusWriteByteNoPECExtendedCommand(int deviceAddress, ushort command, byte data)
            : base(deviceAddress, command, 1, "PMBusWriteByteNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_BYTE_NOPEC)
        {
            this.data = data;
        }

        protected override string RecordDataToString()
        {
            // {0:} inserts the base text as is, and data 0x00 then appends "Payload = 0x00, ".
            return string.Format("{0:}Payload = 0x{1:X2}, ", base.RecordDataToString(), this.data);
        }

        protected override byte[] Payload
        {
            get
            {
                // The array is built fresh on each read, so edits to it are not kept.
                return new byte[1] { this.data };
            }
            set
            {
                // Null or any length other than 1 throws ApplicationException before the field
                // changes.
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
