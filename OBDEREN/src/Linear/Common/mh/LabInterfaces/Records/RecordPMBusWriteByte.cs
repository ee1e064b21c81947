/*
 * Models a one-byte write record on RecordPMBusBase with an optional PEC request, holding a single
 * data byte for a device address and command. Payload wraps that byte in a one-element array and
 * unwraps it again. Data reads or sets the byte directly.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusWriteByte : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusWriteByte(byte[] bytes)
            : base(bytes, 1, "PMBusWriteByte", RECORD_TYPE_PMBUS_WRITE_BYTE)
        {
            Bytes = bytes;
        }

        public RecordPMBusWriteByte(int deviceAddress, byte command, bool requestPec, byte data)
            : base(deviceAddress, command, requestPec, 1, "PMBusWriteByte", RECORD_TYPE_PMBUS_WRITE_BYTE)
        {
            this.data = data;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusWriteByte(int deviceAddress, byte command, byte data)
            : this(deviceAddress, command, false, data)
        {
        }

        byte data;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            // Shown as two hex digits, so 10 prints as 0x0A.
            return string.Format("{0}Data = 0x{1:X2}", base.RecordDataToString(), data);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // A new one-element array is built each time.
                return new byte[]{data};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Only a one-byte array is accepted. Null or an empty array throws instead of
                // clearing the byte.
                if(value == null || value.Length != 1)
                    throw new System.ApplicationException("PayloadLength must have length 1!");
                data = value[0];
            }
        }

        public byte Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return data;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {data = value;}
        }
    }
}
