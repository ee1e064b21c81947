/*
 * Exposes a register as eight boolean properties for a SmartPropertyGrid, one per channel. Each
 * property reads and writes the base class's dataValue through its own static FieldDef. The static
 * constructor builds the eight FieldDefs before any instance exists. Every instance constructor
 * then calls calcFields to hand the base class an array of them, ordered from channel 7 down to
 * channel 0. The grid lists the channels in that same order, each as a disabled checkbox.
 */
using System.Collections.Generic;
using System.ComponentModel;
using LorveRia;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsByteRegConverter))]
	public class TCA9548AControlStatusRegModel : RegisterModelBase
	{
		/// <summary>
		/// When fvp is null, the base gets a null name as well as a null pair; otherwise the name
		/// comes from the pair's PmbusCommand. calcFields runs inside the base call, after the
		/// static constructor has already filled the channel FieldDefs, so the array it returns
		/// holds no nulls.
		/// </summary>
		public TCA9548AControlStatusRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		// The texts are not part of the code base; each constant holds its own name.
		const string kAltChan = "kAltChan";
		const string kPmBus = "kPmBus";

		/// <summary>
		/// Rebuilt on each call to calcFields, so every new instance replaces it with a new array
		/// holding the same eight shared FieldDef objects.
		/// </summary>
		static FieldDef[] _fieldDefs;

		static FieldDef fieldChannel7State;
		static FieldDef fieldChannel6State;
		static FieldDef fieldChannel5State;
		static FieldDef fieldChannel4State;
		static FieldDef fieldChannel3State;
		static FieldDef fieldChannel2State;
		static FieldDef fieldChannel1State;
		static FieldDef fieldChannel0State;

		public override List<string> ExtraLtProdFields
		{
			// Returns a fresh single-item list on each read, so a caller that changes the list
			// does not affect later reads.
			get { return new List<string> { kAltChan }; }
		}

		/// <summary>
		/// Getter and setter both act on the base class's dataValue through the shared FieldDef.
		/// SortedProperty numbers run from 0 for channel 7 up to 7 for channel 0, so the grid lists
		/// channels from highest to lowest.
		/// </summary>
		[PropertyValueDisplayedAs("(1'b 1) Channel 7 enabled", "(1'b 0) Channel 7 disabled")]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(0)]
		public bool chan7_enable_state { get { return fieldChannel7State.GetValueAsBool(dataValue); } set { fieldChannel7State.SetValueAsBool(dataValue, value); } }

		[PropertyValueDisplayedAs("(1'b 1) Channel 6 enabled", "(1'b 0) Channel 6 disabled")]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(1)]
		public bool chan6_enable_state { get { return fieldChannel6State.GetValueAsBool(dataValue); } set { fieldChannel6State.SetValueAsBool(dataValue, value); } }

		[PropertyValueDisplayedAs("(1'b 1) Channel 5 enabled", "(1'b 0) Channel 5 disabled")]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(2)]
		public bool chan5_enable_state { get { return fieldChannel5State.GetValueAsBool(dataValue); } set { fieldChannel5State.SetValueAsBool(dataValue, value); } }

		[PropertyValueDisplayedAs("(1'b 1) Channel 4 enabled", "(1'b 0) Channel 4 disabled")]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(3)]
		public bool chan4_enable_state { get { return fieldChannel4State.GetValueAsBool(dataValue); } set { fieldChannel4State.SetValueAsBool(dataValue, value); } }

		[PropertyValueDisplayedAs("(1'b 1) Channel 3 enabled", "(1'b 0) Channel 3 disabled")]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(4)]
		public bool chan3_enable_state { get { return fieldChannel3State.GetValueAsBool(dataValue); } set { fieldChannel3State.SetValueAsBool(dataValue, value); } }

		[PropertyValueDisplayedAs("(1'b 1) Channel 2 enabled", "(1'b 0) Channel 2 disabled")]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(5)]
		public bool chan2_enable_state { get { return fieldChannel2State.GetValueAsBool(dataValue); } set { fieldChannel2State.SetValueAsBool(dataValue, value); } }

		[PropertyValueDisplayedAs("(1'b 1) Channel 1 enabled", "(1'b 0) Channel 1 disabled")]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(6)]
		public bool chan1_enable_state { get { return fieldChannel1State.GetValueAsBool(dataValue); } set { fieldChannel1State.SetValueAsBool(dataValue, value); } }

		[PropertyValueDisplayedAs("(1'b 1) Channel 0 enabled", "(1'b 0) Channel 0 disabled")]
		[PropertyFeel("checkbox")]
		[PropertyDisable]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(7)]
		public bool chan0_enable_state { get { return fieldChannel0State.GetValueAsBool(dataValue); } set { fieldChannel0State.SetValueAsBool(dataValue, value); } }

		public override string ValueString
		{
			// Format is called with no arguments and the constant contains no braces, so the
			// constant comes back unchanged and never depends on the register value.
			get { return string.Format(kPmBus); }
		}

		static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[]
			{
				fieldChannel7State,
				fieldChannel6State,
				fieldChannel5State,
				fieldChannel4State,
				fieldChannel3State,
				fieldChannel2State,
				fieldChannel1State,
				fieldChannel0State,
			};

			return _fieldDefs;
		}

		/// <summary>
		/// Runs once, before the first instance constructor calls calcFields. Each first argument
		/// equals its channel number, and every second argument is 1.
		/// </summary>
		static TCA9548AControlStatusRegModel()
		{
			fieldChannel7State = new FieldDef(7, 1);
			fieldChannel6State = new FieldDef(6, 1);
			fieldChannel5State = new FieldDef(5, 1);
			fieldChannel4State = new FieldDef(4, 1);
			fieldChannel3State = new FieldDef(3, 1);
			fieldChannel2State = new FieldDef(2, 1);
			fieldChannel1State = new FieldDef(1, 1);
			fieldChannel0State = new FieldDef(0, 1);
		}
	}
}
