/*
 * Holds a data block of up to 255 bytes for a PMBus extended write record with a PEC request flag.
 * The array is kept as given and may be null, and its length is passed to the base as the payload
 * length. The Data setter also keeps RecordLength in step. The constructor without a PEC argument
 * forwards to the full one with false.
 */
namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	public class RecordPMBusWriteBlockExtendedCommand : RecordPMBusBaseExtendedCommand
	{
        /// <summary>
        /// Rebuilds the record from its bytes (header, address, command, PEC flag, payload).
        /// </summary>
        public RecordPMBusWriteBlockExtendedCommand(byte[] bytes)
            : base(bytes, (bytes == null ? 0 : bytes.Length - MyHeaderLength), "PMBusWriteBlockExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_BLOCK)
        {
            // The payload length is the array length minus MyHeaderLength, or 0 for a null array.
            // The array is then assigned to the inherited Bytes property.
            Bytes = bytes;
        }

        public RecordPMBusWriteBlockExtendedCommand(int deviceAddress, ushort command, bool requestPec, byte[] data)
            : base(deviceAddress, command, requestPec, (data == null ? 0 : data.Length), "PMBusWriteBlockExtendedCommand", RECORD_TYPE_PMBUS_EXTENDED_WRITE_BLOCK)
        {
            this.data = data;
        }

        /// <summary>
        /// Without PEC.
        /// </summary>
        public RecordPMBusWriteBlockExtendedCommand(int deviceAddress, ushort command, byte[] data)
            : this(deviceAddress, command, false, data)
        {
        }

		protected override string RecordDataToString()
		{
			// The text is written as a C# argument: {0x01, 0x02} gives "new byte[] { 0x01, 0x02,
			// }, ", and null gives "null, ".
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
				// This applies the same 255-byte cap as Data, but RecordLength is not recomputed
				// here.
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
				// RecordLength is 9 plus the data length, one more than in the NoPEC block
				// records. For example, 4 bytes give 13 and null gives 9. The cap keeps the ushort
				// cast exact.
				if (value == null)
				{
					this.RecordLength = 9;
				}
				else
				{
					this.RecordLength = (ushort)(9 + value.Length);
				}
				this.data = value;
			}
		}

		private byte[] data;
	}
}
