/*
 * Binds each PMBus status register to a flags enum through a TypeConverter, so a register's bits
 * can be listed by their enum names; the generic classes only pass their FieldValuePair on to
 * EnumFlagsRegModelBase. The LT3074 subclasses narrow the visible bits by overriding ShowProperty
 * with a fixed allow-list of enum member names. The word, VOUT and temperature subclasses add no
 * override and keep whatever their base shows. The manufacturer-specific register gets its own
 * enum and derives straight from EnumFlagsRegModelBase.
 */
using OBDEREN.PRINOMEX.PropertyStuff;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{

	/// <summary>
	/// Glue logic to allow the RegModelView to access the status bitfields.
	/// </summary>
	[TypeConverter(typeof(RegModelEnumFlagsConverter<StatusCml.eStatusCml>))]
	public class StatusCmlRegModel : EnumFlagsRegModelBase
	{
		public StatusCmlRegModel(FieldValuePair fvp) : base(fvp) { }
	}

	[TypeConverter(typeof(RegModelEnumFlagsConverter<StatusInput.eStatusInput>))]
	public class StatusInputRegModel : EnumFlagsRegModelBase
	{
		public StatusInputRegModel(FieldValuePair fvp) : base(fvp) { }
	}

	[TypeConverter(typeof(RegModelEnumFlagsConverter<StatusIOut.eStatusIOut>))]
	public class StatusIoutRegModel : EnumFlagsRegModelBase
	{
		public StatusIoutRegModel(FieldValuePair fvp) : base(fvp) { }
	}
	[TypeConverter(typeof(RegModelEnumFlagsConverter<StatusTemperature.eStatusTemperature>))]
	public class StatusTemperatureRegModel : EnumFlagsRegModelBase
	{
		public StatusTemperatureRegModel(FieldValuePair fvp) : base(fvp) { }
	}
	[TypeConverter(typeof(RegModelEnumFlagsConverter<StatusVOut.eStatusVOut>))]
	public class StatusVoutRegModel : EnumFlagsRegModelBase
	{
		public StatusVoutRegModel(FieldValuePair fvp) : base(fvp) { }
	}
	/// <summary>
	/// The converter uses eStatusWord, the 16-bit enum whose upper members sit at bits 8 to 15, so
	/// bits from both bytes of the word map to names, not only the byte-wide eStatusWordHigh.
	/// </summary>
	[TypeConverter(typeof(RegModelEnumFlagsConverter<StatusWordHigh.eStatusWord>))]
	public class StatusWordRegModel : EnumFlagsRegModelBase
	{
		public StatusWordRegModel(FieldValuePair fvp) : base(fvp) { }
	}

	#region -- LT3074 STATUS describtions subsets --
	public class Lt3074StatusByteRegModel : Domain.Protocols.PmBus.StatusByteRegModel
	{
		public Lt3074StatusByteRegModel(FieldValuePair fvp) : base(fvp) { }

		// WARNING! the property list here must be kept in sync with StatusByteEditor
		public override bool ShowProperty(string propertyName)
		{
			// A single defined flag's ToString gives its member name, such as "OFF", and
			// string.Equals compares ordinally and case-sensitively, so "Off" would not match.
			// Five names pass; BUSY, VOUT_OV and VIN_UV are hidden.
			if (propertyName.Equals(Domain.Protocols.PmBus.StatusByte.eStatusByte.OFF.ToString()))
				return true;
			if (propertyName.Equals(Domain.Protocols.PmBus.StatusByte.eStatusByte.IOUT_OC.ToString()))
				return true;
			if (propertyName.Equals(Domain.Protocols.PmBus.StatusByte.eStatusByte.TEMPERATURE.ToString()))
				return true;
			if (propertyName.Equals(Domain.Protocols.PmBus.StatusByte.eStatusByte.CML.ToString()))
				return true;
			if (propertyName.Equals(Domain.Protocols.PmBus.StatusByte.eStatusByte.NONE_OF_THE_ABOVE.ToString()))
				return true;
			// Any other name, including one that is no member of the enum, is hidden.
			return false;
		}
	}
	public class Lt3074StatusCmlRegModel : Domain.Protocols.PmBus.StatusCmlRegModel
	{
		public Lt3074StatusCmlRegModel(FieldValuePair fvp) : base(fvp) { }

		public override bool ShowProperty(string propertyName)
		{
			// Five of the eight CML bits pass; PROCESSOR_FAULT, Reserved and OTHER_COM_FAULT are
			// hidden.
			if (propertyName.Equals((Domain.Protocols.PmBus.StatusCml.eStatusCml.INVALID_OR_UNSUPPORTED_COMMAND).ToString()))
				return true;
			if (propertyName.Equals((Domain.Protocols.PmBus.StatusCml.eStatusCml.INVALID_OR_UNSUPPORTED_DATA).ToString()))
				return true;
			if (propertyName.Equals((Domain.Protocols.PmBus.StatusCml.eStatusCml.PEC_FAILED).ToString()))
				return true;
			if (propertyName.Equals((Domain.Protocols.PmBus.StatusCml.eStatusCml.MEMORY_FAULT).ToString()))
				return true;
			if (propertyName.Equals((Domain.Protocols.PmBus.StatusCml.eStatusCml.OTHER_UNKNOWN_FAULT).ToString()))
				return true;
			return false;
		}
	}
	public class Lt3074StatusInputRegModel : Domain.Protocols.PmBus.StatusInputRegModel
	{
		public Lt3074StatusInputRegModel(FieldValuePair fvp) : base(fvp) { }

		public override bool ShowProperty(string propertyName)
		{
			// Only these two input names pass; every other member of the input enum is hidden.
			if (propertyName.Equals(Domain.Protocols.PmBus.StatusInput.eStatusInput.VIN_OV_WARN.ToString()))
				return true;
			if (propertyName.Equals(Domain.Protocols.PmBus.StatusInput.eStatusInput.VIN_UV_WARN.ToString()))
				return true;
			return false;
		}
	}
	public class Lt3074StatusIoutRegModel : Domain.Protocols.PmBus.StatusIoutRegModel
	{
		public Lt3074StatusIoutRegModel(FieldValuePair fvp) : base(fvp) { }

		public override bool ShowProperty(string propertyName)
		{
			// A single name passes, so every other output-current bit stays hidden.
			return (propertyName.Equals(Domain.Protocols.PmBus.StatusIOut.eStatusIOut.IOutOverCurrentFault.ToString()));
		}
	}
	/// <summary>
	/// The status word, VOUT and temperature registers of this regulator show every bit of the
	/// generic register; the manufacturer-specific one decodes its bits through
	/// StatusMfrSpecificLt3074.
	/// </summary>
	public class Lt3074StatusWordRegModel : Domain.Protocols.PmBus.StatusWordRegModel
	{
		public Lt3074StatusWordRegModel(FieldValuePair fvp) : base(fvp) { }
	}
	public class Lt3074StatusVoutRegModel : Domain.Protocols.PmBus.StatusVoutRegModel
	{
		public Lt3074StatusVoutRegModel(FieldValuePair fvp) : base(fvp) { }
	}
	public class Lt3074StatusTemperatureRegModel : Domain.Protocols.PmBus.StatusTemperatureRegModel
	{
		public Lt3074StatusTemperatureRegModel(FieldValuePair fvp) : base(fvp) { }
	}
	/// <summary>
	/// Derives straight from EnumFlagsRegModelBase, so there is no generic manufacturer-specific
	/// model between it and the base.
	/// </summary>
	[TypeConverter(typeof(RegModelEnumFlagsConverter<StatusMfrSpecificLt3074.eStatusMfrSpecific>))]
	public class Lt3074StatusMfrSpecificRegModel : EnumFlagsRegModelBase
	{
		public Lt3074StatusMfrSpecificRegModel(FieldValuePair fvp) : base(fvp) { }
	}
	#endregion -- LT3074 STATUS describtions subsets --
}
