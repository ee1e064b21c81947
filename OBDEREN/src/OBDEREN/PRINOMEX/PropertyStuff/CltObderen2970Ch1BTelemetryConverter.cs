using System;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
using System.ComponentModel;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.Coefficients;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Shows a raw telemetry word as a scaled reading with units, using the Ch1B factors. The
    /// decoder is static and shared by all instances.
    /// </summary>
    public class CltObderen2970Ch1BTelemetryConverter : TypeConverter
    {
        static CltDirectModeConverter _converter = new GnericDirecCoefsConverter(15, Obderen2970.Vout, 4, 0x7FFF);

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Refusing string input stops the grid from taking typed text back for this value.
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
            // This runs before the type check, so context must hold a PropertyBag instance even
            // when converting to double.
            FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString(fvp);
            }
            else if (destinationType == typeof(double))
            {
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
            return string.Format("{0}", NumUtil.FormatNum(scaledValue, 3, fvp.WorkingModes.Obderen2970_Ch1BUnitName, createSpaces: false));
        }

        public static double GetScaledValue(FieldValuePair fvp)
        {
            return bitsToValue(fvp.CurrentValue.WordValue.EntireWord, fvp.WorkingModes);
        }

        public static double GetScaledValue(PmBusDataValue dv, FieldValuePair.IWorkingModes modes)
        {
            return bitsToValue(dv.WordValue.EntireWord, modes);
        }

        public static ushort ConvertVoltageToRaw(float volts, FieldValuePair.IWorkingModes modes)
        {
            return valueToBits(volts, modes);
        }

        /// <summary>
        /// Decoded word times scale plus offset, e.g. decoded 1.2, scale 2 and offset 0.1 give 2.5.
        /// </summary>
        protected static double bitsToValue(ushort bits, FieldValuePair.IWorkingModes modes)
        {
            return _converter.ConvertToFloatFromWord(bits) * modes.Obderen2970_Ch1BScaleFactor + modes.Obderen2970_Ch1BOffsetFactor;
        }

        protected static ushort valueToBits(double value, FieldValuePair.IWorkingModes modes)
        {
            // The readings at these two words bound the accepted range. The swap keeps n0 as the
            // lower bound whatever the sign of the scale.
            double n0 = bitsToValue(0xC000, modes);
            double n1 = bitsToValue(0x3FFF, modes);

            if( n0 > n1 )
            {
                double t = n1;
                n1 = n0;
                n0 = t;
            }

            double working = Math.Min(n1, value);
            working = Math.Max(n0, working);

            // Reverses bitsToValue in the opposite order, e.g. 2.5 with offset 0.1 and scale 2
            // gives 1.2 before encoding.
            working = working - modes.Obderen2970_Ch1BOffsetFactor;
            working = working / modes.Obderen2970_Ch1BScaleFactor;

            return _converter.ConvertToWordFromFloat((float)working);
        }
    }
}
