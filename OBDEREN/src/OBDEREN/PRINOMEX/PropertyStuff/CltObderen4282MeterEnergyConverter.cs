/*
 * Turns a page's six-byte meter accumulator into a read-only energy or charge reading for display.
 * ConvertTo looks up the meter field on the page's property bag. It then either formats the
 * reading through ConvertBytesToString or returns the number from GetEnergyJoules, which both
 * paths share. The raw count is scaled by the sense resistor, the telemetry full-scale voltage and
 * the conversion time held in the field's working modes.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using Linear.Common.Utilities;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

    public class CltObderen4282MeterEnergyConverter : TypeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Returning false for string means typed text cannot be converted back into the
            // property, so the value is display-only; every other source type is left to the base
            // TypeConverter.
            if (sourceType == typeof(string))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The field is always the meter command's, looked up by name, not the property being
            // shown. context.Instance must be a PagePropertyBag, or the as-cast yields null and
            // this call throws.
            FieldValuePair fvp = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.METER_OBDEREN4281__SLASH__2.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString( (byte[])value,fvp);
            }

            if (destinationType == typeof(double))
            {
                return GetEnergyJoules(fvp);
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
        /// <param name="bytes">Bytes to convert.</param>
        /// <returns>The bytes as a string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertBytesToString(byte[] bytes, FieldValuePair fvp)
        {
            double energy = GetEnergyJoules(fvp);

            // Any mode other than Power is labelled as charge, and the voltage scale is taken back
            // out of the energy formula for it.
            string fmt = fvp.WorkingModes.HsMeterModeIntegrates == eHSMeterModeIntegrates.Power ? "Energy: {0} J" : "Charge: {0} C";   
            if (fvp.WorkingModes.HsMeterModeIntegrates != eHSMeterModeIntegrates.Power)
            {
                // For example, with HS_TelemetryVfsOut 65535 the divisor is 1 and the value passes
                // through unchanged.
                energy = energy / (fvp.WorkingModes.HS_TelemetryVfsOut / ((Math.Pow(2, 16) - 1)));
            }
            return string.Format(NumUtil.FormatNum(energy, 4, fmt));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetEnergyJoules(FieldValuePair fvp)
        {
            UInt64 lsbhalf = 0;
            byte[] meter = fvp.CurrentValue.ByteBlockValue;
            // The six bytes are read with the first byte most significant. A null array or any
            // other length leaves the count at zero, so the result is 0.
            if (meter != null && meter.Length == 6)
            {
                for (int i = 0; i <= (6 - 1); ++i)
                {
                    lsbhalf <<= 8;
                    lsbhalf |= meter[i];
                }
            }

            var t = fvp.WorkingModes.HS_tConversion;

            // Worked example: raw 65535 with HSRSenseValue 0.04 gives 65535 × 0.04 / 0.04 / 65535
            // = 1. That is then multiplied by HS_TelemetryVfsOut / 65535, by 256 and by the
            // conversion time t.
            var answer = lsbhalf * 0.04 / fvp.WorkingModes.HSRSenseValue / ((Math.Pow(2, 16) - 1)) * fvp.WorkingModes.HS_TelemetryVfsOut / ((Math.Pow(2, 16) - 1)) * Math.Pow(2, 8) * t;
            return answer;
        }
    }
}
