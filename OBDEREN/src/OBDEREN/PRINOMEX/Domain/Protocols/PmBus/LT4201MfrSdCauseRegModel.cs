/*
 * Turns a shutdown-cause register into a property-grid view with one editable property: the cause
 * code, shown as a radio-button choice among sixteen labelled values. The static constructor
 * defines a reserved field and the cause field, and calcFields hands both to the base constructor.
 * The HOTSWAP_SD_CAUSE getter and setter convert between the cause field's bits in dataValue and
 * the eCause enum.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class LT4201MfrSdCauseRegModel : RegisterModelLongFieldsBase
	{
		public LT4201MfrSdCauseRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		/// <summary>
		/// Members take the implicit values 0 to 15, so each label's binary prefix equals the
		/// member's value. For example, eCause_5 is 5 and is shown as 0101b. Reordering or
		/// inserting members would break that match.
		/// </summary>
		public enum eCause
		{
			[PropertyValueDisplayedAs("0000b: OPERATION Command")]
			eCause_0,

			[PropertyValueDisplayedAs("0001b: VIN_OV_FAULT")]
			eCause_1,

			[PropertyValueDisplayedAs("0010b: VIN_UV_FAULT")]
			eCause_2,

			[PropertyValueDisplayedAs("0011b: Output overcurrent as a result of CBTMR expiring")]
			eCause_3,

			[PropertyValueDisplayedAs("0100b: Output overcurrent as a result of ACLTMR (internal or external for Budget Version) expiring")]
			eCause_4,

			[PropertyValueDisplayedAs("0101b: TSNS_FAULT (External Temp too high with HS FET configured to turn off in this situation)")]
			eCause_5,

			[PropertyValueDisplayedAs("0110b: Internal TSD in normal operation")]
			eCause_6,

			[PropertyValueDisplayedAs("0111b: VCC UVLO")]
			eCause_7,

			[PropertyValueDisplayedAs("1000b: INTVCC or V1P8 UVLO")]
			eCause_8,

			[PropertyValueDisplayedAs("1001b: REBOOT or restart")]
			eCause_9,

			[PropertyValueDisplayedAs("1010b: ENABLE/ENB Pin")]
			eCause_10,

			[PropertyValueDisplayedAs("1011b: COMM_FAULT")]
			eCause_11,

			[PropertyValueDisplayedAs("1100b: RUN_VOUT_SHORT_FAULT")]
			eCause_12,

			[PropertyValueDisplayedAs("1101b: FET_BAD_FAULT")]
			eCause_13,

			[PropertyValueDisplayedAs("1110b: INRUSH_TIMEOUT_FAULT or INRUSH_TSD_FAULT")]
			eCause_14,

			[PropertyValueDisplayedAs("1111b: STARTUP_VOUT_OVERLOAD_FAULT")]
			eCause_15

		}

		private static FieldDefLong[] _FieldDefLongs;
		private static readonly FieldDefLong _reserved;
		private static readonly FieldDefLong _hotswapSdCause;

		static LT4201MfrSdCauseRegModel()
		{
			_reserved = new FieldDefLong(7, 4);
			_hotswapSdCause = new FieldDefLong(3, 4);
		}

		/// <summary>
		/// Both fields are listed for the base, but only the cause field gets a property; the
		/// reserved field is not shown for editing.
		/// </summary>
		private static FieldDefLong[] calcFields()
		{
			_FieldDefLongs = new FieldDefLong[]{
				_reserved,
				_hotswapSdCause
			};
			return _FieldDefLongs;
		}

		[PropertyLook(typeof(PropertyRadioButtonLook))]
		[PropertyFeel("radiobutton")]
		[SortedProperty(1)]
		public eCause HOTSWAP_SD_CAUSE
		{
			get
			{
				return _hotswapSdCause.GetValueAsEnum<eCause>(dataValue);
			}
			set
			{
				_hotswapSdCause.SetValueAsEnum<eCause>(dataValue, value);
			}
		}

		public override String ValueString
		{
			get
			{
				// Formats dataValue with at least four lowercase hex digits, so a value of 5
				// prints as 0x0005.
				return String.Format("0x{0:x4}", this.dataValue);
			}
		}
	}
}
