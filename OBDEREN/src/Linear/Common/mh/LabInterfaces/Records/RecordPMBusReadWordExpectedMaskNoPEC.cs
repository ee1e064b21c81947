/*
 * Holds a four-byte record on RecordPMBusBaseNoPEC that pairs an expected 16-bit word with a
 * 16-bit mask for one device address and command. Each word is kept in its own field. Payload
 * packs both into four bytes and unpacks them, each word little-endian and the expected word
 * before the mask. ExpectedData and MaskData set them one at a time without checks.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadWordExpectedMaskNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadWordExpectedMaskNoPEC(byte[] bytes)
            : base(bytes, 4, "PMBusReadWordExpectedMaskNoPEC", RECORD_TYPE_PMBUS_READ_WORD_EXPECTED_MASK_NOPEC)
        {
            Bytes = bytes;
        }

        public RecordPMBusReadWordExpectedMaskNoPEC(int deviceAddress, byte command, ushort expectedData, ushort maskData)
            : base(deviceAddress, command, 4, "PMBusReadWordExpectedMaskNoPEC", RECORD_TYPE_PMBUS_READ_WORD_EXPECTED_MASK_NOPEC)
        {
            this.expectedData = expectedData;
            this.maskData = maskData;
        }

        ushort expectedData;
        ushort maskData;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            // The text lists the mask before the expected value, which is the reverse of the
            // payload order.
            return string.Format("{0}MaskData = 0x{1:X4}, ExpectedData = 0x{2:X4}", base.RecordDataToString(), maskData, expectedData);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // An expected word of 0x1234 and a mask of 0xFF00 become {0x34, 0x12, 0x00, 0xFF}.
                return new byte[]{(byte)((expectedData >> 0) & 0xFF), (byte)((expectedData >> 8) & 0xFF), 
                                   (byte)((maskData >> 0) & 0xFF), (byte)((maskData >> 8) & 0xFF)};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Exactly four bytes are required. A null or wrongly sized array throws and leaves
                // both fields as they were.
                if(value == null || value.Length != 4)
                    throw new System.ApplicationException("PayloadLength must have length 4!");
                expectedData = (ushort)((value[1] << 8) | value[0]);
                maskData = (ushort)((value[3] << 8) | value[2]);
            }
        }


        public ushort ExpectedData
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return expectedData;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {expectedData = value;}
        }

        public ushort MaskData
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return maskData;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {maskData = value;}
        }
    }
}
