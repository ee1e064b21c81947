/*
 * Converts a 16-bit source-voltage telemetry word to volts and back, scaling by HS_TelemetryVfsOut
 * from the field's working modes over 65535 codes. ConvertTo looks up the field by the shown
 * property's name. It then formats the field through ConvertBytesToString or returns GetVoltage as
 * a number.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using Linear.Common.Utilities;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    public class CltObderen4282VSourceTelemetryConverter : TypeConverter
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
            // context.Instance must be a PropertyBag holding a field named like the property, or
            // the as-cast gives null and this call throws.
            FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString(fvp);
            }


            if (destinationType == typeof(double))
            {
                // The double path expects the incoming value itself to be a FieldValuePair.
                return GetVoltage((FieldValuePair)value);
            }

            throw new NotImplementedException();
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
            return string.Format("Voltage: {0}V",NumUtil.FormatNum(volts, 3));

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetVoltage(FieldValuePair fvp)
        {
           // Word 65535 gives exactly HS_TelemetryVfsOut, and word 32768 about half of it; the
           // float cast limits precision.
           return (float)(fvp.CurrentValue.WordValue.EntireWord * fvp.WorkingModes.HS_TelemetryVfsOut / 65535);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static UInt16 ConvertVoltageToRaw(FieldValuePair fvp, float volts)
        {
            // Inverse of GetVoltage, rounded to the nearest code. Volts above HS_TelemetryVfsOut
            // give a code beyond 65535, and no step clamps it.
            return (UInt16)Math.Round((volts / fvp.WorkingModes.HS_TelemetryVfsOut) * 65535);
        }
    }
}
