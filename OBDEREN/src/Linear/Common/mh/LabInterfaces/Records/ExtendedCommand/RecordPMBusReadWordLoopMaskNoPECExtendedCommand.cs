/*
 * Holds a 16-bit mask and a 16-bit mask-data word for a PMBus extended read record with no PEC
 * flag. Both are packed low byte first into a four-byte payload, mask then mask data, and printed
 * in the same order as four-digit hex values.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadWordLoopMaskNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadWordLoopMaskNoPECExtendedCommand(byte[] bytes)
            : base(bytes, 4, "PMBusReadWordLoopMaskNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_LOOP_MASK_NOPEC)
        {
            // The base receives a fixed payload length of 4 before the array is assigned to the
            // inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusReadWordLoopMaskNoPECExtendedCommand(int deviceAddress, ushort command, ushort mask, ushort maskData)
            : base(deviceAddress, command, 4, "PMBusReadWordLoopMaskNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_LOOP_MASK_NOPEC)
        {
            this.mask = mask;
            this.maskData = maskData;
        }

		protected override string RecordDataToString()
		{
			return string.Format("{0}0x{1:X4}, 0x{2:X4}, ", base.RecordDataToString(), this.mask, this.maskData);
		}

		protected override byte[] Payload
		{
			get
			{
				// Mask 0x00F0 with mask data 0x0010 gives {0xF0, 0x00, 0x10, 0x00}.
				return new byte[]
				{
					(byte)(this.mask & 255),
					(byte)(this.mask >> 8 & 255),
					(byte)(this.maskData & 255),
					(byte)(this.maskData >> 8 & 255)
				};
			}
			set
			{
				// Null or any length other than 4 throws ApplicationException and leaves both
				// fields as they were.
				if (value == null || 4 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is not specified as LoopMask.");
				}
				// Each word is rebuilt with the odd-index byte as the high byte.
				this.mask = (ushort)(value[1] << 8 | value[0]);
				this.maskData = (ushort)(value[3] << 8 | value[2]);
			}
		}

		public ushort Mask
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

		public ushort MaskData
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

		private ushort mask;

		private ushort maskData;
	}
}
