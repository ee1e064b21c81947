/*
 * Holds a 16-bit mask and a 16-bit mask-data value for a polling word read and converts them to
 * and from a four-byte little-endian payload. The byte-array constructor passes the bytes to the
 * base with a fixed payload length of 4 and then assigns Bytes. The other constructor stores the
 * two words directly. RecordDataToString appends both words to the base text.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    /// <summary>
    /// The same four-byte mask and mask-data layout as the word polling record, but derived from
    /// the no-packet-error-checking base.
    /// </summary>
    public class RecordPMBusReadWordLoopMaskNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadWordLoopMaskNoPEC(byte[] bytes)
            : base(bytes, 4, "PMBusReadWordLoopMaskNoPEC", RECORD_TYPE_PMBUS_READ_WORD_LOOP_MASK_NOPEC)
        {
            Bytes = bytes;
        }

        public RecordPMBusReadWordLoopMaskNoPEC(int deviceAddress, byte command, ushort mask, ushort maskData)
            : base(deviceAddress, command, 4, "PMBusReadWordLoopMaskNoPEC", RECORD_TYPE_PMBUS_READ_WORD_LOOP_MASK_NOPEC)
        {
            this.mask = mask;
            this.maskData = maskData;
        }

        ushort maskData;
        ushort mask;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            // Both words print as four uppercase hex digits, so mask 0x00FF with data 0x0012 logs
            // as "Mask = 0x00FF, MaskData = 0x0012".
            return string.Format("{0}Mask = 0x{1:X4}, MaskData = 0x{2:X4}", base.RecordDataToString(), mask, maskData);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // Mask 0xF00F with data 0x1234 gives {0x0F, 0xF0, 0x34, 0x12}. Each call builds a
                // new array, so changing the returned bytes does not alter the record.
                return new byte[]{(byte)((mask >> 0) & 0xFF), (byte)((mask >> 8) & 0xFF), 
                                  (byte)((maskData >> 0) & 0xFF), (byte)((maskData >> 8) & 0xFF)};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // A null or wrong-length payload throws before either field is assigned, so the
                // record keeps its old values.
                if(value == null || value.Length != 4)
                    throw new System.ApplicationException("PayloadLength must have length 4!");
                // The byte order matches the getter, so a payload round-trips unchanged.
                mask = (ushort)((value[1] << 8) | value[0]);
                maskData = (ushort)((value[3] << 8) | value[2]);
            }
        }


        /// <summary>
        /// The Mask and MaskData setters change only their field and never touch the record length,
        /// which stays valid because the payload is always four bytes.
        /// </summary>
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
