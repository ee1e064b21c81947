/*
 * Holds a 16-bit expected value and a 16-bit mask for a PMBus extended read record with no PEC
 * flag. The four-byte payload stores each word low byte first, expected value in bytes 0–1 and
 * mask in bytes 2–3. The text form prints the mask first.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadWordExpectedMaskNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadWordExpectedMaskNoPECExtendedCommand(byte[] bytes)
            : base(bytes, 4, "PMBusReadWordExpectedMaskNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECTED_MASK_NOPEC)
        {
            // The base is given a fixed payload length of 4 before the array goes to the inherited
            // Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusReadWordExpectedMaskNoPECExtendedCommand(int deviceAddress, ushort command, ushort expectedData, ushort maskData)
            : base(deviceAddress, command, 4, "PMBusReadWordExpectedMaskNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECTED_MASK_NOPEC)
        {
            this.expectedData = expectedData;
            this.maskData = maskData;
        }

		protected override string RecordDataToString()
		{
			// Expected 0x1234 with mask 0x00FF gives "0x00FF, 0x1234, ", with the mask before the
			// expected value.
			return string.Format("{0}0x{1:X4}, 0x{2:X4}, ", base.RecordDataToString(), this.maskData, this.expectedData);
		}

		protected override byte[] Payload
		{
			get
			{
				// Expected 0x1234 with mask 0x00FF gives {0x34, 0x12, 0xFF, 0x00}.
				return new byte[]
				{
					(byte)(this.expectedData & 255),
					(byte)(this.expectedData >> 8 & 255),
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
					throw new global::System.ApplicationException("Payload is not specified as expected.");
				}
				// Bytes 0–1 rebuild the expected value and bytes 2–3 rebuild the mask, each with
				// the odd index as the high byte.
				this.expectedData = (ushort)(value[1] << 8 | value[0]);
				this.maskData = (ushort)(value[3] << 8 | value[2]);
			}
		}

		public ushort ExpectedData
		{
			get
			{
				return this.expectedData;
			}
			set
			{
				this.expectedData = value;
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

		private ushort expectedData;

		private ushort maskData;
	}
}
