/*
 * Models a PMBus device configuration register as named bit fields, at positions 15 down to 0,
 * that a VisualHint SmartPropertyGrid can show and edit. The static constructor creates one
 * FieldDef per field. calcFields gathers them into an array, and the instance constructor hands
 * that array to RegisterModelBase along with the command name and the FieldValuePair. Each public
 * property then reads or writes its field inside the inherited dataValue through the FieldDef bool
 * or enum helpers, so every property shares that one backing value. Attributes on the enums and
 * properties choose checkbox or radio-button editors, the display order and the text shown for
 * each bit code.
 */
using System;
using System.Xml.Serialization;

using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// The TypeConverter attribute ties this model to HexFieldsRegConverter, which component-model
	/// consumers such as the property grid ask for when converting or presenting the object.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
	public class Adm1272DeviceConfigRegModel : RegisterModelBase
	{
		/// <summary>
		/// fvp may be null: the name passed to the base is then null, but fvp itself is still
		/// passed on. calcFields runs in the base initializer, before any constructor body. By then
		/// the static constructor has filled every fld field, because C# runs it before the first
		/// instance is created.
		/// </summary>
		public Adm1272DeviceConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		#region Enums ======================================
		/// <summary>
		/// Members take the implicit values 0 to 3 in declaration order, and each label's 2-bit
		/// code matches that value, so reordering members would break the match between a label and
		/// the value stored.
		/// </summary>
		public enum eOcFiltSelect
		{
			[PropertyValueDisplayedAs("(2'b 00) 500 ns = hot swap severe overcurrent filter time")]
			Oc500ns,

			[PropertyValueDisplayedAs("(2'b 01) 1 us = hot swap severe overcurrent filter time")]
			Oc1us,

			[PropertyValueDisplayedAs("(2'b 10) 5 us = hot swap severe overcurrent filter time")]
			Oc5us,

			[PropertyValueDisplayedAs("(2'b 11) 10 us = hot swap severe overcurrent filter time")]
			Oc10us,
		}

		/// <summary>
		/// Reserved keeps its slot so that Comparator stays at value 3, matching its 2'b 11 label;
		/// removing it would shift Comparator to 2.
		/// </summary>
		public enum eGpo2Mode
		{
			[PropertyValueDisplayedAs("(2'b 00) GPO2 is configured to generate SMBAlerts")]
            Default,

			[PropertyValueDisplayedAs("(2'b 01) GPO2 can be used as a general purpose digital output pin (use GPO2_INVERT bit to change output state)")]
			GPO2,

			[PropertyValueDisplayedAs("(2'b 10) Reserved")]
			Reserved,

			[PropertyValueDisplayedAs("(2'b 11) Digital comparator mode (the output pin now reflects the live status of the warning or fault bit)")]
			Comparator,
        }

		/// <summary>
		/// Matches eGpo2Mode value for value; the separate type lets each property's labels name
		/// its own pin.
		/// </summary>
		public enum eGpo1Mode
		{
			[PropertyValueDisplayedAs("(2'b 00) GPO1 is configured to generate SMBAlerts")]
            Default,

			[PropertyValueDisplayedAs("(2'b 01) GPO1 can be used as a general purpose digital output pin (use GPO1_INVERT bit to change output state)")]
			GPO1,

			[PropertyValueDisplayedAs("(2'b 10) Reserved")]
			Reserved,

			[PropertyValueDisplayedAs("(2'b 11) Digital comparator mode (the output pin now reflects the live status of the warning or fault bit)")]
			Comparator,
		}

		/// <summary>
		/// Codes run opposite to the percentages: the lowest code, 00, selects the highest
		/// threshold of 400%, and 11 selects 150%.
		/// </summary>
		public enum eOcTrip
		{
			[PropertyValueDisplayedAs("(2'b 00) 400% for severe overcurrent threshold")]
			Percent400,

			[PropertyValueDisplayedAs("(2'b 01) 300% for severe overcurrent threshold")]
			Percent300,

			[PropertyValueDisplayedAs("(2'b 10) 200% for severe overcurrent threshold")]
			Percent200,

			[PropertyValueDisplayedAs("(2'b 11) 150% for severe overcurrent threshold")]
			Percent150,
		}
		#endregion ==========================================

		/// <summary>
		/// Holds the array most recently built by calcFields; each construction replaces it with a
		/// new array holding the same shared FieldDef objects.
		/// </summary>
		static private FieldDef[] _FieldDefs;
		/// <summary>
		/// Each fld field is created once by the static constructor and shared by all instances;
		/// only the per-instance dataValue differs between them.
		/// </summary>
		static private FieldDef fldRndStart;
		static FieldDef fldOcFiltSelect;
		static FieldDef fldFastGate;
		static FieldDef fldFHDis;
		static FieldDef fldPwrHyst;
		static FieldDef fldGpo2Mode;
		static FieldDef fldGpo2Invert;
		static FieldDef fldGpo1Mode;
		static FieldDef fldGpo1Invert;
		static FieldDef fldOcTripSelect;
		static FieldDef fldOcRetryDis;
		static FieldDef fldPGSense;

		//==================================
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Adm1272DeviceConfigRegModel()
		{
			// Positions run downward from 15, and each second argument equals the 1'b or 2'b width
			// in the labels of the property that uses it. Read as top bit and width, the twelve
			// definitions cover bits 15 to 0 with no gap or overlap. For example, fldOcFiltSelect
			// at 14 with width 2 takes bits 14 and 13, so the next field starts at 12.
			fldRndStart = new FieldDef(15, 1);
			fldOcFiltSelect = new FieldDef(14, 2);
			fldFastGate = new FieldDef(12, 1);
			fldFHDis = new FieldDef(11, 1);
			fldPwrHyst = new FieldDef(10, 1);
			// Under the same reading, this spans bits 9 and 8, which is why fldGpo2Invert sits at
			// 7; the GPO1 pair at 6 and 4 follows the same pattern.
			fldGpo2Mode = new FieldDef(9, 2);
			fldGpo2Invert = new FieldDef(7, 1);
			fldGpo1Mode = new FieldDef(6, 2);
			fldGpo1Invert = new FieldDef(4, 1);
			fldOcTripSelect = new FieldDef(3, 2);
			fldOcRetryDis = new FieldDef(1, 1);
			fldPGSense = new FieldDef(0, 1);
		}

		//==================================
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static FieldDef[] calcFields()
		{
			// The entries follow descending bit position, the same order as the static
			// constructor. Because they are the fld fields, this must not run before the static
			// constructor has run; its only call is in the instance constructor's base
			// initializer, where that holds.
			_FieldDefs = new FieldDef[] 
			{ 
				fldRndStart,
				fldOcFiltSelect,
				fldFastGate,
				fldFHDis,
				fldPwrHyst,
				fldGpo2Mode,
				fldGpo2Invert,
				fldGpo1Mode,
				fldGpo1Invert,
				fldOcTripSelect,
				fldOcRetryDis,
				fldPGSense,
				
			};
			return _FieldDefs;
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
		[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Random start DISABLED", "(1'b 0) Random start ENABLED")]
		[VisualHint.SmartPropertyGrid.SortedProperty(1)]
		public bool RNDSTART_DIS
		{
			// Both accessors apply fldRndStart to the inherited dataValue, which all properties
			// share. True corresponds to the 1'b 1 label, meaning random start is disabled.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldRndStart.GetValueAsBool(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldRndStart.SetValueAsBool(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.SortedProperty(2)]
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
		[VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
		public eOcFiltSelect OC_FILT_SELECT
		{
			// The two-bit field is read as eOcFiltSelect. For example, choosing Oc5us writes value
			// 2, shown as code 10.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldOcFiltSelect.GetValueAsEnum<eOcFiltSelect>(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldOcFiltSelect.SetValueAsEnum<eOcFiltSelect>(dataValue, value); }

		}

		//==================================
		[VisualHint.SmartPropertyGrid.SortedProperty(3)]
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
		[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
		[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) DISABLED hot swap fast gate recovery after severe overcurrent", "(1'b 0) ENABLED hot swap fast gate recovery after severe overcurrent")]
		public bool FAST_GATE_DIS
		{
			// As with the other flags ending in _DIS, true turns the feature off: the first label,
			// for bit value 1, reads DISABLED.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldFastGate.GetValueAsBool(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldFastGate.SetValueAsBool(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
		[VisualHint.SmartPropertyGrid.SortedProperty(4)]
		[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) FET health checks DISABLED", "(1'b 0) FET health checks ENABLED")]
		public bool FHDIS
		{
			// True (bit value 1) disables the FET health checks; false leaves them enabled.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldFHDis.GetValueAsBool(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldFHDis.SetValueAsBool(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
		[VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
		[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) CURRENT hysteresis mode", true, "(1'b 1) POWER hysteresis mode" })]
		[VisualHint.SmartPropertyGrid.SortedProperty(5)]
		public bool PWR_HYST_EN
		{
			// Unlike the checkbox flags, this uses the object-array form of
			// PropertyValueDisplayedAs to pair false and true with explicit labels for the radio
			// buttons. True selects power hysteresis and false selects current hysteresis.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldPwrHyst.GetValueAsBool(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldPwrHyst.SetValueAsBool(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
		[VisualHint.SmartPropertyGrid.SortedProperty(6)]
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
		public eGpo2Mode GPO2_MODE
		{
			// Choosing Comparator writes value 3 into the field defined by fldGpo2Mode; Reserved,
			// value 2, is still offered as a choice.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldGpo2Mode.GetValueAsEnum<eGpo2Mode>(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldGpo2Mode.SetValueAsEnum<eGpo2Mode>(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) In SMBAlert mode, the output IS inverted, and active HIGH -- in GPO mode, the output is set HIGH", "(1'b 0) In SMBAlert mode, the output is NOT inverted, and active LOW -- in GPO mode, the output is set LOW")]
		[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
		[VisualHint.SmartPropertyGrid.SortedProperty(7)]
		public bool GPO2_INVERT
		{
			// What this bit does depends on GPO2_MODE, per its labels: in SMBAlert mode it inverts
			// the output to active high, and in GPO mode it sets the pin level directly.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldGpo2Invert.GetValueAsBool(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldGpo2Invert.SetValueAsBool(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
		[VisualHint.SmartPropertyGrid.SortedProperty(8)]
		[VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
		public eGpo1Mode GPO1_MODE
		{
			// Same pattern as GPO2_MODE, but it goes through fldGpo1Mode and eGpo1Mode.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldGpo1Mode.GetValueAsEnum<eGpo1Mode>(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldGpo1Mode.SetValueAsEnum<eGpo1Mode>(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
		[VisualHint.SmartPropertyGrid.SortedProperty(9)]
		[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) In SMBAlert mode, the output IS inverted, and active HIGH -- in GPO mode, the output is set HIGH", "(1'b 0) In SMBAlert mode, the output is NOT inverted, and active LOW -- in GPO mode, the output is set LOW")]
		[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
		public bool GPO1_INVERT
		{
			// Works with GPO1_MODE the same way GPO2_INVERT works with GPO2_MODE, through
			// fldGpo1Invert.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldGpo1Invert.GetValueAsBool(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldGpo1Invert.SetValueAsBool(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
		[VisualHint.SmartPropertyGrid.SortedProperty(11)]
		[VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
		public eOcTrip OC_TRIP_SELECT
		{
			// The sort numbers skip 10 here and 13 further down; the properties still appear in
			// ascending order of these numbers.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldOcTripSelect.GetValueAsEnum<eOcTrip>(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldOcTripSelect.SetValueAsEnum<eOcTrip>(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyRadioButtonLook))]
		[VisualHint.SmartPropertyGrid.PropertyFeel("radiobutton")]
		[VisualHint.SmartPropertyGrid.SortedProperty(12)]
		[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs(true, new object[] { false, "(1'b 0) Retry once immediately after severe overcurrent event", true, "(1'b 1) Latch off after severe overcurrent event" })]
		public bool OC_RETRY_DIS
		{
			// True (bit value 1) latches off after a severe overcurrent event, and false retries
			// once immediately, as the paired labels show.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldOcRetryDis.GetValueAsBool(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldOcRetryDis.SetValueAsBool(dataValue, value); }
		}

		//==================================
		[VisualHint.SmartPropertyGrid.PropertyValueDisplayedAs("(1'b 1) Active LOW", "(1'b 0) Active HIGH")]
		[VisualHint.SmartPropertyGrid.SortedProperty(14)]
		[VisualHint.SmartPropertyGrid.PropertyFeel("checkbox")]
		[VisualHint.SmartPropertyGrid.PropertyLook(typeof(VisualHint.SmartPropertyGrid.PropertyCheckboxLook))]
		public bool PWRGD_SENSE
		{
			// Backed by fldPGSense at position 0, the lowest field. A set bit means the power-good
			// output is active low, and a clear bit means active high.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fldPGSense.GetValueAsBool(dataValue); }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fldPGSense.SetValueAsBool(dataValue, value); }
		}

		//==================================
        public override string ValueString // e.g. "1A12"
        {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return string.Format("{0}", "NotImplemented"); }
		}
	}
}
