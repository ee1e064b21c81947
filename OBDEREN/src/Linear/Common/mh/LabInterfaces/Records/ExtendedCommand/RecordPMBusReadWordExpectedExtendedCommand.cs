/*
 * Holds a 16-bit expected value for a PMBus extended read record with a PEC request flag, carried
 * as a two-byte little-endian payload. The constructor without a PEC argument forwards to the full
 * one with false.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadWordExpectedExtendedCommand : RecordPMBusBaseExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadWordExpectedExtendedCommand(byte[] bytes)
            : base(bytes, 2, "PMBusReadWordExpectedExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECT)
        {
            // The base is given a fixed payload length of 2 before the array goes to the inherited
            // Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusReadWordExpectedExtendedCommand(int deviceAddress, ushort command, bool requestPec, ushort expectedData)
            : base(deviceAddress, command, requestPec, 2, "PMBusReadWordExpectedExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_WORD_EXPECT)
        {
            this.expectedData = expectedData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadWordExpectedExtendedCommand(int deviceAddress, ushort command, ushort expectedData)
            : this(deviceAddress, command, false, expectedData)
        {
        }

		protected override string RecordDataToString()
		{
			// The value is printed as four hex digits, so 0x12A gives "0x012A, ".
			return string.Format("{0}0x{1:X4}, ", base.RecordDataToString(), this.expectedData);
		}

		protected override byte[] Payload
		{
			get
			{
				// The low byte comes first, so 0x1234 becomes {0x34, 0x12}.
				return new byte[]
				{
					(byte)(this.expectedData & 255),
					(byte)(this.expectedData >> 8 & 255)
				};
			}
			set
			{
				// Null or any length other than 2 throws ApplicationException.
				if (value == null || 2 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is not specified as expected.");
				}
				// value[1] is used as the high byte, so {0x34, 0x12} gives back 0x1234. This is
				// the inverse of the getter.
				this.expectedData = (ushort)(value[1] << 8 | value[0]);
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

		private ushort expectedData;
	}
}
