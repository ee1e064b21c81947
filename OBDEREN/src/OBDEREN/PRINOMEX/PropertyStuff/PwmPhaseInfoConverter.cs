/*
 * A display-only converter for PwmPhaseInfo. Conversion from any source type is refused, and
 * ConvertTo returns the object's text whatever the destination type.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Globalization;

    public class PwmPhaseInfoConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Always returns null, since CanConvertFrom reports that nothing can be converted.
            return null;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            PwmPhaseInfo info = value as PwmPhaseInfo;
            // A value that is not a PwmPhaseInfo becomes null, and interpolating null yields an
            // empty string.
            return $"{info}";
        }
    }
}
