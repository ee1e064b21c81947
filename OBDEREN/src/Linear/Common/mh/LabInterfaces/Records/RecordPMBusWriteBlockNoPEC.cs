/*
 * Carries a byte block of any length for a device address and command on RecordPMBusBaseNoPEC. The
 * raw-bytes constructor reports the length left after MyHeaderLength as the payload length. The
 * other constructor reports the data length, or zero for null. One array field backs Payload, Data
 * and the text form, and only the Data setter also keeps RecordLength in step with the array.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusWriteBlockNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusWriteBlockNoPEC(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "PMBusWriteBlockNoPEC", RECORD_TYPE_PMBUS_WRITE_BLOCK_NOPEC)
        {
            Bytes = bytes;
        }

        public RecordPMBusWriteBlockNoPEC(int deviceAddress, byte command, byte[] data)
            : base(deviceAddress, command, (data == null ? 0 : data.Length), "PMBusWriteBlockNoPEC", RECORD_TYPE_PMBUS_WRITE_BLOCK_NOPEC)
        {
            // The caller's array is kept by reference, not copied.
            this.data = data;
        }

        byte[] data;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            string ss = string.Format("{0}", base.RecordDataToString());
            if(this.data == null)
            {
                ss += "Data = NONE";
            }
            else
            {
                ss += "Data = {";
                for(int i=0; i<data.Length; i++)
                {
                    // Every byte gets a trailing space, so {0x01, 0xA0} prints as Data = {0x01
                    // 0xA0 }.
                    ss += string.Format("0x{0:X2} ", data[i]);
                }
                ss += "}";
            }
            return ss;
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                return data;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Arrays of up to 255 bytes pass, 255 included. This setter leaves RecordLength
                // unchanged.
                if(value != null && value.Length > 255)
                    throw new System.ApplicationException("PayloadLength must have length < 255!");
                this.data = value;
            }
        }

        public byte[] Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return data;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                if(value != null && value.Length > 255)
                    throw new System.ApplicationException("PayloadLength must have length < 255!");
                // RecordLength is the block length plus seven, so 16 bytes give 23 and null gives
                // 7.
                if(value == null)
                    this.RecordLength = 4 + 3;
                else
                    this.RecordLength = (ushort)(4 + 3 + value.Length);
                this.data = value;
            }
        }
    }
}
