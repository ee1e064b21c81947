/*
 * Holds one expected byte for a PMBus extended read record with no PEC flag, and maps it to a
 * one-byte payload and to a hex text fragment.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadByteExpectedNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadByteExpectedNoPECExtendedCommand(byte[] bytes)
            : base(bytes, 1, "PMBusReadByteExpectedNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECT_NOPEC)
        {
            // The base is told the payload is 1 byte long, and then the whole array is assigned to
            // the inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusReadByteExpectedNoPECExtendedCommand(int deviceAddress, ushort command, byte expectedData)
            : base(deviceAddress, command, 1, "PMBusReadByteExpectedNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECT_NOPEC)
        {
            this.expectedData = expectedData;
        }

		protected override string RecordDataToString()
		{
			return string.Format("{0}0x{1:X2}, ", base.RecordDataToString(), this.expectedData);
		}

		protected override byte[] Payload
		{
			get
			{
				// Each read returns a new one-element array, so callers cannot alter the field
				// through it.
				return new byte[]
				{
					this.expectedData
				};
			}
			set
			{
				// Anything other than a single byte, including null, throws ApplicationException
				// and leaves the field unchanged.
				if (value == null || 1 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is not specified as expected.");
				}
				this.expectedData = value[0];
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

		private byte expectedData;
	}
}
