/*
 * Holds a 16-bit mask and a 16-bit mask-data word for a PMBus extended read record with a PEC
 * request flag. The four-byte payload packs each word low byte first, mask in bytes 0–1 and mask
 * data in bytes 2–3, and the text form uses the same order. The constructor without a PEC argument
 * forwards to the full one with false. Every route gives the base a payload length of 4.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadWordLoopMaskExtendedCommand : RecordPMBusBaseExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadWordLoopMaskExtendedCommand(byte[] bytes)
            : base(bytes, 4, "PMBusReadWordLoopMaskExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_LOOP_MASK)
        {
            // The base is given a fixed payload length of 4, and then the array goes to the
            // inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusReadWordLoopMaskExtendedCommand(int deviceAddress, ushort command, bool requestPec, ushort mask, ushort maskData)
            : base(deviceAddress, command, requestPec, 4, "PMBusReadWordLoopMaskExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_LOOP_MASK)
        {
            this.mask = mask;
            this.maskData = maskData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadWordLoopMaskExtendedCommand(int deviceAddress, ushort command, ushort mask, ushort maskData)
            : this(deviceAddress, command, false, mask, maskData)
        {
        }

		protected override string RecordDataToString()
		{
			// Mask 0x8001 with mask data 0x0002 appends "0x8001, 0x0002, ".
			return string.Format("{0}0x{1:X4}, 0x{2:X4}, ", base.RecordDataToString(), this.mask, this.maskData);
		}

		protected override byte[] Payload
		{
			get
			{
				// Mask 0x8001 with mask data 0x0002 gives {0x01, 0x80, 0x02, 0x00}.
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
				// Null or any length other than 4 throws ApplicationException before either field
				// changes.
				if (value == null || 4 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is not specified as LoopMask.");
				}
				// This is the inverse of the getter: {0x01, 0x80, 0x02, 0x00} gives mask 0x8001
				// and mask data 0x0002.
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
