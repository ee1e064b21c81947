/*
 * Builds the same single-byte record as RecordPMBusWriteByte, but on RecordPMBusBaseNoPEC, so
 * there is no PEC argument. The byte is set by the constructor, by Data or by Payload. Payload
 * converts it to a one-element array and back.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusWriteByteNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusWriteByteNoPEC(byte[] bytes)
            : base(bytes, 1, "PMBusWriteByteNoPEC", RECORD_TYPE_PMBUS_WRITE_BYTE_NOPEC)
        {
            Bytes = bytes;
        }

        public RecordPMBusWriteByteNoPEC(int deviceAddress, byte command, byte data)
            : base(deviceAddress, command, 1, "PMBusWriteByteNoPEC", RECORD_TYPE_PMBUS_WRITE_BYTE_NOPEC)
        {
            this.data = data;
        }

        byte data;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            return string.Format("{0}Data = 0x{1:X2}", base.RecordDataToString(), data);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // Returns a fresh array, so changes to it do not reach the record.
                return new byte[]{data};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Throws for null or any length other than one. Otherwise the first byte becomes
                // the data.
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
