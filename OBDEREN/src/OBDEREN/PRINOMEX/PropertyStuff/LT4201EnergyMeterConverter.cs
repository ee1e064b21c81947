/*
 * Turns a 10-byte energy block from the MFR_READ_EIN_EXT_LT4201 field into joules and seconds. Two
 * values are read from the block: an energy counter (bytes 0-4 plus byte 8) and a tick count
 * (bytes 5-7 plus byte 9). Both are scaled by a sampling interval. That interval is worked out
 * from the live ADC configuration register model: how many channels are enabled for continuous
 * conversion, and the power-sample averaging code.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    using Linear.Common.Utilities;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Numerics;

    public class LT4201EnergyMeterConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Strings are refused, so the value cannot be edited as text.
            return ((sourceType != typeof(string)) && base.CanConvertFrom(context, sourceType));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The field is looked up before the destination type is checked; only string and
            // double destinations are handled.
            FieldValuePair fieldValue = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.MFR_READ_EIN_EXT_LT4201.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString((byte[]) value, fieldValue);
            }
            if (destinationType != typeof(double))
            {
                throw new NotImplementedException();
            }
            return GetEnergyJoules(fieldValue);
        }

        public static double ConvertBytesToDouble(byte[] meter)
        {
            return 0.0;
        }

        public static string ConvertBytesToString(byte[] bytes, FieldValuePair fvp)
        {
            return string.Format(NumUtil.FormatNum(GetEnergyJoules(fvp), 1, "### ### ### ##0 J", false), new object[0]);
        }

        public static double GetEnergyJoules(FieldValuePair fvp)
        {
            // An exponent of 1 gives the factor 10^-1 applied to the counter.
            int exponent = 1;
            double currentLsb = LT4201helpers.CURRENT_LSB(fvp.WorkingModes);
            // For example, a currentLsb of 1 gives a divisor of 2560. A counter of 25,600 then
            // gives 25,600 × 0.1 / 2560 = 1, which is multiplied by the sampling interval.
            double divisor = 2560.0 / currentLsb;
            return (((GetEnergyCounter(fvp) * Math.Pow(10, -exponent)) / divisor) * getSamplingInterval(fvp));
        }

        public static ulong GetEnergyCounter(FieldValuePair fvp)
        {
            ulong counter = 0;
            byte[] byteBlockValue = fvp.CurrentValue.ByteBlockValue;
            if ((byteBlockValue != null) && (byteBlockValue.Length == 10))
            {
                // Byte 8 is loaded first, so after five shifts it sits in bits 40-47, above bytes
                // 4..0 (byte 0 least significant). With byte 8 = 1 and all others 0, the counter
                // is 2^40.
                counter = byteBlockValue[8];
                for (int i = 4; i >= 0; i--)
                {
                    counter = counter << 8;
                    counter += byteBlockValue[i];
                }
            }
            return counter;
        }

        public static ulong GetTickCount(FieldValuePair fvp)
        {
            ulong ticks = 0;
            byte[] byteBlockValue = fvp.CurrentValue.ByteBlockValue;
            if ((byteBlockValue != null) && (byteBlockValue.Length == 10))
            {
                // Byte 9 ends up as the top byte of a 32-bit value above bytes 7, 6, 5. Byte 9 = 1
                // alone gives 16,777,216.
                ticks = byteBlockValue[9];
                for (int i = 7; i >= 5; i--)
                {
                    ticks = ticks << 8;
                    ticks += byteBlockValue[i];
                }
            }
            return ticks;
        }

        public static double GetTimeinSeconds(FieldValuePair fvp)
        {
            // If no usable ADC configuration is present, the interval is 0, so the elapsed time is
            // 0.
            return (GetTickCount(fvp) * getSamplingInterval(fvp));
        }

        private static double getSamplingInterval(FieldValuePair fvp)
        {
            // A missing field, or a RegModel of another type, gives an interval of 0.0. That makes
            // both energy and time come out as 0.
            FieldValuePair fieldValuePair = fvp.WorkingModes.GetFieldValuePair(CltPmbusCommand.MFR_ADC_CONFIG_LIVE_STATUS_LT4201.Name);
            if (fieldValuePair != null)
            {
                LT4201AdcConfigRegModel registerModel = fieldValuePair.RegModel as LT4201AdcConfigRegModel;
                if (registerModel != null)
                {
                    // Starts at 1 and adds one for each continuously enabled VIN, VOUT, GPIO1 and
                    // GPIO2 input, so the count ranges from 1 to 5.
                    int channelCount = 1;
                    if (registerModel.VIN_EN_CONT)
                    {
                        channelCount++;
                    }
                    if (registerModel.VOUT_EN_CONT)
                    {
                        channelCount++;
                    }
                    if (registerModel.GPIO1_EN_CONT)
                    {
                        channelCount++;
                    }
                    if (registerModel.GPIO2_EN_CONT)
                    {
                        channelCount++;
                    }
                    // An averaging code of 12 or more means 512 samples, 8-11 means 256, and
                    // anything lower means 2^code; for example, code 3 gives 8 samples.
                    double samplesToAverage = (int) registerModel.POWER_SAMPLES_TO_AVERAGE;
                    if (samplesToAverage >= 12.0)
                    {
                        samplesToAverage = 512.0;
                    }
                    else if (samplesToAverage >= 8.0)
                    {
                        samplesToAverage = 256.0;
                    }
                    else
                    {
                        samplesToAverage = Math.Pow(2.0, samplesToAverage);
                    }
                    // For example, 8 samples on 2 channels gives 16 / 7509 ≈ 0.00213 per tick.
                    return ((samplesToAverage * channelCount) / 7509.0);
                }
            }
            return 0.0;
        }
    }
}
