/*
 * Holds a payload of up to 255 bytes for a PMBus extended read record with no PEC flag, and moves
 * it between the field, the inherited byte form and a text form. The array is stored as given, not
 * copied, and may be null.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadBlockExpectedNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusReadBlockExpectedNoPECExtendedCommand(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "PMBusReadBlockExpectedNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BLOCK_EXPECT_NOPEC)
        {
            // The base receives a payload length equal to the array length minus MyHeaderLength,
            // or 0 for a null array. The whole array is then assigned to the inherited Bytes
            // property.
            Bytes = bytes;
        }

        public RecordPMBusReadBlockExpectedNoPECExtendedCommand(int deviceAddress, ushort command, byte[] expectedData)
            : base(deviceAddress, command, (expectedData == null ? 0 : expectedData.Length), "PMBusReadBlockExpectedNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BLOCK_EXPECT_NOPEC)
        {
            // The array is kept as passed. The base was given its length, or 0 when it is null.
            this.expectedData = expectedData;
        }

		protected override string RecordDataToString()
		{
			// The payload is written as C# array syntax: {0x0A, 0xFF} gives "new byte[] { 0x0A,
			// 0xFF, }, ", and null gives "null, ".
			string text = string.Format("{0}", base.RecordDataToString());
			if (this.expectedData == null)
			{
				text += "null, ";
			}
			else
			{
				text += "new byte[] { ";
				for (int i = 0; i < this.expectedData.Length; i++)
				{
					text += string.Format("0x{0:X2}, ", this.expectedData[i]);
				}
				text += "}, ";
			}
			return text;
		}

		protected override byte[] Payload
		{
			get
			{
				return this.expectedData;
			}
			set
			{
				// Null is accepted here. Unlike the ExpectedData setter, this setter does not
				// recompute RecordLength.
				if (value != null && 255 < value.Length)
				{
					throw new global::System.ApplicationException("Data was longer than 255 bytes.");
				}
				this.expectedData = value;
			}
		}

		public byte[] ExpectedData
		{
			get
			{
				return this.expectedData;
			}
			set
			{
				if (value != null && 255 < value.Length)
				{
					throw new global::System.ApplicationException("Data was longer than 255 bytes.");
				}
				// RecordLength is 8 plus the payload length, so 10 bytes give 18 and null gives 8.
				// The 255-byte cap keeps the ushort cast exact.
				if (value == null)
				{
					this.RecordLength = 8;
				}
				else
				{
					this.RecordLength = (ushort)(8 + value.Length);
				}
				this.expectedData = value;
			}
		}

		private byte[] expectedData;
	}
}
