/*
 * Shows a 16-bit sense word as a current and a voltage. ConvertTo reads the shown property's own
 * field from a PropertyBag; for text it formats GetCurrent before GetVoltage, both derived from
 * the raw word times LSB_SIZE, with current also divided by the working mode's HSRSenseValue.
 * ConvertVoltageToRaw and ConvertCurrentToRaw invert those formulas, while text input is refused.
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
    public class CltObderen4284VSenseTelemetryConverter : TypeConverter
    {
        protected static float VREF { get { return 0.032768f; } }
        /// <summary>
        /// Volts per raw count: a word of 2000 gives 2000 × 0.0000005 = 0.001 V.
        /// </summary>
        protected static float LSB_SIZE { get { return 0.000000500f; } }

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
                // Unlike the string path, this branch decodes the value argument, which must
                // itself be a FieldValuePair.
                return GetCurrent((FieldValuePair)value);
            }
            throw new NotImplementedException();
        }

        public static String ConvertBytesToString(FieldValuePair fvp)
        {
            double volts = GetVoltage(fvp);
            double amps = GetCurrent(fvp);
            return String.Format("{0}, {1}", NumUtil.FormatNum(amps, 3, "A", false), NumUtil.FormatNum(volts, 3, "V", false));
        }

        public static double GetVoltage(FieldValuePair fvp)
        {
            // The float cast keeps the result at single precision even though the method returns
            // double.
            return (float)(fvp.CurrentValue.WordValue.EntireWord * LSB_SIZE);
        }

        public static double GetCurrent(FieldValuePair fvp)
        {
            // Example: raw 2000 with HSRSenseValue 0.01 gives 0.001 / 0.01 = 0.1 A.
            return (float)(fvp.CurrentValue.WordValue.EntireWord * LSB_SIZE / fvp.WorkingModes.HSRSenseValue);
        }

        public static UInt16 ConvertVoltageToRaw(FieldValuePair fvp, float volts)
        {
            // Rounds to the nearest count: 0.001 V gives 2000.
            UInt16 v = (UInt16)Math.Round(volts / LSB_SIZE);
            return v;
        }
        public static UInt16 ConvertCurrentToRaw(FieldValuePair fvp, float current)
        {
            // Inverse of GetCurrent: 0.1 A with HSRSenseValue 0.01 gives 0.1 / 0.0000005 × 0.01 =
            // 2000.
            UInt16 v = (UInt16)Math.Round(current / LSB_SIZE * fvp.WorkingModes.HSRSenseValue);
            return v;
        }
    }
}
