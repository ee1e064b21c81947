/*
 * For string destinations, a register model value is shown through its own ToString; everything
 * else goes to RegModelEnumFlagsConverter<T>.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Numerics;

    public class RegModelEnumFlagsToStringConverter<T> : RegModelEnumFlagsConverter<T>
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            RegisterModelBase regModel = value as RegisterModelBase;
            // Non-string destinations, and values that are not RegisterModelBase, are left to the
            // base converter.
            return ((destinationType != typeof(string)) || (regModel == null)) ? base.ConvertTo(context, culture, value, destinationType) : regModel.ToString();
        }
    }
}
