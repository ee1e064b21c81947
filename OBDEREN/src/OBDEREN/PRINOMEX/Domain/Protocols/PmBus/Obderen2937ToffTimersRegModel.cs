/*
 * Presents one 16-bit register as two property-grid fields: a 3-bit maximum off-time code in the
 * top bits and a 13-bit off-delay count below it, which is also shown in milliseconds. The static
 * constructor sets up both field definitions before any instance exists. calcFields hands them to
 * the base constructor, and every getter and setter reads or writes through dataValue.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using OBDEREN.PRINOMEX.PropertyStuff;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.Obderen2937ToffTimersRegModel;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Register Model for OBDEREN2937 TOFF_MAX & TOFF_DELAY Command
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937ToffTimersRegModel : RegisterModelBase
    {
        /// <summary>
        /// A null fvp passes a null register name to the base instead of throwing on
        /// fvp.PmbusCommand.
        /// </summary>
        public Obderen2937ToffTimersRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

		#region destinations
		[PropertyFeel("radiobutton")]
        [DisplayName("toff_max (b[15:13])")]
		[SortedProperty(1)]
		[PropertyLook(typeof(PropertyRadioButtonLook))]
		public eMaxOffTime toff_max
		{
			get
			{
				return fieldMaxTime.GetValueAsEnum<eMaxOffTime>(dataValue);
			}
			set { fieldMaxTime.SetValueAsEnum(dataValue, value);  }
		}

		/// <summary>
		/// Raw 13-bit delay count, hidden from the grid because toff_delay_ms is its visible form;
		/// the validator's upper bound of 8191 is the largest 13-bit value.
		/// </summary>
		[PropertyFeel("trackbar")]
		[PropertyValidator(typeof(PropertyValidatorMinMax), (ushort)0, (ushort)8191)]
		[TrackBarSettings(smallChangeValue: 1f, largeChangeValue: 1f, ticFrequency: 10f)]
		[Browsable(false)]
		[SortedProperty(2)]
		public ushort toff_delay_raw
		{
			get
			{
                return fieldToffDelay.GetValue(dataValue);
			}
			set
			{
                fieldToffDelay.SetValue(dataValue, value);
            }
		}

        [DisplayName("toff_delay (b[12:0]) in ms")]
		[SortedProperty(2)]
		public float toff_delay_ms
		{
			get
			{
				// Each count is 80 µs, so the result is raw × 0.08 ms rounded to two places: raw
				// 1000 gives 80 ms.
				return (float)Math.Round(toff_delay_raw * 8e-5f / 1e-3f, 2);
			}
			set
			{
				// Inverse of the getter, then clamped to 0..0x1FFF: 10 ms becomes 125 counts,
				// while 1000 ms would give 12500 and is cut to 8191, or 655.28 ms.
				float working = (float)Math.Round(value * 1e-3f / 8e-5f);
				working = Math.Min(0x1FFF, working);
				working = Math.Max(0, working);
				toff_delay_raw = (ushort)working;
			}
		}
		#endregion

		public override ulong VerificationMask => 0x0000FFFF;

		public override string ValueString
		{
			get
			{
				var maxTimeStr = new Obderen2937TonTimersRegModel.EnumNameHelper<eMaxOffTime>(toff_max).ToString();
				float delayMs = toff_delay_ms;
				string delayMsString = $"{delayMs}";
				return $"{delayMsString}ms, {maxTimeStr}";
			}
		}

        private static FieldDef[] _fieldDefs;
		/// <summary>
		/// Runs in the base constructor's argument list on every construction and refills
		/// _fieldDefs with a new array; the static constructor has already set both fields by then.
		/// </summary>
		static FieldDef[] calcFields()
		{
			_fieldDefs = new FieldDef[]
			{
				fieldMaxTime, fieldToffDelay
			};
			return _fieldDefs;
		}

		static FieldDef fieldMaxTime;
		static FieldDef fieldToffDelay;

		static Obderen2937ToffTimersRegModel()
		{
            // The arguments line up with the b[15:13] and b[12:0] spans in the display names.
            fieldMaxTime = new FieldDef(15, 3);
            fieldToffDelay = new FieldDef(12, 13);

        }

		public enum eMaxOffTime
		{
			[PropertyValueDisplayedAs("(3'b 000) ∞ (Infinity)")]
			Infinity = 0b000,

			[PropertyValueDisplayedAs("(3'b 001) 2.56 ms")]
			ms2p56 = 0b001,

			[PropertyValueDisplayedAs("(3'b 010) 10.24 ms")]
			ms10p24 = 0b010,

			[PropertyValueDisplayedAs("(3'b 011) 40.96 ms")]
			ms40p96 = 0b011,

			[PropertyValueDisplayedAs("(3'b 100) 163.8 ms")]
			ms163p8 = 0b100,

			[PropertyValueDisplayedAs("(3'b 101) 655 ms")]
			ms655 = 0b101,

			[PropertyValueDisplayedAs("(3'b 110) 2.62 s")]
			ms2620 = 0b110,

			[PropertyValueDisplayedAs("(3'b 111) 10.49 s")]
			ms1049 = 0b111
		}
	}
}
