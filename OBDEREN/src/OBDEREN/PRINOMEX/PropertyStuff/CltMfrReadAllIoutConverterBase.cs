/*
 * Decodes a block of per-channel current readings into numbers and text. Each channel takes two
 * little-endian bytes in the block. ConvertBytesToDouble picks a channel's pair and hands the
 * 16-bit word to CltNumberTransforms.LinearFloatingPointValue, and ConvertBytesToString formats
 * that number. GetAmps takes both the block and the channel from a FieldValuePair. As a
 * TypeConverter it shows any value by its plain text and refuses strings as input.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.PmbusNumLib;
using Linear.Common.Utilities;


namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class CltMfrReadAllIoutConverterBase : TypeConverter
    {
        //-------------------------------------------------------------------------------
        // Method.........CanConvertFrom
        // Parameters.....none
        // Notes..........This type converter does not allow converting from a string.
        //-------------------------------------------------------------------------------
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // A string source is refused, while other source types keep the base rules.
            if (sourceType == typeof(String))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        //-------------------------------------------------------------------------------
        // Method.........ConvertTo
        // Parameters.....none
        // Notes..........none
        //-------------------------------------------------------------------------------
        public override Object ConvertTo(
            ITypeDescriptorContext context,
            CultureInfo culture,
            Object value,
            Type destinationType)
        {
            if (destinationType == typeof(String))
            {
                // The value's own text is used as is, and String.Format renders a null value as an
                // empty string.
                return String.Format("{0}", value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        //-------------------------------------------------------------------------------
        // Method.........ConvertBytesToDouble
        // Parameters.....byte[] bytes
        // Notes..........none
        //-------------------------------------------------------------------------------
        public static Double ConvertBytesToDouble(Byte[] bytes, Int32 chNum)
        {
            // Channel n reads byte 2n as the low half and byte 2n+1 as the high half. For chNum 1
            // with bytes[2]=0x34 and bytes[3]=0x12, the word is 0x1234. A negative chNum or one
            // past the block throws IndexOutOfRangeException.
            var waa = bytes[chNum * 2] | (bytes[chNum * 2 + 1] << 8);
            // Two bytes never exceed 16 bits, so this cast keeps the whole word.
            return CltNumberTransforms.LinearFloatingPointValue((UInt16)waa);
        }

        //-------------------------------------------------------------------------------
        // Method.........ConvertBytesToString
        // Parameters.....byte[] bytes
        // Notes..........none
        //-------------------------------------------------------------------------------
        public static String ConvertBytesToString(Byte[] bytes, Int32 chNum)
        {
            // The decoded number is formatted by NumUtil.FormatNum with the arguments 3, "A" and
            // true.
            return NumUtil.FormatNum(ConvertBytesToDouble(bytes, chNum), 3, "A", true);
        }

        //-------------------------------------------------------------------------------
        // Method.........GetAmps
        // Parameters.....FieldValuePair fvp
        // Notes..........none
        //-------------------------------------------------------------------------------
        public static Double GetAmps(FieldValuePair fvp)
        {
            var bytes = fvp.CurrentValue.ByteBlockValue;
            // The page number of the field's working mode serves as the channel index, so page 0
            // reads bytes 0 and 1 and page 2 reads bytes 4 and 5.
            var chNum = fvp.WorkingModes.PageRef.PageNum;
            return ConvertBytesToDouble(bytes, chNum);
        }
    }
}
