/*
 * Models an eight-bit output voltage code shown in millivolts, where one code step is 4.012 mV.
 * The getter scales the stored code up and rounds. The setter divides, rounds and clamps the code
 * to 74..255 before storing it in bits 7..0.
 */
using System;
using System.ComponentModel;
using VisualHint.SmartPropertyGrid;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    [TypeConverter(typeof(HexFieldsRegConverter))]
    public class LTM3360VoutSettingRegModel : RegisterModelLongFieldsBase
    {
        public LTM3360VoutSettingRegModel(FieldValuePair fvp)
            : base(fvp == null ? null : fvp.PmbusCommand.Name, fvp, calcFields())
        {
        }

        private static FieldDefLong[] _FieldDefLongs;
        private static readonly FieldDefLong _optVout = new FieldDefLong(7, 8);

        private static FieldDefLong[] calcFields()
        {
            _FieldDefLongs = new[]
            {
                _optVout,
            };

            return _FieldDefLongs;
        }

        [SortedProperty(1)]
        [PropertyFeel("trackbaredit")]
        [TrackBarSettings(4.012, 4.012, 40.120)]
        [PropertyValidator(typeof(PropertyValidatorMinMax), 297d, 1023d)]
        public double OPT_VOUT_mVolts
        {
            // Example: code 100 reads as 401.2, which rounds to 401 mV.
            get { return Math.Round(_optVout.GetValue(dataValue) * 4.012); }
            set
            {
                // Example: 1000 mV gives 249.25, which is stored as 249. Math.Round sends exact
                // midpoints to the even integer.
                long newValue = (long)Math.Round(value / 4.012);

                // The clamp matches the validator: 74 reads back as 297 mV and 255 as 1023 mV, so
                // the byte cast below cannot overflow.
                if (newValue > 255)
                {
                    newValue = 255;
                }
                else if (newValue < 74)
                {
                    newValue = 74;
                }

                _optVout.SetValue(dataValue, (byte)newValue);
            }
        }

        public override string ValueString
        {
            get
            {
                _sb.Length = 0;
                _sb.AppendFormat("{0:X2}", UShortVal);
                return _sb.ToString();
            }
        }
    };
}
