/*
 * Shows a stored float fraction as a percentage through MySingleConverter, and parses text back
 * into a fraction.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Numerics;

    public class PercentConverter : MySingleConverter
    {
        /// <summary>
        /// By default, no decimal places are shown.
        /// </summary>
        public PercentConverter() : this(0)
        {
        }

        public PercentConverter(int numDecimalPlaces) : base(numDecimalPlaces)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only float values are scaled: 0.25f becomes 25, which the base then formats with the
            // configured decimal places. Other values pass through unscaled.
            if ((destinationType == typeof(string)) && (value.GetType() == typeof(float)))
            {
                float fraction = (float) value;
                return base.ConvertTo(context, culture, fraction * 100f, destinationType);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // The base parses the text, and the result is divided by 100, so "25" is stored as
                // 0.25f. Non-string input goes to the base unchanged.
                double percent = Convert.ToDouble(base.ConvertFrom(context, culture, value));
                return (float) (percent / 100.0);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
