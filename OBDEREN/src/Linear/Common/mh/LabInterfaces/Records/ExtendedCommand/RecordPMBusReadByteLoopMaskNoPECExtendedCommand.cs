/*
 * Holds a mask byte and a mask-data byte for a PMBus extended read record with no PEC flag. They
 * travel as a two-byte payload, mask at index 0 and mask data at index 1, and are printed in that
 * same order.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadByteLoopMaskNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadByteLoopMaskNoPECExtendedCommand(byte[] bytes)
            : base(bytes, 2, "PMBusReadByteLoopMaskNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_LOOP_MASK_NOPEC)
        {
            // The base is given a payload length of 2 before the whole array goes to the inherited
            // Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusReadByteLoopMaskNoPECExtendedCommand(int deviceAddress, ushort command, byte mask, byte maskData)
            : base(deviceAddress, command, 2, "PMBusReadByteLoopMaskNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_LOOP_MASK_NOPEC)
        {
            this.mask = mask;
            this.maskData = maskData;
        }

		protected override string RecordDataToString()
		{
			// Mask 0x01 with mask data 0x01 appends "0x01, 0x01, " to the base text.
			return string.Format("{0}0x{1:X2}, 0x{2:X2}, ", base.RecordDataToString(), this.mask, this.maskData);
		}

		protected override byte[] Payload
		{
			get
			{
				// A new array is built on each read, so edits to it do not reach the fields.
				return new byte[]
				{
					this.mask,
					this.maskData
				};
			}
			set
			{
				// Null or any other length throws ApplicationException. On success, value[0]
				// becomes Mask and value[1] becomes MaskData.
				if (value == null || 2 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is not specified as LoopMask.");
				}
				this.mask = value[0];
				this.maskData = value[1];
			}
		}

		public byte Mask
		{
			get
			{
				return this.mask;
			}
			set
			{
				this.mask = value;
			}
		}

		public byte MaskData
		{
			get
			{
				return this.maskData;
			}
			set
			{
				this.maskData = value;
			}
		}

		private byte mask;

		private byte maskData;
	}
}
