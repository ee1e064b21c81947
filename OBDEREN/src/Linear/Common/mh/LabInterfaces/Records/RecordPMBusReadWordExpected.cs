/*
 * Represents a two-byte expected-word record on RecordPMBusBase with an optional PEC request,
 * holding one 16-bit value. The value comes from a constructor argument, the ExpectedData property
 * or the Payload setter. Payload converts it to two bytes and back in little-endian order.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadWordExpected : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadWordExpected(byte[] bytes)
            : base(bytes, 2, "PMBusReadWordExpected", RECORD_TYPE_PMBUS_READ_WORD_EXPECT)
        {
            Bytes = bytes;
        }

        public RecordPMBusReadWordExpected(int deviceAddress, byte command, bool requestPec, ushort expectedData)
            : base(deviceAddress, command, requestPec, 2, "PMBusReadWordExpected", RECORD_TYPE_PMBUS_READ_WORD_EXPECT)
        {
            this.expectedData = expectedData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadWordExpected(int deviceAddress, byte command, ushort expectedData)
            : this(deviceAddress, command, false, expectedData)
        {
        }

        ushort expectedData;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            // Printed as four uppercase hex digits, so 0xFF shows as 0x00FF.
            return string.Format("{0}ExpectedData = 0x{1:X4}", base.RecordDataToString(), expectedData);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // The low byte comes first, so 0xABCD gives {0xCD, 0xAB}. A fresh array is
                // returned each time.
                return new byte[]{(byte)((expectedData >> 0) & 0xFF), (byte)((expectedData >> 8) & 0xFF)};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Rejects null or any length other than two before changing the value. {0xCD,
                // 0xAB} rebuilds 0xABCD.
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
