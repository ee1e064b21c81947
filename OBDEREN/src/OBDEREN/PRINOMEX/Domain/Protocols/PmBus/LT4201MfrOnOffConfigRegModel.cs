/*
 * Exposes one register value as three property-grid properties, each reading or writing its own
 * bit field of the shared dataValue through a static FieldDefLong. The static constructor builds
 * the field definitions, calcFields hands them to the base constructor, and the SortedProperty
 * numbers fix the display order.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
	[TypeConverter(typeof(HexFieldsRegConverter))]
	public class LT4201MfrOnOffConfigRegModel : RegisterModelLongFieldsBase
	{
		/// <summary>
		/// A null pair passes a null name to the base. calcFields runs during the base call, after
		/// the static constructor has already filled the field definitions.
		/// </summary>
		public LT4201MfrOnOffConfigRegModel(FieldValuePair fvp)
		    : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
		{
		}

		private static FieldDefLong[] _FieldDefLongs;
		private static readonly FieldDefLong _powerOffDelay;
		private static readonly FieldDefLong _reserved;
		private static readonly FieldDefLong _noDelay;

		static LT4201MfrOnOffConfigRegModel()
		{
			_powerOffDelay = new FieldDefLong(15, 8);
			_reserved = new FieldDefLong(7, 7);
			_noDelay = new FieldDefLong(0, 1);
		}

		/// <summary>
		/// Each construction rebuilds the shared static array from the same three definitions.
		/// </summary>
		private static FieldDefLong[] calcFields()
		{
			_FieldDefLongs = new FieldDefLong[]{
				_powerOffDelay,
				_reserved,
				_noDelay
			};
			return _FieldDefLongs;
		}

		[SortedProperty(1)]
		public String POWER_OFF_DELAY
		{
			// Multiplying the raw field by 0.12 gives milliseconds, so a raw 10 shows as "1.2ms".
			get
			{
				// "0.##" shows the scaled delay with at most two decimal places.
				return ((Double)(_powerOffDelay.GetValue(dataValue) * 0.12)).ToString("0.##") + "ms";
			}
			set
			{
				Double doubleVal;
				// Input that does not parse leaves the register unchanged. Otherwise the scaling
				// is reversed, so 1.2 becomes 10 before it reaches GetValidBitValue.
				if (Double.TryParse(getNumericSubstring(value), out doubleVal))
				{
					ulong savedULong;
					savedULong = _powerOffDelay.GetValidBitValue(doubleVal / 0.12);
					_powerOffDelay.SetValue(dataValue, savedULong);
				}
			}
		}

		[SortedProperty(2)]
		public String RESERVED
		{
			get
			{
				return _reserved.GetValueAsHexString(dataValue);
			}
			set
			{
				_reserved.SetValueAsHexString(dataValue, value);
			}
		}

		[PropertyLook(typeof(PropertyCheckboxLook))]
		[PropertyFeel("checkbox")]
		[PropertyValueDisplayedAs(new String[] {"1b: NO delay from LOADSHED to GATE", "0b: Use delay specified above"})]
		[SortedProperty(3)]
		public Boolean NO_DELAY
		{
			get
			{
				return _noDelay.GetValueAsBool(dataValue);
			}
			set
			{
				_noDelay.SetValueAsBool(dataValue, value);
			}
		}

		public override String ValueString
		{
			get
			{
				return String.Format("0x{0:x4}", this.dataValue);
			}
		}
	}
}
