/*
 * Presents a 16-flag manufacturer alert configuration register as boolean checkbox properties in a
 * SmartPropertyGrid. The static constructor builds one FieldDefLong per flag. Each definition gets
 * a second argument of 1 and a first argument running from 15 down to 0. The instance constructor
 * collects these definitions through calcFields and passes them to the base class, along with the
 * command name and the FieldValuePair. Each property reads or writes its flag in the base's
 * dataValue through its own definition, so all flags share one stored value. The attributes tell
 * the grid to edit each flag as a checkbox, which text to show for each state, and the row order.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Routes component-model conversion of this model through HexFieldsRegConverter instead of the
	/// default converter for the type.
	/// </summary>
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class LT4201MfrSmbAlertConfigRegModel : RegisterModelLongFieldsBase
	{
		/// <summary>
		/// A null fvp only affects the name here: the name becomes null while fvp itself still goes
		/// to the base. Otherwise the name comes from the PMBus command attached to the pair.
		/// calcFields runs as an argument to the base constructor, before this body, so the base
		/// gets the field list during its own construction.
		/// </summary>
		public LT4201MfrSmbAlertConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// Overrides the base text with a format string that has no placeholders and no arguments,
		/// so the result never depends on dataValue or on any flag.
		/// </summary>
		public override string ValueString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return string.Format("", Array.Empty<object>());
			}
		}

		/// <summary>
		/// Shared by every instance; it holds the array built by the most recent call to
		/// calcFields.
		/// </summary>
		private static FieldDefLong[] _FieldDefLongs;

		/// <summary>
		/// The sixteen definitions are assigned only in the static constructor. The runtime runs
		/// that constructor before any instance constructor, so calcFields never sees them
		/// unassigned.
		/// </summary>
		private static readonly FieldDefLong _fastOcFaultEn;

		private static readonly FieldDefLong _fetHealthFaultEn;

		private static readonly FieldDefLong _ecbTripWarnEn;

		private static readonly FieldDefLong _busyFaultEn;

		private static readonly FieldDefLong _commFaultEn;

		private static readonly FieldDefLong _cmlFaultEn;

		private static readonly FieldDefLong _vinOvFaultEn;

		private static readonly FieldDefLong _vinUvFaultEn;

		private static readonly FieldDefLong _vinUvAndOvWarnEn;

		private static readonly FieldDefLong _voutOvAndUvWarnEn;

		private static readonly FieldDefLong _hystereticEn;

		private static readonly FieldDefLong _ioutOcWarnEn;

		private static readonly FieldDefLong _pinOpWarnEn;

		private static readonly FieldDefLong _ot2AndRunningTsdFaultEn;

		private static readonly FieldDefLong _otFaultEn;

		private static readonly FieldDefLong _otAndOt2WarnEn;

		/// <summary>
		/// Builds a new array on each call, stores it in the shared static field and returns it.
		/// The array order matches the SortedProperty numbers 1 to 16 and the first arguments 15
		/// down to 0. Reordering this list changes the order in which the base receives the fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static FieldDefLong[] calcFields()
		{
			_FieldDefLongs = new FieldDefLong[]
			{
				_fastOcFaultEn,
				_fetHealthFaultEn,
				_ecbTripWarnEn,
				_busyFaultEn,
				_commFaultEn,
				_cmlFaultEn,
				_vinOvFaultEn,
				_vinUvFaultEn,
				_vinUvAndOvWarnEn,
				_voutOvAndUvWarnEn,
				_hystereticEn,
				_ioutOcWarnEn,
				_pinOpWarnEn,
				_ot2AndRunningTsdFaultEn,
				_otFaultEn,
				_otAndOt2WarnEn
			};
			// The same array is kept in the static field and handed to the base. A later
			// construction replaces only the static reference, not the array returned to an
			// earlier instance.
			return _FieldDefLongs;
		}

		/// <summary>
		/// The two display strings describe the true state and then the false state. PropertyFeel
		/// and PropertyLook make the row a checkbox, and SortedProperty(1) puts it first.
		/// </summary>
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (when IMON exceeds 1.2V, subject to change)", "0b: Disabled" })]
		[SortedProperty(1)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool FAST_OC_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads the flag from the base's current dataValue through the definition built
				// with first argument 15. The only state this property uses is dataValue.
				return _fastOcFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Writes the checkbox state back through the same definition into dataValue, the
				// value all sixteen properties read from.
				_fastOcFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (includes FET SHORT and FET BAD faults)", "0b: Disabled" })]
		[SortedProperty(2)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool FET_HEALTH_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _fetHealthFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_fetHealthFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// The row position comes from SortedProperty(3), which matches this field's third place in
		/// calcFields and its first argument of 13.
		/// </summary>
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (when load current level > ECB, a timer is started to shut off the hot swap FET)", "0b: Disabled" })]
		[SortedProperty(3)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		public bool ECB_TRIP_WARN_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ecbTripWarnEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ecbTripWarnEn.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (BUSY in STATUS_BYTE)", "0b: Disabled" })]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(4)]
		public bool BUSY_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _busyFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_busyFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (FET shut off due to COMM pin pulled low)", "0b: Disabled" })]
		[SortedProperty(5)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool COMM_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _commFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_commFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		[SortedProperty(6)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (PMBus Communication fault)", "0b: Disabled" })]
		public bool CML_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cmlFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_cmlFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (OV pin went above threshold level set via external R-divider to VIN supply)", "0b: Disabled" })]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[SortedProperty(7)]
		public bool VIN_OV_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _vinOvFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_vinOvFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (UV pin went below threshold level set via external R-divider to VIN supply)", "0b: Disabled" })]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(8)]
		public bool VIN_UV_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _vinUvFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_vinUvFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// A single flag covers both the under-voltage and over-voltage input warnings, so this
		/// model cannot enable one without the other.
		/// </summary>
		[PropertyFeel("checkbox")]
		[SortedProperty(9)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (ADC measurement of VIN was above/below the VIN_OV/UV_WARN_LIMIT)", "0b: Disabled" })]
		public bool VIN_UV_AND_OV_WARN_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _vinUvAndOvWarnEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_vinUvAndOvWarnEn.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Like the input warning flag, this one property switches the over- and under-voltage
		/// output warnings together, at first argument 6.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[SortedProperty(10)]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (ADC measurement of VOUT was above/below the VOUT_OV/UV_WARN_LIMIT)", "0b: Disabled" })]
		public bool VOUT_OV_AND_UV_WARN_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _voutOvAndUvWarnEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_voutOvAndUvWarnEn.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// One flag governs the hysteresis comparison for both current and power readings, as the
		/// display text states.
		/// </summary>
		[SortedProperty(11)]
		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (ADC measurement of IOUT or POWER was above/below the MFR_HYSTERESIS_HIGH/LOW)", "0b: Disabled" })]
		public bool HYSTERETIC_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _hystereticEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_hystereticEn.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (ADC measurement of IOUT was above the IOUT_OC_WARN_LIMIT)", "0b: Disabled" })]
		[SortedProperty(12)]
		public bool IOUT_OC_WARN_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ioutOcWarnEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ioutOcWarnEn.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (Computed power from ADC measurements was above the PIN_OP_WARN_LIMIT)", "0b: Disabled" })]
		[SortedProperty(13)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool PIN_OP_WARN_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pinOpWarnEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_pinOpWarnEn.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// The internal over-temperature fault and the shutdown from another sensor share this one
		/// flag at first argument 2.
		/// </summary>
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (internal temperature was above the MFR_OT2_FAULT_LIMIT. or TSD from another sensor)", "0b: Disabled" })]
		[PropertyFeel("checkbox")]
		[SortedProperty(14)]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		public bool OT2_AND_RUNNING_TSD_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _ot2AndRunningTsdFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_ot2AndRunningTsdFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (ADC measurement of external temperature (TSNS) was above the OT_FAULT_LIMIT)", "0b: Disabled" })]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[SortedProperty(15)]
		public bool OT_FAULT_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _otFaultEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_otFaultEn.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// The display text here describes a short or open TSNS pin, while the name refers to
		/// over-temperature warnings. The grid shows the text, and code uses the name.
		/// </summary>
		[PropertyValueDisplayedAs(new string[] { "1b: Enabled (if TSNS is short/open while intended for Temp Measurement)", "0b: Disabled" })]
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[SortedProperty(16)]
		[PropertyFeel("checkbox")]
		public bool OT_AND_OT2_WARN_EN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _otAndOt2WarnEn.GetValueAsBool(dataValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_otAndOt2WarnEn.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Each flag keeps one definition for both its getter and setter. Changing a number here
		/// therefore moves that flag for reads and writes alike. The first arguments descend from
		/// 15 for FAST_OC_FAULT_EN.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static LT4201MfrSmbAlertConfigRegModel()
		{
			// First argument 15 and second argument 1; the following fifteen lines each step the
			// first argument down by one.
			_fastOcFaultEn = new FieldDefLong(15, 1);
			_fetHealthFaultEn = new FieldDefLong(14, 1);
			_ecbTripWarnEn = new FieldDefLong(13, 1);
			_busyFaultEn = new FieldDefLong(12, 1);
			_commFaultEn = new FieldDefLong(11, 1);
			_cmlFaultEn = new FieldDefLong(10, 1);
			_vinOvFaultEn = new FieldDefLong(9, 1);
			_vinUvFaultEn = new FieldDefLong(8, 1);
			_vinUvAndOvWarnEn = new FieldDefLong(7, 1);
			_voutOvAndUvWarnEn = new FieldDefLong(6, 1);
			_hystereticEn = new FieldDefLong(5, 1);
			_ioutOcWarnEn = new FieldDefLong(4, 1);
			_pinOpWarnEn = new FieldDefLong(3, 1);
			_ot2AndRunningTsdFaultEn = new FieldDefLong(2, 1);
			_otFaultEn = new FieldDefLong(1, 1);
			// The last entry takes 0, completing sixteen distinct first arguments from 15 down to
			// 0, one for each property.
			_otAndOt2WarnEn = new FieldDefLong(0, 1);
		}
	}
}
