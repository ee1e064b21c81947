namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Shows a register value wrapper as its raw hex value, then the wrapper's own text, and
    /// expands into the wrapper's fields. A null value gives an empty string.
    /// </summary>
    public class CltDataValueWrapperConverter<T> : DataValueConverterBase where T : PmbusDataValueWrapperBase
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null)
                {
                    return string.Empty;
                }
                T wrapper = (T) value;
                return string.Format("{0} : {1}", wrapper.PmBusDataValue.HexValueString, wrapper);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
