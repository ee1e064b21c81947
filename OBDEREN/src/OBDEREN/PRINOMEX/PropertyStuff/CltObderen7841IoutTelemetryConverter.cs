/*
 * Shows a signed 16-bit output telemetry word as a voltage and, when a unit is set, as a value in
 * that unit. The word is read as Int16 and multiplied by VOLTS_PER_CODE, then GetDisplayUnitValue
 * subtracts Obderen7841_IoutOffsetValue and divides by Obderen7841_IoutScaleFactor.
 * ConvertVoltageToRaw and ConvertDisplayUnitValueToRaw invert these, and text input is refused.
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
    public class CltObderen7841IoutTelemetryConverter : TypeConverter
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
            // Looks up the shown property's own field; context.Instance must be a PropertyBag or
            // this line throws.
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
            String units = fvp.WorkingModes.Obderen7841_IoutUnitName;
            // A null, empty or V unit name in any case gives one value labeled V, still offset and
            // scaled; other units also show the raw voltage after it.
            if (!String.IsNullOrEmpty(units) && !units.ToUpper().Equals("V"))
            {
                return String.Format("{0}, {1}", 
                    NumUtil.FormatNum(displayUnitValue, 3, units, false), NumUtil.FormatNum(volts, 3, "V", false));
            }
            return String.Format("{0}", NumUtil.FormatNum(displayUnitValue, 3, "V", false));
        }

        public static double GetVoltage(FieldValuePair fvp)
        {
            // Example: 0x0014 gives 20 × 0.00005 = 0.001 V, and 0xFFEC reads as -20, giving -0.001
            // V.
            return (float)((Int16)fvp.CurrentValue.WordValue.EntireWord * VOLTS_PER_CODE);
        }

        public static double GetDisplayUnitValue(FieldValuePair fvp)
        {
            // Example: 0.001 V with offset 0 and scale 0.002 gives 0.5.
            return (float)(((Int16)fvp.CurrentValue.WordValue.EntireWord * VOLTS_PER_CODE - fvp.WorkingModes.Obderen7841_IoutOffsetValue) / fvp.WorkingModes.Obderen7841_IoutScaleFactor);
        }

        public static UInt16 ConvertVoltageToRaw(FieldValuePair fvp, float volts)
        {
            // Rounds to the nearest code: 0.001 V gives 20.
            UInt16 v = (UInt16)Math.Round(volts / VOLTS_PER_CODE);
            return v;
        }
        public static UInt16 ConvertDisplayUnitValueToRaw(FieldValuePair fvp, float displayUnitValue)
        {
            // Inverse of GetDisplayUnitValue: 0.5 with scale 0.002 and offset 0 gives 0.001 V,
            // then 20 codes.
            UInt16 v = (UInt16)Math.Round((displayUnitValue * fvp.WorkingModes.Obderen7841_IoutScaleFactor + fvp.WorkingModes.Obderen7841_IoutOffsetValue) / VOLTS_PER_CODE);
            return v;
        }
    }
}
