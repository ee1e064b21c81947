/*
 * Shows a page's six-byte energy meter as charge in coulombs or energy in joules, chosen by the
 * meter's integration mode. getMeterCode assembles the raw count. GetChargeCoulombs and
 * GetEnergyJoules scale that count by the conversion time and the sense resistor, and energy adds
 * a 2.048 factor and HS_KPowerScaleFactor. ConvertTo reads the energy field by its fixed command
 * name, so the displayed figure follows that field rather than the property's own value.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using Linear.Common.Utilities;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

    public class CltObderen4284MeterEnergyConverter : TypeConverter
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
            // context.Instance must be a PagePropertyBag, or the as-cast yields null and this
            // lookup throws.
            FieldValuePair fvp = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.ENERGY_OBDEREN4283__SLASH__4.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString( (byte[])value,fvp);
            }

            if (destinationType == typeof(double))
            {
                // The double path always returns joules, even when the mode makes the text show
                // coulombs.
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

            // Only the Current mode shows charge; every other mode shows energy, each passed to
            // NumUtil.FormatNum with 1 and its unit suffix.
            if (fvp.WorkingModes.HsMeterModeIntegrates == eHSMeterModeIntegrates.Current )
            {
                var q = GetChargeCoulombs(fvp);
                return string.Format("Charge: {0}", NumUtil.FormatNum(q, 1, "C"));
            }
            else
            {
                var e = GetEnergyJoules(fvp);
                return string.Format("Energy: {0}", NumUtil.FormatNum(e, 1, "J"));

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetEnergyJoules(FieldValuePair fvp)
        {
            UInt64 meterCode = getMeterCode(fvp);
            var t = fvp.WorkingModes.HS_tConversion;

            // Energy equals the GetChargeCoulombs result times 2.048 × HS_KPowerScaleFactor. With
            // code 2^24, t 1 and HSRSenseValue 0.032768, charge is 1, so energy is 2.048 ×
            // HS_KPowerScaleFactor.
            var answer = meterCode * 0.032768 * 2.048 * t * fvp.WorkingModes.HS_KPowerScaleFactor / (Math.Pow(2, 24) * fvp.WorkingModes.HSRSenseValue);
            return answer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetChargeCoulombs(FieldValuePair fvp)
        {
            UInt64 meterCode = getMeterCode(fvp);
            var t = fvp.WorkingModes.HS_tConversion;

            // Worked example: code 16777216 (2^24), t 1 and HSRSenseValue 0.032768 give 16777216 ×
            // 0.032768 / (16777216 × 0.032768) = 1.
            var answer = meterCode * 0.032768 * t / (Math.Pow(2, 24) * fvp.WorkingModes.HSRSenseValue);
            return answer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static UInt64 getMeterCode(FieldValuePair fvp)
        { 
            UInt64 lsbhalf = 0;
            byte[] meter = fvp.CurrentValue.ByteBlockValue;
            // Bytes are read with the first most significant, and 48 bits fit in UInt64 without
            // overflow. A null array or any length other than six leaves the count at 0.
            if (meter != null && meter.Length == 6)
            {
                for (int i = 0; i <= (6 - 1); ++i)
                {
                    lsbhalf <<= 8;
                    lsbhalf |= meter[i];
                }
            }

            return lsbhalf;
        }
    }
}
