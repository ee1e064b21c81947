/*
 * Shows a big-integer data value wrapper as its hex bytes followed by its own text, or as its text
 * alone when the hex is long.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Globalization;

    public class CltExpandableBigIntegerWrapperConverter<T> : DataValueConverterBase where T: BigIntegerDataValueBase
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                string text = string.Empty;
                // A null value yields an empty string rather than throwing.
                if (value != null)
                {
                    T wrapper = (T) value;
                    string hex = ByteArrayToHexString(wrapper.PmBusDataValue.ByteBlockValue);
                    // Hex of more than 10 characters is dropped, leaving only the wrapper's
                    // ToString. Shorter hex is shown, then three spaces, then the wrapper text in
                    // parentheses.
                    text = hex.Length > 10 ? $"{wrapper}" : $"{hex}   ({wrapper})";
                }
                return text;
            }
            // Destinations other than string are left to DataValueConverterBase.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
