namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Fault response of a part that can only ignore the fault: the fields are decoded as in
	/// FaultResponseRegModel, but none of them can be edited.
	/// </summary>
	public class IgnoreOnlyFaultResponseRegModel : FaultResponseRegModel
	{
		public IgnoreOnlyFaultResponseRegModel(FieldValuePair fvp) : base(fvp)
		{
		}

		public override bool EnableProperty(string propertyName)
		{
			return false;
		}
	}
}
