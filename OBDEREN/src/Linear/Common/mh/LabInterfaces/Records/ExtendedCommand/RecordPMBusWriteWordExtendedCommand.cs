/*
 * Defines the write-word form of the extended record: a 16-bit data value carried as a two-byte
 * payload, low byte first, and shown after the base text as "data = XXXXH". The record can be
 * rebuilt from bytes, where the base constructor checks the length and assigning Bytes re-parses
 * the array and fills data through Payload. It can also be built from fields, and the
 * three-argument form turns PEC requesting off.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
    public class RecordPMBusWriteWordExtendedCommand : RecordPMBusBaseExtendedCommand
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusWriteWordExtendedCommand(byte[] bytes)
            : base(bytes, 2, "PMBusWriteWordExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_WORD)
        {
            // Assigning Bytes runs the base setter, which passes bytes 9 and 10 to Payload, so
            // data is set here.
            Bytes = bytes;
        }

        public RecordPMBusWriteWordExtendedCommand(int deviceAddress, ushort command, bool requestPec, ushort data)
            : base(deviceAddress, command, requestPec, 2, "PMBusWriteWordExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_WORD)
        {
            this.data = data;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusWriteWordExtendedCommand(int deviceAddress, ushort command, ushort data)
            : this(deviceAddress, command, false, data)
        {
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
                // Data 0xABCD becomes { 0xCD, 0xAB }, and the setter below reverses this.
                return new[] { (byte)(data&0xFF), (byte)((data>>8)&0xFF)  }; 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                // Trailing bytes other than exactly two are refused, so a Bytes array longer than
                // eleven bytes throws here.
                if (value==null || value.Length!=2) throw new ApplicationException("Command must be exactly 2 bytes.");
                data = (ushort)((value[1]<<8)|value[0]); 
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
