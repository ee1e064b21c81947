/*
 * Holds a record with a byte array of any length for a device address and command, with an
 * optional PEC request passed to RecordPMBusBase. A record is built either from raw bytes, where
 * the payload length given to the base is what remains after MyHeaderLength, or from an address, a
 * command and data, where it is the data length. One array field backs Payload, Data and
 * RecordDataToString. Only the Data setter also updates RecordLength to follow the array.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordNvmData : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordNvmData(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "NvmData", RECORD_TYPE_NVM_DATA)
        {
            // A null array reports a payload length of zero to the base. Otherwise the base gets
            // the array length minus MyHeaderLength. Both happen before Bytes is assigned here.
            Bytes = bytes;
        }

        public RecordNvmData(int deviceAddress, byte command, bool requestPec, byte[] data)
            : base(deviceAddress, command, requestPec, (data == null ? 0 : data.Length), "NvmData", RECORD_TYPE_NVM_DATA)
        {
            // The array is stored by reference, not copied, so later changes by the caller show
            // through Payload and Data.
            this.data = data;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordNvmData(int deviceAddress, byte command, byte[] data)
            : this(deviceAddress, command, false, data)
        {
        }

        byte[] data;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            string ss = string.Format("{0}", base.RecordDataToString());
            if(this.data == null)
                ss += "NONE";
            else
            {
                // Steps two bytes at a time and reads data[i+1] when it exists. A trailing odd
                // byte is printed on its own.
                for(int i=0; i<data.Length; i+=2)
                {
                    // Each pair is printed high byte first, as a little-endian word. For example,
                    // {0x34, 0x12, 0x07} adds 0x1234,0x07 and then the closing brace.
                    if(i + 1 < data.Length)
                        ss += string.Format("{0}0x{1:X2}{2:X2}", i == 0 ? "" : ",",
                                          data[i+1], data[i]);
                    else
                        ss += string.Format("{0}0x{1:X2}", i == 0 ? "" : ",", data[i]);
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
                // This setter allows up to 65535 bytes and only even lengths, so {0x01, 0x02,
                // 0x03} throws. Null passes both checks and clears the data. RecordLength is left
                // unchanged here.
                if(value != null && value.Length > 65535)
                    throw new System.ApplicationException("Payload can have a maximum length of 65535!");
                if(value != null && value.Length % 2 != 0)
                    throw new System.ApplicationException("Payload length must be an even number!");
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
                // RecordLength is the data length plus eight, so 10 bytes give 18 and null gives
                // 8.
                if(value == null)
                    this.RecordLength = 4 + 4;
                else
                {
                    if(value.Length < 0 || value.Length > 65535)
                        throw new System.ApplicationException("Payload needs to have a length between 0 and 65535!");
                    this.RecordLength = (ushort)(value.Length + 4 + 4);
                }
                this.data = value;
            }
        }
    }
}
