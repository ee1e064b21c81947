namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Fault response register of a device whose only response is to ignore the fault: the fields
	/// are shown but none can be changed.
	/// </summary>
	public class IgnoreOnlyFaultResponseRegModel : FaultResponseRegModel
	{
		public IgnoreOnlyFaultResponseRegModel(FieldValuePair fvp)
			: base(fvp)
		{
		}

		public override bool EnableProperty(string propertyName)
		{
			return false;
		}
	}
}
