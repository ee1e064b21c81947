/*
 * Shows a 16-bit power reading as text or as a number, scaled by the sense resistor and the
 * telemetry full-scale voltage from the field's working modes. ConvertTo finds the field by the
 * displayed property's name. GetPower turns the raw word into watts, and ConvertPowerToRaw runs
 * the same formula backwards to give a raw word for a wattage.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using Linear.Common.Utilities;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    public class CltObderen4282PowerConverter : TypeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // A false result for string keeps the property from being edited as typed text; other
            // source types defer to the base converter.
            if (sourceType == typeof(string))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // context.Instance must be a PropertyBag holding a field named like the property;
            // otherwise the as-cast gives null and this call throws.
            FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString(fvp);
            }

            if (destinationType == typeof(double))
            {
                // For double, the incoming value itself must be a FieldValuePair; the field looked
                // up above is not used on this path.
                return GetPower((FieldValuePair)value);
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
            return string.Format("Power: {0}", NumUtil.FormatNum(GetPower(fvp), 4, "W"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetPower(FieldValuePair fvp)
        {
            // Word 65535 with HSRSenseValue 0.04 gives 1 before the voltage step, then ×
            // HS_TelemetryVfsOut / 65535 × 65536. The product is narrowed to float, so the
            // returned double carries only float precision.
            return (float)(fvp.CurrentValue.WordValue.EntireWord * 0.04 / fvp.WorkingModes.HSRSenseValue/65535 * fvp.WorkingModes.HS_TelemetryVfsOut/65535 *65536);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UInt16 ConvertPowerToRaw(FieldValuePair fvp, float powerWatts)
        {
            // Inverts GetPower step by step and rounds to the nearest code. Nothing clamps the
            // result, so wattages beyond what 16 bits hold do not fit the returned word.
            return (UInt16)Math.Round(((powerWatts / 0.04) * fvp.WorkingModes.HSRSenseValue)*65535/fvp.WorkingModes.HS_TelemetryVfsOut *65535 /65536);
        }
    }
}
