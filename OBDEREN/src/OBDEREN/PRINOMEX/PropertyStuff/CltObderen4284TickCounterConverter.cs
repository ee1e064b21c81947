/*
 * Formats a 4-byte tick counter as a cycle count plus elapsed seconds for a property grid, and
 * refuses text input. ConvertTo first fetches the counter field by fixed command name from a
 * PagePropertyBag, whatever property is being shown, then hands it to the static helpers:
 * getTickCount assembles the bytes into a number and GetTimeinSeconds multiplies it by the working
 * mode's HS_tConversion.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System;
using ComponentModel = System.ComponentModel;
using System.Dynamic;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class CltObderen4284TickCounterConverter : ComponentModel.TypeConverter
    {
        /// <summary>
        /// Gets whether this converter can convert an object of the given type to the type of this converter
        /// </summary>
        public override Boolean CanConvertFrom(ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            // Text is refused; other source types fall back to the base rules.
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
            // context.Instance must be a PagePropertyBag; any other instance makes the as-cast
            // null and this line throws NullReferenceException.
            FieldValuePair fvp = (context.Instance as PagePropertyBag).GetFieldValue(CltPmbusCommand.TICK_COUNTER_OBDEREN4281__SLASH__2.Name);
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString((Byte[])value, fvp);
            }
            if (destinationType == typeof(Double))
            {
                return GetTimeinSeconds((FieldValuePair)value);
            }
            throw new NotImplementedException();
        }
        public static double ConvertBytesToDouble(byte[] tick_count)
        {
            UInt64 countValue = 0;
            // first convert the raw bytes to a tick counter value
            if (tick_count.Length == 4)
            {
                // Reads bytes 3 down to 0, so byte 3 is most significant: {0x01,0,0,0} gives 1;
                // any length other than 4 gives 0.
                for (int i = 3; i >= 0; i--)
                {
                    countValue <<= 8;
                    countValue |= tick_count[i];
                }
            }
            return countValue;
        }
        public static String ConvertBytesToString(Byte[] bytes, FieldValuePair fvp)
        {
            Double countValue = GetTickCount(fvp);
            return String.Format("{0} cycles, {1}sec", countValue, GetTimeinSeconds(fvp));
        }
        public static UInt64 GetTickCount(FieldValuePair fvp)
        {
            return getTickCount(fvp);
        }
        public static Double GetTimeinSeconds(FieldValuePair fvp)
        {
            // Example: 1000 ticks with HS_tConversion 0.001 gives 1.0 seconds.
            return (getTickCount(fvp) * fvp.WorkingModes.HS_tConversion);
        }
        protected static UInt64 getTickCount(FieldValuePair fvp)
        {
            UInt64 countValue = 0;
            var Bytes = fvp.CurrentValue.ByteBlockValue;
            // first convert the raw bytes to a tick counter value
            if (Bytes != null && Bytes.Length == 4)
            {
                // Reads bytes 0 to 3, so byte 0 is most significant: {0,0,0x01,0} gives 256; a
                // null or non-4-byte block gives 0.
                for (int i = 0; i <= 3; i++)
                {
                    countValue <<= 8;
                    countValue |= Bytes[i];
                }
            }
            return countValue;
        }
    }
}
