/*
 * Shows a 6-byte counter, read from the USER_TIME_OBDEREN4286__SLASH__7 field of the
 * PagePropertyBag, as a decimal tick count. ConvertTo returns that count as text for string
 * destinations and 0.0 for double; any other destination throws.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Numerics;

    public class CltObderen4286UserTimeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Strings are refused, so the value cannot be edited as text.
            return ((sourceType != typeof(string)) && base.CanConvertFrom(context, sourceType));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The value argument is only cast for the string branch; the count itself comes from
            // this field pair.
            FieldValuePair fieldValue = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.USER_TIME_OBDEREN4286__SLASH__7.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString((byte[]) value, fieldValue);
            }
            if (destinationType != typeof(double))
            {
                throw new NotImplementedException();
            }
            return 0.0;
        }

        public static double ConvertBytesToDouble(byte[] meter)
        {
            return 0.0;
        }

        public static string ConvertBytesToString(byte[] bytes, FieldValuePair fvp)
        {
            return GetTickCount(fvp).ToString();
        }

        /// <summary>
        /// Builds a 48-bit little-endian count in which byte 5 is most significant. Example: bytes
        /// 01 02 00 00 00 00 give 0x0201 = 513. A null block, or one not exactly 6 bytes long,
        /// gives 0.
        /// </summary>
        public static BigInteger GetTickCount(FieldValuePair fvp)
        {
            BigInteger ticks = 0;
            byte[] byteBlockValue = fvp.CurrentValue.ByteBlockValue;
            if ((byteBlockValue != null) && (byteBlockValue.Length == 6))
            {
                for (int i = 5; i >= 0; i--)
                {
                    ticks = ticks << 8;
                    // OR-ing works as addition here, because the shift just cleared the low 8
                    // bits.
                    ticks = ticks | new BigInteger(byteBlockValue[i]);
                }
            }
            return ticks;
        }
    }
}
