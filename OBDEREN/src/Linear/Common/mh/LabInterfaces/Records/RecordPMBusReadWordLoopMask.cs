/*
 * Holds a 16-bit mask and a 16-bit mask-data word for a device address and command on
 * RecordPMBusBase, with an optional PEC request. The constructor without a PEC argument passes
 * false to the one that takes it. Payload is the only conversion between the two fields and a
 * four-byte array. Mask and MaskData change each field without any check.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadWordLoopMask : RecordPMBusBase
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadWordLoopMask(byte[] bytes)
            : base(bytes, 4, "PMBusReadWordLoopMask", RECORD_TYPE_PMBUS_READ_WORD_LOOP_MASK)
        {
            Bytes = bytes;
        }

        public RecordPMBusReadWordLoopMask(int deviceAddress, byte command, bool requestPec, ushort mask, ushort maskData)
            : base(deviceAddress, command, requestPec, 4, "PMBusReadWordLoopMask", RECORD_TYPE_PMBUS_READ_WORD_LOOP_MASK)
        {
            this.mask = mask;
            this.maskData = maskData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadWordLoopMask(int deviceAddress, byte command, ushort mask, ushort maskData)
            : this(deviceAddress, command, false, mask, maskData)
        {
        }

        /// <summary>
        /// Declared with maskData first, but Payload puts mask in the first two bytes.
        /// </summary>
        ushort maskData;
        ushort mask;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            return string.Format("{0}Mask = 0x{1:X4}, MaskData = 0x{2:X4}", base.RecordDataToString(), mask, maskData);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // A mask of 0x00F0 and mask data of 0x0030 become {0xF0, 0x00, 0x30, 0x00}.
                return new byte[]{(byte)((mask >> 0) & 0xFF), (byte)((mask >> 8) & 0xFF), 
                                  (byte)((maskData >> 0) & 0xFF), (byte)((maskData >> 8) & 0xFF)};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Null or any length other than four throws before either field is written. Bytes
                // 0 and 1 rebuild the mask, and bytes 2 and 3 rebuild the mask data, low byte
                // first.
                if(value == null || value.Length != 4)
                    throw new System.ApplicationException("PayloadLength must have length 4!");
                mask = (ushort)((value[1] << 8) | value[0]);
                maskData = (ushort)((value[3] << 8) | value[2]);
            }
        }


        public ushort Mask
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return mask;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {mask = value;}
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
