/*
 * Same decode and encode scheme as the channel 0A converter, but it reads the Ch0B scale factor,
 * offset and unit name from the working modes. Raw words pass through the shared direct-mode
 * converter, are scaled, and are offset for display. Values being encoded are clamped to the span
 * decoded from 0xC000 and 0x3FFF, then unscaled. Strings are refused as a source type.
 */
using System;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
using System.ComponentModel;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.Coefficients;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class CltObderen2970Ch0BTelemetryConverter : TypeConverter
    {
        /// <summary>
        /// Built with the same arguments as the channel 0A converter, as a separate static
        /// instance.
        /// </summary>
        static CltDirectModeConverter _converter = new GnericDirecCoefsConverter(15, Obderen2970.Vout, 4, 0x7FFF);

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return false;
            }
            else
            {
                return base.CanConvertFrom(context, sourceType);
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // An as-cast that gives null for a non-PropertyBag instance leads to an exception on
            // the call.
            FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString(fvp);
            }
            else if (destinationType == typeof(double))
            {
                // Decodes the FieldValuePair passed as value; fvp is only used for the string
                // result.
                return GetScaledValue((FieldValuePair)value);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        public static string ConvertBytesToString(FieldValuePair fvp)
        {
            double scaledValue = GetScaledValue(fvp);
            // The unit text comes from Obderen2970_Ch0BUnitName, so each channel can be labelled
            // on its own.
            return string.Format("{0}", NumUtil.FormatNum(scaledValue, 3, fvp.WorkingModes.Obderen2970_Ch0BUnitName, createSpaces: false));
        }

        public static double GetScaledValue(FieldValuePair fvp)
        {
            return bitsToValue(fvp.CurrentValue.WordValue.EntireWord, fvp.WorkingModes);
        }

        public static double GetScaledValue(PmBusDataValue dv, FieldValuePair.IWorkingModes modes)
        {
            return bitsToValue(dv.WordValue.EntireWord, modes);
        }

        public static ushort ConvertVoltageToRaw(FieldValuePair fvp, float volts)
        {
            return valueToBits(volts, fvp.WorkingModes);
        }

        public static ushort ConvertVoltageToRaw(float volts, FieldValuePair.IWorkingModes modes)
        {
            return valueToBits(volts, modes);
        }

        protected static double bitsToValue(ushort bits, FieldValuePair.IWorkingModes modes)
        {
            // Raw converter output times the Ch0B scale factor, plus the Ch0B offset.
            return _converter.ConvertToFloatFromWord(bits) * modes.Obderen2970_Ch0BScaleFactor + modes.Obderen2970_Ch0BOffsetFactor;
        }

        protected static ushort valueToBits(double value, FieldValuePair.IWorkingModes modes)
        {
            double n0 = bitsToValue(0xC000, modes);
            double n1 = bitsToValue(0x3FFF, modes);

            // Puts the decoded bounds in ascending order whatever the sign of the scale.
            if (n0 > n1)
            {
                double t = n1;
                n1 = n0;
                n0 = t;
            }

            // Values outside the decodable span are pinned to its nearest end instead of being
            // rejected.
            double working = Math.Min(n1, value);
            working = Math.Max(n0, working);

            working = working - modes.Obderen2970_Ch0BOffsetFactor;
            // Undoes the scale and offset in reverse order, so decoding the resulting word gives
            // back about the clamped value.
            working = working / modes.Obderen2970_Ch0BScaleFactor;

            return _converter.ConvertToWordFromFloat((float)working);
        }
    }
}
