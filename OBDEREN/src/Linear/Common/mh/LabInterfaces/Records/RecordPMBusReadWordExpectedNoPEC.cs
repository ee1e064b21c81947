/*
 * Carries one expected 16-bit word for a device address and command on RecordPMBusBaseNoPEC, so no
 * PEC choice is offered. The value is set by the constructor, the ExpectedData property or the
 * Payload setter. Payload converts it to a two-byte little-endian array and back.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadWordExpectedNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadWordExpectedNoPEC(byte[] bytes)
            : base(bytes, 2, "PMBusReadWordExpectedNoPEC", RECORD_TYPE_PMBUS_READ_WORD_EXPECT_NOPEC)
        {
            Bytes = bytes;
        }

        public RecordPMBusReadWordExpectedNoPEC(int deviceAddress, byte command, ushort expectedData)
            : base(deviceAddress, command, 2, "PMBusReadWordExpectedNoPEC", RECORD_TYPE_PMBUS_READ_WORD_EXPECT_NOPEC)
        {
            this.expectedData = expectedData;
        }

        ushort expectedData;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            return string.Format("{0}ExpectedData = 0x{1:X4}", base.RecordDataToString(), expectedData);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // 0x0102 encodes as {0x02, 0x01}, and a new array is built on every call.
                return new byte[]{(byte)((expectedData >> 0) & 0xFF), (byte)((expectedData >> 8) & 0xFF)};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Anything other than a two-byte array throws. {0x02, 0x01} decodes back to
                // 0x0102.
                if(value == null || value.Length != 2)
                    throw new System.ApplicationException("PayloadLength must have length 2!");
                expectedData = (ushort)((value[1] << 8) | value[0]);
            }
        }


        public ushort ExpectedData
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return expectedData;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {expectedData = value;}
        }
    }
}
