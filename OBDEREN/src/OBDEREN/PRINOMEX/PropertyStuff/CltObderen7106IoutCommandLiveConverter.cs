/*
 * Lets a property grid show and edit a current command held as a PMBus LINEAR11 word. Showing
 * decodes the word with LinearFloatingPointValue and applies the working mode's IoutScaleFactor
 * and IoutOffsetValue; editing parses text with NumUtil.ParseNum, removes offset and scale,
 * applies ClipL11Number and encodes with FloatingPointToLinearWord5_11. ConvertFrom hands back the
 * float after this round trip, so an edit is already quantized to what the word can hold, and
 * ConvertTo formats such a float in amps.
 */
using OBDEREN.PRINOMEX.Domain.Protocols;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Utilities;
using System;
using System.Dynamic;
using System.ComponentModel;
using ComponentModel = System.ComponentModel;
using Linear.Common.PmbusNumLib;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class CltObderen7106IoutCommandLiveConverter : TypeConverter
    {
        /// <summary>
        /// Gets whether this converter can convert an object of the given type to the type of this converter
        /// </summary>
        public override Boolean CanConvertFrom(ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                // Always say yes so we don't have to throw an exception.
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Parses text and encodes it to a word using only the given modes.
        /// </summary>
        public UInt16? ParseValFrom(string strVal, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes modes)
        {
            // Any parse or encode exception becomes null instead of propagating.
            try
            {
                UInt16 u = currentToBits(NumUtil.ParseNum(strVal), modes);
                return u;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public override Object ConvertFrom(ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value)
        {
            if (value is string)
            {
                FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
                // Returns the round-tripped float, not the raw word; text ParseValFrom rejects
                // leaves null, and .Value then throws InvalidOperationException.
                return (float)bitsToValue(ParseValFrom((string)value, fvp.WorkingModes).Value, fvp.WorkingModes);
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the given value object to the specified type.
        /// </summary>
        public override Object ConvertTo(ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                                         Object value, Type destinationType)
        {
            FieldValuePair fvp = (context.Instance as PropertyBag).GetFieldValue(context.PropertyDescriptor.Name);
            // Checked before destinationType, so a float value such as ConvertFrom's result is
            // re-encoded and decoded to show it at word precision.
            if(value.GetType()== typeof(float))
            {
                var b = bitsToValue(currentToBits((float)value, fvp.WorkingModes), fvp.WorkingModes);
                // This path labels the value in amps as it is, as ConvertBytesToString
                // does.
                var v = String.Format("{0}", NumUtil.FormatNum(b, 3, "A", false));
                return v;
            }
            if (destinationType == typeof(string))
            {
                return ConvertBytesToString(fvp);
            }
            if (destinationType == typeof(Double) || destinationType == typeof(float))
            {
                // Here value itself must be a FieldValuePair, decoded and narrowed to float.
                return (float)GetCurrent((FieldValuePair)value);
            }
            throw new NotImplementedException();
        }

        public static String ConvertBytesToString(FieldValuePair fvp)
        {
            var amps = GetCurrent(fvp);
            return String.Format("{0}", NumUtil.FormatNum(amps, 3, "A", false));
        }

        public static Double GetCurrent(FieldValuePair fvp)
        {
            return bitsToValue(fvp.CurrentValue.WordValue.EntireWord, fvp.WorkingModes);
        }


        public static UInt16 ConvertCurrentToRaw(FieldValuePair fvp, float current)
        {
            UInt16 v = currentToBits(current, fvp.WorkingModes);
            return v;
        }

        protected static double bitsToValue(UInt16 bits, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes modes)
        {
            // Example: a word decoding to 2.5 with scale 2 and offset 0.1 gives 2.5 × 2 + 0.1 =
            // 5.1, narrowed to float.
            return (float)(CltNumberTransforms.LinearFloatingPointValue(bits) * modes.IoutScaleFactor + modes.IoutOffsetValue);
        }
        protected static UInt16 currentToBits(double value, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair.IWorkingModes modes)
        {
            
            // Inverse of bitsToValue: 5.1 with offset 0.1 and scale 2 gives 2.5, which is clipped
            // by ClipL11Number before encoding.
            var rv= CltNumberTransforms.FloatingPointToLinearWord5_11((float)CltNumberTransforms.ClipL11Number((value - modes.IoutOffsetValue) / modes.IoutScaleFactor));
            return rv;
        }
    }
}
