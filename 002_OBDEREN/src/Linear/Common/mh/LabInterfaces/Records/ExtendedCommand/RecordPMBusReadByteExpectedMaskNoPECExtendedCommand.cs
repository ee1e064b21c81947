namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	/// <summary>
	/// Payload order is expected then mask, but the printed text gives mask before expected.
	/// </summary>
	public class RecordPMBusReadByteExpectedMaskNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
		protected override string RecordDataToString()
		{
			return string.Format("{0}0x{1:X2}, 0x{2:X2}, ", base.RecordDataToString(), this.maskData, this.expectedData);
		}

		protected override byte[] Payload
		{
			get
			{
				// Byte order here must match the setter below, which reads value[0] as expected
				// and value[1] as mask.
				return new byte[]
				{
					this.expectedData,
					this.maskData
				};
			}
			set
			{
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
