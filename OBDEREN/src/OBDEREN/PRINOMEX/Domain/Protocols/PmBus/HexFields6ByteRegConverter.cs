using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Allow the editing of RegisterModel data a hex field.
    /// </summary>
    public partial class HexFields6ByteRegConverter: HexFieldsRegConverter
    {
        /// <summary>
        /// Determine if the conversion to a particular type is supported without requiring an instance.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Convert the value to the specified type.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Strings typed in the grid are handled here; any other source type falls through to
            // the base converter.
            if (value is string)
            {
                string valStr = (string)value;
                // Only input starting with "0x" that parses as a 64-bit hex number takes this
                // path; anything else goes to the model's own parser.
                if (isHexString(valStr))
                {
                    // converting to hex value
                    ulong val = Convert.ToUInt64(valStr, 16);
                    // The value is written onto the existing register model from the context, not
                    // a new instance, so the grid keeps editing the same object.
                    var rm = getRegModel(context, value);
                    rm.ULongVal = val;
                    return rm;
                }
                else
                {
                    var rm = getRegModel(context, value);
                    // A null result means the text could not be read; the model is returned with
                    // its previous value untouched.
                    ulong? parsedValue = rm.ParseFrom(valStr);
                    if (parsedValue != null)
                    {
                        rm.ULongVal = (ulong)parsedValue;

                        return rm;
                    }
                    else
                    {
                        return rm;
                    } 
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Returns a collection of properties for the type of array specified by the value parameter.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The model is looked up but not used; the properties come from the base converter.
            var rm = getRegModel(context, value);
            PropertyDescriptorCollection pdc = base.GetProperties(context, value, attributes);
            return pdc;
        }

        /// <summary>
        /// Converts the specified value object to the specified type.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var rm = value as RegisterModelBase;
            // Blocks longer than 8 bytes cannot fit in the 64-bit ULongVal, so they are shown byte
            // by byte instead of as a single number.
            if ( (rm.dataValue.DataType == PmBusDataValue.eDataType.FixedByteBlock  &&
                rm.dataValue.FixedByteBlockValue.Length > 8) ||
                (rm.dataValue.DataType == PmBusDataValue.eDataType.ByteBlockRead &&
                rm.dataValue.ByteBlockValue.Length > 8))
            {
                StringBuilder sb = new StringBuilder();
                // Only the block that matches the data type is read; the other one is not used for
                // this register.
                var block = rm.dataValue.DataType == PmBusDataValue.eDataType.FixedByteBlock
                    ? rm.dataValue.FixedByteBlockValue
                    : rm.dataValue.ByteBlockValue;
                // Each byte becomes two upper-case hex digits with no separator, so the bytes 0x0A
                // and 0xFF give "0AFF".
                foreach (var digit in block)
                    sb.AppendFormat("{0:X2}", digit);

                // The newline puts the hex bytes and the decoded text on separate lines.
                return string.Format(" [{0}]\n [{1}]", sb.ToString(), rm.ValueString);
            }
            else 
                return string.Format("0x{0:X}                              [{1}]", rm.ULongVal, rm.ValueString);
        }
        
        /// <summary>
        /// Helper methods to help qualify if the entered string represents a hex number.
        /// </summary>
        /// <param name="testString"></param>
        /// <returns></returns>
        static bool isHexString(string testString)
        {
            bool isHex = false;
            try
            {
                // Trim and ToUpper let " 0x1f" and "0X1F" count as hex as well.
                if ((testString != null) && (testString.Trim().ToUpper().StartsWith("0X")))
                {
                    // The result is discarded; a parse failure throws and leaves isHex false, for
                    // example "0x" alone or more than 16 digits.
                    Convert.ToUInt64(testString, 16);
                    isHex = true;

                }

            }
            catch { }

            return isHex;
        }
    }
}
