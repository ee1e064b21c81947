/*
 * Carries a device address as a two-byte little-endian record payload after the RecordHeader
 * bytes, converting between an int field and raw bytes; of the two constructors, only the int one
 * checks the 0 to 1023 range.
 */
using System;

namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordDeviceAddress : RecordHeader
    {
        private int deviceAddress;

        public RecordDeviceAddress(byte[] bytes) : base(6,7)
        {
            deviceAddress = (ushort)((bytes[5] << 8) | bytes[4]);
        }

        public RecordDeviceAddress(int deviceAddress) : base(6,7)
        {
            // Values outside 0 to 1023 are rejected here, and 1023 (0x03FF) encodes as 0xFF then
            // 0x03.
            if (deviceAddress < 0)
            {
                throw new System.ApplicationException("The mld file format does not support less than 0!");
            }

            if (deviceAddress > 1023)
            {
                throw new System.ApplicationException("The mld file format does not support above 1023!");
            }

            this.deviceAddress = deviceAddress;
        }

        protected override string RecordDataToString()
        {
            return string.Format("Device Address: {0}", deviceAddress);
        }

        public override byte[] Bytes
        {
            get
            {
                byte[] tempBytes = new byte[base.Bytes.Length + 2];
                Array.Copy(base.Bytes, tempBytes, base.Bytes.Length);

                tempBytes[4] = (byte)(deviceAddress & 0xFF);
                tempBytes[5] = (byte)((deviceAddress >> 8) & 0xFF);
                return tempBytes;
            }
            set
            {
                // The array must hold at least six bytes, since offsets 4 and 5 are read after the
                // header is applied, and the decoded value can be anything from 0 to 65535.
                base.Bytes = value;

                deviceAddress = (ushort)((value[5] << 8) | value[4]);
            }
        }

        public int DeviceAddress
        {
            get
            {
                return deviceAddress;
            }

            set
            {
                deviceAddress = value;
            }
        }

    }
}
