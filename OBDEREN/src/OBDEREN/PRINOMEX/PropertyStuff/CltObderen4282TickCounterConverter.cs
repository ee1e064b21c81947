/*
 * Displays a page's four-byte tick count as a plain number. ConvertTo reads the tick counter field
 * by its fixed command name. Both the string and double paths rely on GetTickCount, which
 * assembles the bytes into an integer with no scaling.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using Linear.Common.Utilities;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

    public class CltObderen4282TickCounterConverter : TypeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The field is fixed to the tick counter command whatever property is shown.
            // context.Instance must be a PagePropertyBag, or the as-cast gives null and this call
            // throws.
            FieldValuePair fvp = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.TICK_COUNTER_OBDEREN4281__SLASH__2.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString( (byte[])value,fvp);
            }

            if (destinationType == typeof(double))
            {
                return GetTickCount(fvp);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Convert a bytes to double.
        /// </summary>
        /// <param name="tick_count">Bytes to convert.</param>
        /// <returns>The val converted from the bytes.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ConvertBytesToDouble(byte[] tick_count)
        {  
            UInt64 lsbhalf = 0;
            // Here the last byte is most significant, the opposite of GetTickCount. Bytes 00 00 01
            // 02 give 0x02010000 = 33619968 here but 258 there. Any length other than four returns
            // 0.
            if (tick_count.Length == 4 )
            {
                for (int i = (4-1); i >= 0; --i )
                {
                    lsbhalf <<= 8;
                    lsbhalf |= tick_count[i];
                }
            }
            return lsbhalf;
        }

        /// <summary>
        /// Convert a bytes to a string.
        /// </summary>
        /// <param name="bytes">Bytes to convert.</param>
        /// <returns>The bytes as a string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertBytesToString(byte[] bytes, FieldValuePair fvp)
        {
            double ticks = GetTickCount(fvp);
            // ToString formats with the current thread culture, not the culture argument ConvertTo
            // receives.
            return string.Format("{0}",ticks.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetTickCount(FieldValuePair fvp)
        {
            UInt64 lsbhalf = 0;
            byte[] bytes = fvp.CurrentValue.ByteBlockValue;

            // The first byte is most significant, so 00 00 01 02 gives 258. A null array or a
            // length other than four gives 0.
            if (bytes != null && bytes.Length == 4)
            {
                for (int i = 0; i <= (4 - 1); ++i)
                {
                    lsbhalf <<= 8;
                    lsbhalf |= bytes[i];
                }
            }
            return lsbhalf; 
        }
    }
}
