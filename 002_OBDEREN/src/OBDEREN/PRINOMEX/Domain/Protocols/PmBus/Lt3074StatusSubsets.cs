using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Shows only the STATUS_WORD bits this regulator reports; every other bit is hidden.
	/// </summary>
	public class Lt3074StatusWordRegModel : Domain.Protocols.PmBus.StatusWordRegModel
	{
		public Lt3074StatusWordRegModel(FieldValuePair fvp) : base(fvp) { }

		public override bool ShowProperty(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(StatusWordHigh.eStatusWord.VOUT):
				case nameof(StatusWordHigh.eStatusWord.IOUT_POUT):
				case nameof(StatusWordHigh.eStatusWord.INPUT):
				case nameof(StatusWordHigh.eStatusWord.MFR):
				case nameof(StatusWordHigh.eStatusWord.POWER_GOOD_NEGATED):
				case nameof(StatusWordHigh.eStatusWord.OFF):
				case nameof(StatusWordHigh.eStatusWord.IOUT_OC):
				case nameof(StatusWordHigh.eStatusWord.TEMPERATURE):
				case nameof(StatusWordHigh.eStatusWord.CML):
				case nameof(StatusWordHigh.eStatusWord.NONE_OF_THE_ABOVE):
					return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Only the output over- and undervoltage bits are shown.
	/// </summary>
	public class Lt3074StatusVoutRegModel : Domain.Protocols.PmBus.StatusVoutRegModel
	{
		public Lt3074StatusVoutRegModel(FieldValuePair fvp) : base(fvp) { }

		public override bool ShowProperty(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(StatusVOut.eStatusVOut.VOUT_OV_FAULT):
				case nameof(StatusVOut.eStatusVOut.VOUT_OV_WARN):
				case nameof(StatusVOut.eStatusVOut.VOUT_UV_WARN):
				case nameof(StatusVOut.eStatusVOut.VOUT_UV_FAULT):
					return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Only the overtemperature bits are shown.
	/// </summary>
	public class Lt3074StatusTemperatureRegModel : Domain.Protocols.PmBus.StatusTemperatureRegModel
	{
		public Lt3074StatusTemperatureRegModel(FieldValuePair fvp) : base(fvp) { }

		public override bool ShowProperty(string propertyName)
		{
			return propertyName.Equals(StatusTemperature.eStatusTemperature.OT_FAULT.ToString())
				|| propertyName.Equals(StatusTemperature.eStatusTemperature.OT_WARN.ToString());
		}
	}

	/// <summary>
	/// STATUS_MFR_SPECIFIC shown as a set of flags from the StatusMfrSpecificLt3074 enum.
	/// </summary>
	[TypeConverter(typeof(RegModelEnumFlagsConverter<StatusMfrSpecificLt3074.eStatusMfrSpecific>))]
	public class Lt3074StatusMfrSpecificRegModel : EnumFlagsRegModelBase
	{
		public Lt3074StatusMfrSpecificRegModel(FieldValuePair fvp) : base(fvp) { }
	}
}
