using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Shows a byte array as hex and parses that hex back into a byte array.
    /// </summary>
    public class FixedHexByteBlockConverter : TypeConverter
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FixedHexByteBlockConverter()
            : base()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // We can only handle strings.
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Each space-separated token is one base-16 byte, e.g. "0a ff " gives {0x0A, 0xFF}; a token
            // above ff throws OverflowException, bad digits throw FormatException.
            string[] parts = ((string)value).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] result = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                result[i] = Convert.ToByte(parts[i], 16);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            StringBuilder sb = new StringBuilder();
            // destinationType is not checked; anything not a byte array gives a message string.
            var bytes = value as byte[];

            if (bytes == null)
            {
                return "not a byte array";
            }

            foreach (byte b in bytes)
            {
                // Two lowercase digits plus a space per byte: {0x0A, 0xFF} gives "0a ff " with a
                // trailing space; an empty array gives "".
                sb.AppendFormat("{0:x2} ", b);
            }
            return sb.ToString();
        }
    }
}
