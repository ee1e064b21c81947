/*
 * Holds an expected byte and a mask byte for a PMBus extended read record with no PEC flag. The
 * payload is exactly two bytes, expected value at index 0 and mask at index 1. Both constructors
 * give the base a payload length of 2.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadByteExpectedMaskNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadByteExpectedMaskNoPECExtendedCommand(byte[] bytes)
            : base(bytes, 2, "PMBusReadByteExpectedMaskNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECTED_MASK_NOPEC)
        {
            // The base is given a fixed payload length of 2 before the array is assigned to the
            // inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusReadByteExpectedMaskNoPECExtendedCommand(int deviceAddress, ushort command, byte expectedData, byte maskData)
            : base(deviceAddress, command, 2, "PMBusReadByteExpectedMaskNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECTED_MASK_NOPEC)
        {
            this.expectedData = expectedData;
            this.maskData = maskData;
        }

		protected override string RecordDataToString()
		{
			// The text lists the mask before the expected value, so expected 0x01 with mask 0x0F
			// gives "0x0F, 0x01, ".
			return string.Format("{0}0x{1:X2}, 0x{2:X2}, ", base.RecordDataToString(), this.maskData, this.expectedData);
		}

		protected override byte[] Payload
		{
			get
			{
				// A fresh two-byte array is built on each read: expected value first, then mask.
				return new byte[]
				{
					this.expectedData,
					this.maskData
				};
			}
			set
			{
				// Null and any length other than 2 are rejected before either field is touched, so
				// a failed set leaves both unchanged.
				if (value == null || 2 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is not specified as expected.");
				}
				this.expectedData = value[0];
				this.maskData = value[1];
			}
		}

		public byte ExpectedData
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

		private byte expectedData;

		private byte maskData;
	}
}
