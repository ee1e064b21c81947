/*
 * Presents a 16-bit alert-enable register value as sixteen boolean properties for a property grid,
 * one per bit. The static constructor builds one single-bit field definition per bit. calcFields
 * packs these definitions into an array that each constructor passes to the base class. Each
 * property's getter and setter then asks its definition to read or change that bit within the
 * instance's dataValue. The definitions are static and shared by every instance, while the
 * register value itself is held per instance in dataValue.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	/// <summary>
	/// Bit layout of a 16-bit alert-enable register: each of bits 15 down to 0 is a single enable
	/// flag, exposed as one checkbox property per bit.
	/// </summary>
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class LT4201MfrAuxAlert2ConfigRegModel : RegisterModelLongFieldsBase
	{
		/// <summary>
		/// The C# runtime runs the static constructor before the first instance is built, so
		/// calcFields always sees assigned definitions here. A null fvp passes a null name rather
		/// than throwing on fvp.PmbusCommand.
		/// </summary>
		public LT4201MfrAuxAlert2ConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// Not readonly: every constructor call reassigns this to a new array. The array elements
		/// are the same shared definition objects each time.
		/// </summary>
		private static FieldDefLong[] _FieldDefLongs;
		/// <summary>
		/// These definitions are shared by all instances, so they hold positions and never a
		/// register value; each accessor passes its instance's dataValue in.
		/// </summary>
		private static readonly FieldDefLong _fastOcFaultEn2;
		private static readonly FieldDefLong _fetHealthFaultEn2;
		private static readonly FieldDefLong _ecbTripWarnEn2;
		private static readonly FieldDefLong _busyFaultEn2;
		private static readonly FieldDefLong _commFaultEn2;
		private static readonly FieldDefLong _cmlFaultEn2;
		private static readonly FieldDefLong _vinOvFaultEn2;
		private static readonly FieldDefLong _vinUvFaultEn2;
		private static readonly FieldDefLong _vinUvAndOvWarnEn2;
		private static readonly FieldDefLong _voutOvAndUvWarnEn2;
		private static readonly FieldDefLong _hystereticEn2;
		private static readonly FieldDefLong _ioutOcWarnEn2;
		private static readonly FieldDefLong _pinOpWarnEn2;
		private static readonly FieldDefLong _ot2AndRunningTsdFaultEn2;
		private static readonly FieldDefLong _ot1FaultEn2;
		private static readonly FieldDefLong _ot1AndOt2WarnEn2;

		/// <summary>
		/// Field positions are (highest bit, width), so (15, 1) is bit 15 alone and (0, 1) is bit
		/// 0; every bit 15..0 is claimed once, with no gaps or overlaps.
		/// </summary>
		static LT4201MfrAuxAlert2ConfigRegModel()
		{
			// The property and the calcFields entry both refer to this one object, so changing its
			// position here moves the bit for both.
			_fastOcFaultEn2 = new FieldDefLong(15, 1);
			_fetHealthFaultEn2 = new FieldDefLong(14, 1);
			_ecbTripWarnEn2 = new FieldDefLong(13, 1);
			_busyFaultEn2 = new FieldDefLong(12, 1);
			_commFaultEn2 = new FieldDefLong(11, 1);
			_cmlFaultEn2 = new FieldDefLong(10, 1);
			_vinOvFaultEn2 = new FieldDefLong(9, 1);
			_vinUvFaultEn2 = new FieldDefLong(8, 1);
			_vinUvAndOvWarnEn2 = new FieldDefLong(7, 1);
			_voutOvAndUvWarnEn2 = new FieldDefLong(6, 1);
			_hystereticEn2 = new FieldDefLong(5, 1);
			_ioutOcWarnEn2 = new FieldDefLong(4, 1);
			_pinOpWarnEn2 = new FieldDefLong(3, 1);
			_ot2AndRunningTsdFaultEn2 = new FieldDefLong(2, 1);
			_ot1FaultEn2 = new FieldDefLong(1, 1);
			_ot1AndOt2WarnEn2 = new FieldDefLong(0, 1);
		}

		/// <summary>
		/// Lists the fields from the highest bit down, matching the order the static constructor
		/// assigns them. Keep this list in step with the static fields when adding or moving a bit.
		/// </summary>
		private static FieldDefLong[] calcFields()
		{
			// Reads the static field definitions, so it must run after the static constructor has
			// assigned them, or the array would hold nulls.
			_FieldDefLongs = new FieldDefLong[]{
				_fastOcFaultEn2,
				_fetHealthFaultEn2,
				_ecbTripWarnEn2,
				_busyFaultEn2,
				_commFaultEn2,
				_cmlFaultEn2,
				_vinOvFaultEn2,
				_vinUvFaultEn2,
				_vinUvAndOvWarnEn2,
				_voutOvAndUvWarnEn2,
				_hystereticEn2,
				_ioutOcWarnEn2,
				_pinOpWarnEn2,
				_ot2AndRunningTsdFaultEn2,
				_ot1FaultEn2,
				_ot1AndOt2WarnEn2
			};
			// Returns the array that was just stored in the static field, replacing whatever an
			// earlier constructor call left there.
			return _FieldDefLongs;
		}

		/// <summary>
		/// SortedProperty numbers follow bit order, 1 for bit 15 through 16 for bit 0, so the grid
		/// lists flags in register order.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (when IMON exceeds 1.2V, subject to change)", "0b: Disabled"})]
		[SortedProperty(1)]
		public Boolean FAST_OC_FAULT_EN_2
		{
			// Bit 15 alone reads true for 0x8000 and false for 0x7fff.
			get
			{
				// Every accessor reads or writes only its own bit of dataValue, leaving the other
				// fifteen bits untouched.
				return _fastOcFaultEn2.GetValueAsBool(dataValue);
			}
			// Setting true on 0x0000 gives 0x8000, and setting false on 0xffff gives 0x7fff.
			set
			{
				_fastOcFaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 14 is mask 0x4000, and sort position 2 places it right after bit 15 in the grid.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (includes FET SHORT and FET BAD faults)", "0b: Disabled"})]
		[SortedProperty(2)]
		public Boolean FET_HEALTH_FAULT_EN_2
		{
			get
			{
				// For 0xc000 this returns true, because both bits 15 and 14 are set.
				return _fetHealthFaultEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_fetHealthFaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 13, mask 0x2000.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (when load current level > ECB, a timer is started to shut off the hot swap FET)", "0b: Disabled"})]
		[SortedProperty(3)]
		public Boolean ECB_TRIP_WARN_EN_2
		{
			get
			{
				return _ecbTripWarnEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_ecbTripWarnEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 12, mask 0x1000.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (BUSY in STATUS_BYTE)", "0b: Disabled"})]
		[SortedProperty(4)]
		public Boolean BUSY_FAULT_EN_2
		{
			get
			{
				return _busyFaultEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_busyFaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 11, mask 0x0800, the top bit of the upper byte's low nibble.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (FET shut off due to COMM pin pulled low)", "0b: Disabled"})]
		[SortedProperty(5)]
		public Boolean COMM_FAULT_EN_2
		{
			get
			{
				return _commFaultEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_commFaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 10, mask 0x0400.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (PMBus Communication fault)", "0b: Disabled"})]
		[SortedProperty(6)]
		public Boolean CML_FAULT_EN_2
		{
			get
			{
				return _cmlFaultEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_cmlFaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 9, mask 0x0200.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (OV pin went above threshold level set via external R-divider to VIN supply)", "0b: Disabled"})]
		[SortedProperty(7)]
		public Boolean VIN_OV_FAULT_EN_2
		{
			get
			{
				return _vinOvFaultEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_vinOvFaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 8, mask 0x0100, the lowest bit of the upper byte.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (UV pin went below threshold level set via external R-divider to VIN supply)", "0b: Disabled"})]
		[SortedProperty(8)]
		public Boolean VIN_UV_FAULT_EN_2
		{
			get
			{
				// For 0x0100 this returns true; for 0x00ff it returns false, since all low-byte
				// bits are ignored here.
				return _vinUvFaultEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_vinUvFaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 7, mask 0x0080, the highest bit of the low byte.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (ADC measurement of VIN was above/below the VIN_OV/UV_WARN_LIMIT)", "0b: Disabled"})]
		[SortedProperty(9)]
		public Boolean VIN_UV_AND_OV_WARN_EN_2
		{
			get
			{
				return _vinUvAndOvWarnEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_vinUvAndOvWarnEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 6, mask 0x0040.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (ADC measurement of VOUT was above/below the VOUT_OV/UV_WARN_LIMIT)", "0b: Disabled"})]
		[SortedProperty(10)]
		public Boolean VOUT_OV_AND_UV_WARN_EN_2
		{
			get
			{
				return _voutOvAndUvWarnEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_voutOvAndUvWarnEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 5, mask 0x0020.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (ADC measurement of IOUT or POWER was above/below the MFR_HYSTERESIS_HIGH/LOW)", "0b: Disabled"})]
		[SortedProperty(11)]
		public Boolean HYSTERETIC_EN_2
		{
			get
			{
				return _hystereticEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_hystereticEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 4, mask 0x0010.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (ADC measurement of IOUT was above the IOUT_OC_WARN_LIMIT)", "0b: Disabled"})]
		[SortedProperty(12)]
		public Boolean IOUT_OC_WARN_EN_2
		{
			get
			{
				return _ioutOcWarnEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_ioutOcWarnEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 3, mask 0x0008.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (Computed power from ADC measurements was above the PIN_OP_WARN_LIMIT)", "0b: Disabled"})]
		[SortedProperty(13)]
		public Boolean PIN_OP_WARN_EN_2
		{
			get
			{
				return _pinOpWarnEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_pinOpWarnEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 2, mask 0x0004.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (internal temperature was above the MFR_OT2_FAULT_LIMIT. or TSD from another sensor)", "0b: Disabled"})]
		[SortedProperty(14)]
		public Boolean OT2_AND_RUNNING_TSD_FAULT_EN_2
		{
			get
			{
				return _ot2AndRunningTsdFaultEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_ot2AndRunningTsdFaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 1, mask 0x0002.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (ADC measurement of external temperature (TSNS) was above the OT_FAULT_LIMIT)", "0b: Disabled"})]
		[SortedProperty(15)]
		public Boolean OT1_FAULT_EN_2
		{
			get
			{
				return _ot1FaultEn2.GetValueAsBool(dataValue);
			}
			set
			{
				_ot1FaultEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Bit 0, mask 0x0001, with sort position 16, so it is the last flag in the grid.
		/// </summary>
		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: Enabled (if TSNS is short/open while intended for Temp Measurement)", "0b: Disabled"})]
		[SortedProperty(16)]
		public Boolean OT1_AND_OT2_WARN_EN_2
		{
			get
			{
				return _ot1AndOt2WarnEn2.GetValueAsBool(dataValue);
			}
			// Setting true on 0x8000 gives 0x8001, and bit 15 stays set.
			set
			{
				_ot1AndOt2WarnEn2.SetValueAsBool(dataValue, value);
			}
		}

		/// <summary>
		/// Four hex digits cover the full 16-bit register, e.g. only bit 15 set shows as 0x8000.
		/// </summary>
		public override String ValueString
		{
			get
			{
				// The "x4" format gives lowercase digits padded to at least four places, so bits 3
				// and 1 set show as 0x000a. A value wider than 16 bits would print with more than
				// four digits.
				return String.Format("0x{0:x4}", this.dataValue);
			}
		}
	}
}
