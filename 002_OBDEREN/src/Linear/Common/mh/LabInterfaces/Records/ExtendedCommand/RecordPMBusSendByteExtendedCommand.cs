namespace Linear.common.mh.LabInterfaces.Records.ExtendedCommand
{
	/// <summary>
	/// Carries no payload; the getter always returns null.
	/// </summary>
	public class RecordPMBusSendByteExtendedCommand : RecordPMBusBaseExtendedCommand
	{
		protected override string RecordDataToString()
		{
			return string.Format("{0}", base.RecordDataToString());
		}

		protected override byte[] Payload
		{
			get
			{
				return null;
			}
			set
			{
				// Null and empty arrays are both accepted as no payload; anything else throws.
				if (value != null && 0 != value.Length)
				{
					throw new global::System.ApplicationException("Payload is specified when there should be none.");
				}
			}
		}
	}
}
