/*
 * Holds a data block of up to 255 bytes for a PMBus extended write record with no PEC flag. The
 * array is stored as given and may be null. Its length becomes the base payload length, and
 * setting Data also recomputes RecordLength.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusWriteBlockNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, payload).
        /// </summary>
        public RecordPMBusWriteBlockNoPECExtendedCommand(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "PMBusWriteBlockNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_BLOCK_NOPEC)
        {
            // The payload length is the array length minus MyHeaderLength, or 0 when the array is
            // null.
            Bytes = bytes;
        }

        public RecordPMBusWriteBlockNoPECExtendedCommand(int deviceAddress, ushort command, byte[] data)
            : base(deviceAddress, command, (data == null ? 0 : data.Length), "PMBusWriteBlockNoPECExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_BLOCK_NOPEC)
        {
            this.data = data;
        }

		protected override string RecordDataToString()
		{
			// For null data the text is "null, ". Otherwise each byte is written as 0x plus two
			// hex digits inside "new byte[] { ... }, ".
			string text = string.Format("{0}", base.RecordDataToString());
			if (this.data == null)
			{
				text += "null, ";
			}
			else
			{
				text += "new byte[] { ";
				for (int i = 0; i < this.data.Length; i++)
				{
					text += string.Format("0x{0:X2}, ", this.data[i]);
				}
				text += "}, ";
			}
			return text;
		}

		protected override byte[] Payload
		{
			get
			{
				return this.data;
			}
			set
			{
				// This enforces the 255-byte cap but, unlike Data, leaves RecordLength alone.
				if (value != null && 255 < value.Length)
				{
					throw new global::System.ApplicationException("Data was longer than 255 bytes.");
				}
				this.data = value;
			}
		}

		public byte[] Data
		{
			get
			{
				return this.data;
			}
			set
			{
				if (value != null && 255 < value.Length)
				{
					throw new global::System.ApplicationException("Data was longer than 255 bytes.");
				}
				// RecordLength is 8 plus the data length, so 255 bytes give 263 and null gives 8.
				if (value == null)
				{
					this.RecordLength = 8;
				}
				else
				{
					this.RecordLength = (ushort)(8 + value.Length);
				}
				this.data = value;
			}
		}

		private byte[] data;
	}
}
