/*
 * Lets a property grid show and edit a byte, or a register model holding one, as a hex string such
 * as "0x0A". ConvertFrom parses the text and either returns a byte or writes it into the register
 * model already held by the edited property. ConvertTo formats back in the same "0x" form.
 * Anything it cannot handle goes to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class HexByteConverter : TypeConverter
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
            byte result;
            // Parsing must succeed and the grid must supply a property descriptor; otherwise
            // converted stays null and the base converter gets the value.
            if ((valueToConvert != null) && (this.convertString(valueToConvert, out result) &&
                                             (context.PropertyDescriptor != null)))
            {
                // The target property is looked up by name on the edited object through
                // reflection; a missing property is treated like a plain byte.
                PropertyInfo info = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name);
                if (info == null || info.PropertyType == typeof (byte))
                {
                    converted = result;
                }
                else if (info.PropertyType.IsSubclassOf(typeof (RegisterModelBase)))
                {
                    RegisterModelBase registerModel = info.GetValue(context.Instance, null) as RegisterModelBase;
                    if (registerModel != null)
                    {
                        // The existing register model is updated in place and returned, so the
                        // grid sets back the same instance.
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
                if (value.GetType() == typeof (HexByteRegModel))
                {
                    // Only the exact HexByteRegModel type takes this path; its 16-bit value is cut
                    // down to the low byte.
                    converted = this.convertByte((byte) ((HexByteRegModel) value).UShortVal);
                }
                else
                {
                    // Convert.ToByte throws OverflowException for numbers above 255.
                    converted = this.convertByte(Convert.ToByte(value));
                }
            }
            return converted ?? base.ConvertTo(context, culture, value, destinationType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string convertByte(byte valueToConvert)
        {
            return string.Format("0x{0:X2}", valueToConvert);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool convertString(string valueToConvert, out byte result)
        {
            bool parsed = false;
            try
            {
                // Base 16 parsing accepts an optional "0x" prefix, so "0x1F" and "1F" both give
                // 31. Bad text, empty text or values over 0xFF land in the catch and report false.
                result = Convert.ToByte(valueToConvert, 0x10);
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
