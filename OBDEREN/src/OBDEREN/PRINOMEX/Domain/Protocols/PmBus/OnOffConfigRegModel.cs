using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// PMBus 0x02, ON_OFF_CONFIG: bit 4 selects how the unit powers up, bit 3 whether the OPERATION
	/// command is respected, bit 2 whether the CONTROL pin is respected, bit 1 the CONTROL pin
	/// polarity and bit 0 whether the unit turns off with its programmed delay. Bits 7..5 are
	/// reserved. Chip variants derive from this and choose which properties stay editable.
	/// </summary>
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class OnOffConfigRegModel : RegisterModelByteBase
	{
		public OnOffConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		private static FieldDef[] _fieldDefs;
		private static readonly FieldDef _pu;
		private static readonly FieldDef _cmd;
		private static readonly FieldDef _cpr;
		private static readonly FieldDef _pol;
		private static readonly FieldDef _del;

		static OnOffConfigRegModel()
		{
			_pu = new FieldDef(4, 1);
			_cmd = new FieldDef(3, 1);
			_cpr = new FieldDef(2, 1);
			_pol = new FieldDef(1, 1);
			_del = new FieldDef(0, 1);
		}

		private static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[] { _pu, _cmd, _cpr, _pol, _del };
			return _fieldDefs;
		}

		[SortedProperty(1)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Power up as CONTROL and OPERATION command", "(1'b 0) Power up whenever power is present")]
		public bool PU
		{
			get { return _pu.GetValueAsBool(dataValue); }
			set { _pu.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(2)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) OPERATION command respected", "(1'b 0) OPERATION command ignored")]
		public bool CMD
		{
			get { return _cmd.GetValueAsBool(dataValue); }
			set { _cmd.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(3)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) CONTROL pin respected", "(1'b 0) CONTROL pin ignored")]
		public bool CPR
		{
			get { return _cpr.GetValueAsBool(dataValue); }
			set { _cpr.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(4)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) CONTROL pin active high", "(1'b 0) CONTROL pin active low")]
		public bool POL
		{
			get { return _pol.GetValueAsBool(dataValue); }
			set { _pol.SetValueAsBool(dataValue, value); }
		}

		[SortedProperty(5)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs("(1'b 1) Turn off immediately", "(1'b 0) Turn off with the programmed delay")]
		public bool DEL
		{
			get { return _del.GetValueAsBool(dataValue); }
			set { _del.SetValueAsBool(dataValue, value); }
		}
	}
}
