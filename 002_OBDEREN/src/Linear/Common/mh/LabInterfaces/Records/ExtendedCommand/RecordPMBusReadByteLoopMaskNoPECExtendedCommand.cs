namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	/// <summary>
	/// Holds a mask and mask data byte; payload and printed text both keep mask first.
	/// </summary>
	public class RecordPMBusReadByteLoopMaskNoPECExtendedCommand : RecordPMBusBaseNoPECExtendedCommand
	{
		protected override string RecordDataToString()
		{
			return string.Format("{0}0x{1:X2}, 0x{2:X2}, ", base.RecordDataToString(), this.mask, this.maskData);
		}

		protected override byte[] Payload
		{
			get
			{
				return new byte[]
				{
					this.mask,
					this.maskData
				};
			}
			set
			{
				// Exactly two bytes are required: value[0] is the mask, value[1] the mask data.
				if (value == null || 2 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is not specified as LoopMask.");
				}
				this.mask = value[0];
				this.maskData = value[1];
			}
		}

		public byte Mask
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

		private byte mask;

		private byte maskData;
	}
}
