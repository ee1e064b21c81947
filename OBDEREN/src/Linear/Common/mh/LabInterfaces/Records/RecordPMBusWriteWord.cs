/*
 * Holds one 16-bit data word for a device address and command on RecordPMBusBase with an optional
 * PEC request, and the constructor without a PEC argument uses false. The word is set by a
 * constructor, by Data or by Payload. Payload converts it to two bytes and back, low byte first.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusWriteWord : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusWriteWord(byte[] bytes)
            : base(bytes, 2, "PMBusWriteWord", RECORD_TYPE_PMBUS_WRITE_WORD)
        {
            Bytes = bytes;
        }

        public RecordPMBusWriteWord(int deviceAddress, byte command, bool requestPec, ushort data)
            : base(deviceAddress, command, requestPec, 2, "PMBusWriteWord", RECORD_TYPE_PMBUS_WRITE_WORD)
        {
            this.data = data;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusWriteWord(int deviceAddress, byte command, ushort data)
            : this(deviceAddress, command, false, data)
        {
        }

        ushort data;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            // Printed as four hex digits, so 5 shows as 0x0005.
            return string.Format("{0}Data = 0x{1:X4}", base.RecordDataToString(), data);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // 0x1234 becomes {0x34, 0x12}, and each read builds a new array.
                return new byte[]{(byte)((data >> 0) & 0xFF), (byte)((data >> 8) & 0xFF)};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Null or any length other than two throws before the word changes. {0x34, 0x12}
                // gives back 0x1234.
                if(value == null || value.Length != 2)
                    throw new System.ApplicationException("PayloadLength must have length 2!");
                data = (ushort)((value[1] << 8) | value[0]);
            }
        }

        public ushort Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return data;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {data = value;}
        }
    }
}
