/*
 * Shows a signed 16-bit input telemetry word as a voltage and, when a unit is set, as a value in
 * that unit. The word is read as Int16, so codes above 0x7FFF are negative, and multiplied by
 * VOLTS_PER_CODE; GetDisplayUnitValue then subtracts Obderen7841_IinOffsetValue and divides by
 * Obderen7841_IinScaleFactor. ConvertVoltageToRaw and ConvertDisplayUnitValueToRaw invert these,
 * and text input is refused.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Utilities;
using System;
using System.Dynamic;
using System.ComponentModel;
using ComponentModel = System.ComponentModel;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class CltObderen7841IInTelemetryConverter : TypeConverter
    {
        public const double VOLTS_PER_CODE = 0.00005;

        /// <summary>
        /// Gets whether this converter can convert an object of the given type to the type of this converter
        /// </summary>
        public override Boolean CanConvertFrom(ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(System.String))
            {
                return false;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts the given value object to the specified type.
        /// </summary>
        public override Object ConvertTo(ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                                         Object value, Type destinationType)
        {
            FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString(fvp);
            }
            if (destinationType == typeof(Double))
            {
                return GetDisplayUnitValue((FieldValuePair)value);
            }
            throw new NotImplementedException();
        }

        public static String ConvertBytesToString(FieldValuePair fvp)
        {
            double volts = GetVoltage(fvp);
            double displayUnitValue = GetDisplayUnitValue(fvp);
            String units = fvp.WorkingModes.Obderen7841_IinUnitName;
            // A null, empty or V unit name in any case shows one value labeled V, which is still
            // the offset-and-scale result; any other unit shows that value plus the raw voltage.
            if (!String.IsNullOrEmpty(units) && !units.ToUpper().Equals("V"))
            {
                return String.Format("{0}, {1}", NumUtil.FormatNum(displayUnitValue, 3, units, false), NumUtil.FormatNum(volts, 3, "V", false));
            }
            return String.Format("{0}", NumUtil.FormatNum(displayUnitValue, 3, "V", false));
        }

        public static double GetVoltage(FieldValuePair fvp)
        {
            // Example: raw 0xFFF6 reads as -10, giving -0.0005 V; 0x0014 gives 0.001 V.
            return (float)((Int16)fvp.CurrentValue.WordValue.EntireWord * VOLTS_PER_CODE);
        }

        public static double GetDisplayUnitValue(FieldValuePair fvp)
        {
            // Example: 0.001 V with offset 0.0005 and scale 0.01 gives (0.001 - 0.0005) / 0.01 =
            // 0.05.
            return (float)(((Int16)fvp.CurrentValue.WordValue.EntireWord * VOLTS_PER_CODE - fvp.WorkingModes.Obderen7841_IinOffsetValue) / fvp.WorkingModes.Obderen7841_IinScaleFactor);
        }

        public static UInt16 ConvertVoltageToRaw(FieldValuePair fvp, float volts)
        {
            // Going through Int16 turns a negative voltage into its two's-complement word: -0.0005
            // V gives -10, returned as 0xFFF6.
            Int16 v = (Int16)Math.Round(volts / VOLTS_PER_CODE);
            return (UInt16)v;
        }
        public static UInt16 ConvertDisplayUnitValueToRaw(FieldValuePair fvp, float displayUnitValue)
        {
            // Inverse of GetDisplayUnitValue: 0.05 with scale 0.01 and offset 0.0005 gives 0.001
            // V, then 20 codes.
            Int16 v = (Int16)Math.Round((displayUnitValue * fvp.WorkingModes.Obderen7841_IinScaleFactor + fvp.WorkingModes.Obderen7841_IinOffsetValue) / VOLTS_PER_CODE);
            return (UInt16)v;
        }
    }
}
