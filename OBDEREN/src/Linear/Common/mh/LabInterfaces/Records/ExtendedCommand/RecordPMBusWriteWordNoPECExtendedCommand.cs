/*
 * Defines the write-word record without the PEC flag: a 16-bit data value carried as a two-byte
 * payload, low byte first, and shown after the base text as "data = XXXXH". It is built either
 * from a byte array, which is assigned to Bytes, or from an address, a command and the data.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
    public class RecordPMBusWriteWordNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusWriteWordNoPECExtendedCommand(byte[] bytes)
            : base(bytes, 2, "PMBusWriteWordNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_WORD_NOPEC)
        {
            // This constructor sets data only through this Bytes assignment, while the other
            // constructor sets it directly.
            Bytes = bytes;
        }

        public RecordPMBusWriteWordNoPECExtendedCommand(int deviceAddress, ushort command, ushort data)
            : base(deviceAddress, command, 2, "PMBusWriteWordNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_WORD_NOPEC)
        {
            this.data = data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string RecordDataToString()
        {
            return String.Format("{0}, data = {1:X4}H", base.RecordDataToString(), data);
        }

        private ushort data;

        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Data 0x1234 becomes { 0x34, 0x12 }, and the setter below reverses this.
                return new[] { (byte)(data & 0xFF), (byte)((data >> 8) & 0xFF) };
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only a two-byte payload is accepted; null or any other length throws.
                if (value == null || value.Length != 2) throw new ApplicationException("Command must be exactly 2 bytes.");
                data = (ushort)((value[1] << 8) | value[0]);
            }
        }

        public ushort Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return data;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                data = value;
            }
        }
    }
}
