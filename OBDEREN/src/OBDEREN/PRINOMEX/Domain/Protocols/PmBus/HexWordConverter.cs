/*
 * Follows the same scheme as the byte converter, but for 16-bit words. Hex strings such as
 * "0x00FF" are parsed into a ushort or into the register model the edited property holds. Plain
 * numbers and HexWordRegModel instances format back to four hex digits. Unhandled cases fall to
 * the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class HexWordConverter : TypeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof (string)) || base.CanConvertFrom(context, sourceType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object converted = null;
            string valueToConvert = value as string;
            ushort result;
            // Without a property descriptor the target property cannot be found, so the value is
            // left to the base converter.
            if ((valueToConvert != null) && (this.convertString(valueToConvert, out result) &&
                                             (context.PropertyDescriptor != null)))
            {
                PropertyInfo info = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name);
                // A missing property or a ushort property gets the raw number back.
                if (info == null || info.PropertyType == typeof (ushort))
                {
                    converted = result;
                }
                else if (info.PropertyType.IsSubclassOf(typeof (RegisterModelBase)))
                {
                    RegisterModelBase registerModel = info.GetValue(context.Instance, null) as RegisterModelBase;
                    if (registerModel != null)
                    {
                        // The whole parsed word goes into the model, which is returned so the grid
                        // keeps the same instance.
                        registerModel.UShortVal = result;
                        converted = registerModel;
                    }
                }
            }
            return (converted ?? base.ConvertFrom(context, culture, value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
            Type destinationType)
        {
            object converted = null;
            if (destinationType == typeof (string))
            {
                if (value.GetType() == typeof (HexWordRegModel))
                {
                    // This matches the exact type only; subclasses of HexWordRegModel go through
                    // Convert.ToUInt16 below.
                    converted = this.convertWord(((HexWordRegModel) value).UShortVal);
                }
                else
                {
                    converted = this.convertWord(Convert.ToUInt16(value));
                }
            }
            return converted ?? base.ConvertTo(context, culture, value, destinationType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string convertWord(ushort valueToConvert)
        {
            // X4 pads to four digits, so 10 becomes "0x000A".
            return string.Format("0x{0:X4}", valueToConvert);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool convertString(string valueToConvert, out ushort result)
        {
            bool parsed = false;
            try
            {
                // Because an optional "0x" prefix is accepted, the formatted output parses back;
                // "0x1234" gives 4660. Text that is not hex, or is above 0xFFFF, makes this return
                // false with result 0.
                result = Convert.ToUInt16(valueToConvert, 0x10);
                parsed = true;
            }
            catch
            {
                result = 0;
            }
            return parsed;
        }
    }
}
