/*
 * Converts a 16-bit sense-voltage telemetry word into volts and into the current through the sense
 * resistor, and back again. The voltage uses a fixed 0.04 full scale over 65535 codes. The current
 * is that voltage divided by HSRSenseValue from the field's working modes. ConvertBytesToString
 * shows both readings, while ConvertTo's double path returns only the current.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common.Utilities;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    public class CltObderen4282VSenseTelemetryConverter : TypeConverter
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
            // context.Instance must be a PropertyBag containing a field named after the shown
            // property; otherwise the as-cast yields null and this throws.
            FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString(fvp);
            }

            if (destinationType == typeof(double))
            {
                return GetCurrent((FieldValuePair)value);
            }

            throw new NotImplementedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ConvertBytesToDouble(byte[] meter)
        {
            UInt64 lsbhalf = 0;
            if (meter.Length == 6)
            {
                for (int i = (6 - 1); i >= 0; --i)
                {
                    lsbhalf <<= 8;
                    lsbhalf |= meter[i];
                }
            }
            return 0;
        }

        /// <summary>
        /// Convert a bytes to a string.
        /// </summary>
        /// <param name="fvp">Field value to convert.</param>
        /// <returns>The bytes as a string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertBytesToString(FieldValuePair fvp)
        {
            double volts = GetVoltage(fvp);
            double current = GetCurrent(fvp);
            // The two readings are joined with CRLF so they appear on separate lines, each passed
            // through NumUtil.FormatNum with 3.
            return string.Format("Voltage: {0}V\r\nCurrent: {1}A",NumUtil.FormatNum(volts, 3), NumUtil.FormatNum(current, 3));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetVoltage(FieldValuePair fvp)
        {
           // Word 65535 gives 0.04 and word 32768 about 0.02; the float cast limits precision.
           return (float)(fvp.CurrentValue.WordValue.EntireWord * 0.04 / 65535);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetCurrent(FieldValuePair fvp)
        {
            // With HSRSenseValue 0.01, word 65535 gives 0.04 / 0.01 = 4.
            return (float)(fvp.CurrentValue.WordValue.EntireWord * 0.04 / 65535 / fvp.WorkingModes.HSRSenseValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UInt16 ConvertVoltageToRaw(FieldValuePair fvp, float volts)
        {
            // Inverse of GetVoltage; the fvp argument is not read, and nothing clamps the rounded
            // result to 16 bits.
            return (UInt16)Math.Round((volts / 0.04) * 65535);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UInt16 ConvertCurrentToRaw(FieldValuePair fvp, float current)
        {
            // Inverse of GetCurrent: 4 A with HSRSenseValue 0.01 gives 4 / 0.04 × 65535 × 0.01 ≈
            // 65535, the top code.
            return (UInt16)Math.Round((current / 0.04) * 65535 * fvp.WorkingModes.HSRSenseValue);
        }
    }
}
