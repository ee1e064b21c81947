/*
 * Shows a byte data value wrapper as two hex digits followed by the wrapper's own text.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Globalization;

    public class CltExpandableByteWrapperConverter<T> : DataValueConverterBase where T: ByteDataValueBase
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Null maps to an empty string; string destinations never throw here.
                if (value == null)
                {
                    return string.Empty;
                }
                T wrapper = (T) value;
                // X2 gives two uppercase hex digits, so a byte of 10 is shown as "0A" then three
                // spaces and the wrapper text.
                return $"{wrapper.PmBusDataValue.ByteValue:X2}   {wrapper}";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
