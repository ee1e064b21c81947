/*
 * Turns an 8-byte energy-meter block into joules for display in a property grid. ConvertTo fetches
 * the READ_EIN_EXT_ADM127X field from the PagePropertyBag. It then returns either a formatted
 * joule string or the joule value as a double. GetEnergyJoules multiplies three things: an energy
 * count built from bytes 0-4, a power LSB chosen from the working modes, and a per-sample time in
 * milliseconds. GetTimeinSeconds uses the sample count in bytes 5-7 and the datasheet conversion
 * time.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using Linear.Common.Utilities;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Numerics;

    public class Adm127XEnergyMeterConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Strings are refused, so the value cannot be typed in. Every other source type is
            // left to the base TypeConverter.
            return ((sourceType != typeof(string)) && base.CanConvertFrom(context, sourceType));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The field is looked up before the destination type is checked. The result comes from
            // this field pair, not from the value argument.
            FieldValuePair fieldValue = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.READ_EIN_EXT_ADM127X.Name);
            if (destinationType == typeof(string))
            {
                // ConvertBytesToString ignores the byte array; the text comes from the field pair
                // alone.
                return ConvertBytesToString((byte[]) value, fieldValue);
            }
            if (destinationType != typeof(double))
            {
                // Only string and double destinations are handled; any other type throws.
                throw new NotImplementedException();
            }
            // Passing 0.0 makes GetEnergyJoules fall back to the datasheet conversion time.
            return GetEnergyJoules(fieldValue, 0.0);
        }

        public static double ConvertBytesToDouble(byte[] meter)
        {
            return 0.0;
        }

        public static string ConvertBytesToString(byte[] bytes, FieldValuePair fvp)
        {
            // The pattern groups the integer part in threes separated by spaces and appends " J".
            return string.Format(NumUtil.FormatNum(GetEnergyJoules(fvp, 0.0), 1, "### ### ### ##0 J", false), new object[0]);
        }

        public static double GetEnergyJoules(FieldValuePair fvp, double avgMSperSampleCount = 0)
        {
            // These default coefficients stay in force unless the working modes report the 1272
            // variant. In that case the voltage range and the 30 mV setting pick the replacement
            // values.
            double voltageCoefficient = 0.0052104;
            double currentCoefficient = 0.00001251;
            if (Adm127Xhelpers.Is1272(fvp.WorkingModes))
            {
                voltageCoefficient = Adm127Xhelpers.IsHighVoltageRange(fvp.WorkingModes) ? 0.02462 : 0.01477;
                currentCoefficient = Adm127Xhelpers.Is30mV(fvp.WorkingModes) ? 0.00001506 : 0.00000753;
            }
            // With the defaults and a sense value of 1, power_lsb is 0.0052104 × 0.00001251 ≈
            // 6.518e-8 per count.
            double power_lsb = (voltageCoefficient * currentCoefficient) / fvp.WorkingModes.HSRSenseValue;
            ulong count = getEnergyCount(fvp);

            // When unspecified, set it to the datasheet Tconv.
            avgMSperSampleCount = Math.Round(avgMSperSampleCount, 4);
            // The app preference overrides any caller-supplied sample time when it selects the
            // datasheet time.
            if (avgMSperSampleCount <= 0.0 || global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SampleTimeForAdm127X == global::PRINOMEX.PropertyStuff.AppPreferences.eEnergyMeterSampleTime.UseDatasheetSampleTime)
            {
                avgMSperSampleCount = Adm127Xhelpers.TconvMS(fvp.WorkingModes);
            }
            // Dividing by 1000 turns milliseconds into seconds. For example, a count of 1,000,000
            // × 6.518e-8 × 1 ms / 1000 gives about 6.5e-5 J.
            double energy = count * power_lsb * avgMSperSampleCount / 1000;
            return energy;
        }

        /// <summary>
        /// Exposes the private count as a double and passes the mode selector through unchanged.
        /// </summary>
        public static double GetEnergyCount(FieldValuePair fvp, int mode = 0)
        {
            return getEnergyCount(fvp, mode);
        }
        public static double GetTimeinSeconds(FieldValuePair fvp)
        {
            // Always uses the datasheet Tconv, whatever the sample-time preference is.
            return getSampleCount(fvp) * Adm127Xhelpers.TconvMS(fvp.WorkingModes) / 1000;
        }

        public static ulong GetSampleCount(FieldValuePair fvp)
        {
            return getSampleCount(fvp);
        }
        /// <summary>
        /// Mode 0 adds the lower 24-bit count (bytes 2..0, byte 0 least significant) to the upper
        /// count (bytes 4..3) times 0x800000. Mode 1 returns only the lower part and mode 2 only
        /// the raw upper part. Mode 3 or higher returns only the scaled upper part. Example: bytes
        /// 01 00 00 02 00 … in mode 0 give 1 + 2 × 8,388,608 = 16,777,217.
        /// </summary>
        private static ulong getEnergyCount(FieldValuePair fvp, int mode = 0)
        {
            ulong energyCount = 0;
            ulong upperCount = 0;

            byte[] byteBlockValue = fvp.CurrentValue.ByteBlockValue;
            // A null block, or one that is not exactly 8 bytes long, gives a count of 0.
            if ((byteBlockValue != null) && (byteBlockValue.Length == 8))
            {
                if (mode < 2)
                {
                    for (int i = 2; i >= 0; i--)
                    {
                        energyCount = energyCount << 8;
                        energyCount += byteBlockValue[i];
                    }
                }
                if (mode != 1)
                {
                    for (int i = 4; i >= 3; i--)
                    {
                        upperCount = upperCount << 8;
                        upperCount += byteBlockValue[i];
                    }
                    if (mode == 2)
                    {
                        energyCount = upperCount;
                    }
                    else
                    {
                        energyCount += upperCount * 0x800000;
                    }
                }
            }
            return energyCount;
        }

        /// <summary>
        /// Reads a 24-bit count from bytes 7, 6, 5, with byte 7 most significant; returns 0 unless
        /// the block is exactly 8 bytes.
        /// </summary>
        protected static ulong getSampleCount(FieldValuePair fvp)
        {
            ulong sampleCount = 0;
            byte[] byteBlockValue = fvp.CurrentValue.ByteBlockValue;
            if ((byteBlockValue != null) && (byteBlockValue.Length == 8))
            {
                for (int i = 7; i >= 5; i--)
                {
                    sampleCount = sampleCount << 8;
                    sampleCount += byteBlockValue[i];
                }
            }
            return sampleCount;
        }
    }
}
