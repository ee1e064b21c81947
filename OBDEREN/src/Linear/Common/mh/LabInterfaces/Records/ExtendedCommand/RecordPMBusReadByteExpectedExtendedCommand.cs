/*
 * Holds one expected byte for a PMBus extended read record with a PEC request flag, and maps it to
 * a one-byte payload and to text. Every constructor gives the base a payload length of 1. The
 * constructor without a PEC argument forwards to the full one with false.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusReadByteExpectedExtendedCommand : RecordPMBusBaseExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusReadByteExpectedExtendedCommand(byte[] bytes)
            : base(bytes, 1, "PMBusReadByteExpectedExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECT)
        {
            // The base is always given a payload length of 1, whatever the array size. The array
            // then goes to the inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusReadByteExpectedExtendedCommand(int deviceAddress, ushort command, bool requestPec, byte expectedData)
            : base(deviceAddress, command, requestPec, 1, "PMBusReadByteExpectedExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_READ_BYTE_EXPECT)
        {
            this.expectedData = expectedData;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusReadByteExpectedExtendedCommand(int deviceAddress, ushort command, byte expectedData)
            : this(deviceAddress, command, false, expectedData)
        {
        }

		protected override string RecordDataToString()
		{
			// The value is appended as two hex digits with a trailing separator, so 0x05 gives
			// "0x05, ".
			return string.Format("{0}0x{1:X2}, ", base.RecordDataToString(), this.expectedData);
		}

		protected override byte[] Payload
		{
			get
			{
				// A new one-element array is built on each read, so changing the returned array
				// does not change the record.
				return new byte[]
				{
					this.expectedData
				};
			}
			set
			{
				// Only a one-byte array is accepted. Null or any other length throws
				// ApplicationException and leaves the field unchanged.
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
