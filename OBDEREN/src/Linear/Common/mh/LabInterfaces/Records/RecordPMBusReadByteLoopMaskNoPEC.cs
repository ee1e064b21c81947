/*
 * Models a two-byte record on RecordPMBusBaseNoPEC that carries a device address and a command
 * plus a mask byte and a mask-data byte. The two fields are filled by the address/command
 * constructor, by the Mask and MaskData setters, or from raw bytes. Payload is the single place
 * that turns them into a byte array and back, with mask always first.
 */
using System;
using System.Runtime.CompilerServices;


namespace Linear.common.mh.LabInterfaces.Records
{
    public class RecordPMBusReadByteLoopMaskNoPEC : RecordPMBusBaseNoPEC
    {
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadByteLoopMaskNoPEC(byte[] bytes)
            : base(bytes, 2, "PMBusReadByteLoopMaskNoPEC", RECORD_TYPE_PMBUS_READ_BYTE_LOOP_MASK_NOPEC)
        {
            Bytes = bytes;
        }

        public RecordPMBusReadByteLoopMaskNoPEC(int deviceAddress, byte command, byte mask, byte maskData)
            : base(deviceAddress, command, 2, "PMBusReadByteLoopMaskNoPEC", RECORD_TYPE_PMBUS_READ_BYTE_LOOP_MASK_NOPEC)
        {
            this.mask = mask;
            this.maskData = maskData;
        }

        byte maskData;
        byte mask;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override string RecordDataToString()
        {
            // Unlike the word records, both values are printed in decimal, so a mask of 0x0F shows
            // as 15.
            return string.Format("{0}Mask = {1}, MaskData = {2}", base.RecordDataToString(), mask, maskData);
        }


        protected override byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get
            {
                // A new two-element array is built on every read, so editing it does not change
                // the record.
                return new byte[]{mask, maskData};
            }
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set
            {
                // Any array that is null or not exactly two bytes long throws before either field
                // changes.
                if(value == null || value.Length != 2)
                    throw new System.ApplicationException("PayloadLength must have length 2!");
                mask = value[0];
                maskData = value[1];
            }
        }

        public byte Mask
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return mask;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {mask = value;}
        }

        public byte MaskData
        {
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get {return maskData;}
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set {maskData = value;}
        }

    }
}
