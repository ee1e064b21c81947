/*
 * Converts an 8-bit power threshold to and from watts for property display. The scaling matches
 * the 16-bit power formula, with 255 and 256 in place of 65535 and 65536, and uses HS_VfsOut
 * rather than the telemetry full-scale value. Each FieldValuePair overload unpacks the current
 * value and working modes and forwards them to the overload that takes them separately.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using Linear.Common.Utilities;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

    public class CltObderen4282PowerThresholdConverter : TypeConverter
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
            // context.Instance must be a PropertyBag with a field named like the shown property,
            // or the as-cast yields null and this lookup throws.
            FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString(fvp);
            }

            if (destinationType == typeof(double))
            {
                // The double path casts the incoming value to FieldValuePair rather than using the
                // field found above.
                return GetPower((FieldValuePair)value);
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
            return string.Format("Power: {0}", NumUtil.FormatNum(GetPower(fvp), 4, "W"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetPower(PmBusDataValue dv, FieldValuePair.IWorkingModes modes)
        {
            // Byte 255 with HSRSenseValue 0.04 gives 1, then × HS_VfsOut / 255 × 256, so full
            // scale is HS_VfsOut × 256/255 watts; the float cast limits precision.
            return (float)(dv.ByteValue * 0.04 / modes.HSRSenseValue / 255 * modes.HS_VfsOut / 255 * 256);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetPower(FieldValuePair fvp)
        {
            return GetPower(fvp.CurrentValue, fvp.WorkingModes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ConvertPowerToRaw(FieldValuePair fvp, float powerWatts)
        {
            return ConvertPowerToRaw(fvp.CurrentValue, fvp.WorkingModes, powerWatts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte ConvertPowerToRaw(PmBusDataValue dv, FieldValuePair.IWorkingModes modes, float powerWatts)
        {
            // Reverses GetPower and rounds: with HSRSenseValue 0.04 and HS_VfsOut 1, 1 W gives 1 ×
            // 255 / 1 × 255 / 256 ≈ 254.0, so 254. No clamping happens before the byte cast.
            return (byte)Math.Round((((powerWatts / 0.04) * modes.HSRSenseValue) * 255 / modes.HS_VfsOut * 255 / 256));
        }
    }
}
