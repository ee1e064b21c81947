/*
 * Models a 16-bit timer register: a 3-bit maximum on-time code in bits 15..13 and a 13-bit delay
 * count in bits 12..0. ton_delay_raw holds the stored count, and ton_delay_ms converts it at 80 µs
 * per step for display and editing. ValueString joins the delay in ms with the on-time code's
 * display name, which EnumNameHelper finds through reflection.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.Text;

    using System.ComponentModel;
    using VisualHint.SmartPropertyGrid;

    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class Obderen2937TonTimersRegModel : RegisterModelBase
    {
        public Obderen2937TonTimersRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDef[] _fieldDefs;
        private static FieldDef fieldMaxTime = new FieldDef(15, 3);
        private static FieldDef fieldTonDelay = new FieldDef(12, 13);
        /// <summary>
        /// The two fields together fill all 16 bits, so the whole word is verified.
        /// </summary>
        public override ulong VerificationMask => 0xffff;

        [SortedProperty(1)]
        [DisplayName("ton_max (b[15:13])")]
        [PropertyFeel(PropertyFeelID.RadioButton)]
        [PropertyLook(typeof(PropertyRadioButtonLook))]
        public eMaxOnTime ton_max
        {
            get { return fieldMaxTime.GetValueAsEnum<eMaxOnTime>(this.dataValue); }
            set { fieldMaxTime.SetValueAsEnum(this.dataValue, value); }
        }

        /// <summary>
        /// The grid hides this raw count and edits ton_delay_ms instead, which shares sort position
        /// 2.
        /// </summary>
        [PropertyFeel(PropertyFeelID.TrackBar)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), (ushort)0, (ushort)8191)]
        [TrackBarSettings(1f, 1f, 10f)]
        [SortedProperty(2)]
        [Browsable(false)]
        public ushort ton_delay_raw
        {
            get { return fieldTonDelay.GetValue(this.dataValue); }
            set { fieldTonDelay.SetValue(this.dataValue, value); }
        }


        [DisplayName("ton_delay (b[12:0]) in ms")]
        [SortedProperty(2)]
        public float ton_delay_ms
        {
            // Each step is 80 µs, so raw × 0.08 gives ms, rounded to 2 places: raw 25 → 2.00 ms,
            // and raw 8191 → 655.28 ms.
            get { return (float)Math.Round(ton_delay_raw * 80E-006f / 1e-003f, 2); }
            set
            {
                // Does the inverse: ms / 0.08, rounded to whole steps and clamped to 0..8191. 2 ms
                // → 25 steps; 0.1 ms → 1.25 → 1 step, which reads back as 0.08 ms; 10000 ms is
                // stored as 8191.
                float rawSteps = (float)Math.Round(value * 1e-003f / 80E-006f);
                rawSteps = Math.Min(8191, rawSteps);
                rawSteps = Math.Max(0, rawSteps);
                this.ton_delay_raw = (ushort)rawSteps;
            }
        }

        public override string ValueString
        {
            get
            {
                string repN = new EnumNameHelper<eMaxOnTime>(this.ton_max).ToString();
                float repTi = this.ton_delay_ms;
                // Formats the delay first, then nests that text with the on-time name in the final
                // string.
                string repTime = string.Format(Encoding.UTF8.GetString(new byte[] { 0x10, 0xff, 0x3d }), repTi);
                string repStr = string.Format(Encoding.UTF8.GetString(new byte[] { 0x10, 0xff, 0x4c }), repTime, repN);
                return repStr;
            }
        }

        private static FieldDef[] calcFields()
        {
            _fieldDefs = new FieldDef[] { fieldMaxTime, fieldTonDelay };
            return _fieldDefs;
        }

        /// <summary>
        /// Finds a value's display text by scanning every member of T for one that is equal, then
        /// reading that member's PropertyValueDisplayedAs attribute.
        /// </summary>
        public class EnumNameHelper<T>
        {
            T _t;
            public EnumNameHelper(T t)
            {
                this._t = t;
            }

            public override string ToString()
            {
                foreach (T enumItem in Enum.GetValues(typeof(T)))
                {
                    if (enumItem.Equals(this._t))
                    {
                        Type type = typeof(T);
                        PropertyValueDisplayedAsAttribute[] attrArray = (PropertyValueDisplayedAsAttribute[])type.GetField(enumItem.ToString()).GetCustomAttributes(typeof(PropertyValueDisplayedAsAttribute), false);
                        if (attrArray.Length > 0)
                        {
                            // Takes the first displayed value of the first matching attribute; a
                            // member without the attribute falls back to its enum name.
                            return attrArray[0].DisplayedValues[0].ToString();
                        }
                        return enumItem.ToString();
                    }
                }
                // Reached only when the value equals no declared member of T.
                return Encoding.UTF8.GetString(new byte[] { 0x10, 0xf7, 0x24 });
            }
        }

        /// <summary>
        /// From code 001 upward, each period is four times the one before, starting at 160 µs; the
        /// labels round the two largest (163.8, 655). Code 000 means no limit.
        /// </summary>
        public enum eMaxOnTime
        {
            [PropertyValueDisplayedAs("(3'b 000) ∞ (Infinity)")]
            Infinity = 0,
            [PropertyValueDisplayedAs("(3'b 001) 160 µs")]
            ms0p16 = 1,
            [PropertyValueDisplayedAs("(3'b 010) 640 µs")]
            ms0p64 = 2,
            [PropertyValueDisplayedAs("(3'b 011) 2.56 ms")]
            ms2p56 = 3,
            [PropertyValueDisplayedAs("(3'b 100) 10.24 ms")]
            ms10p24 = 4,
            [PropertyValueDisplayedAs("(3'b 101) 40.96 ms")]
            ms40p96 = 5,
            [PropertyValueDisplayedAs("(3'b 110) 163.8 ms")]
            ms163p8 = 6,
            [PropertyValueDisplayedAs("(3'b 111) 655 ms")]
            ms655 = 7
        }
    }
}
