namespace PRINOMEX.Domain.Protocols.PmBus
{
	public partial class Obderen2971Commands
	{
		// Unit and note texts appended to the datasheet range descriptions in setupCommandInfo.
		private const string VOLTS = " V";
		private const string AMPS = " A";
		private const string CELSIUS = " °C";
		private const string KILO_HERTZ = " kHz";
		private const string ObderenStandardUnspecified = "; not specified by the PMBus standard";

		/// <summary>
		/// Voltage units named in range descriptions.
		/// </summary>
		private enum eVOLTAGE
		{
			mV_per_A_per_Rsns
		}

		/// <summary>
		/// Column names of a FieldValuePair used as design rule messages.
		/// </summary>
		private static class FieldValuePairColumns
		{
			public const string DESIRED = "Desired";
			public const string ACTUAL = "Actual";
		}
	}
}
