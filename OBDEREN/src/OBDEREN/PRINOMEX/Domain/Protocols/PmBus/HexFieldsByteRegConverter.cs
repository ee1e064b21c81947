using System;
using System.ComponentModel;
using System.Globalization;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Allow the editing of RegisterModel data a hex field.
    /// </summary>
    public partial class HexFieldsByteRegConverter: HexFieldsRegConverter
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
                // Hex input is accepted only if it fits a byte, so "0x1FF" fails here and goes to
                // the model's parser instead.
                if (isHexString(valStr))
                {
                    // converting to hex value
                    UInt16 val = Convert.ToUInt16(valStr, 16);
                    // The value is written onto the existing register model from the context, not
                    // a new instance, so the grid keeps editing the same object.
                    var rm = getRegModel(context, value); 
                    rm.UShortVal = val;
                    return rm;
                }
                else
                {
                    var rm = getRegModel(context, value);
                    // The cast to Byte? assumes ParseFrom returns a boxed byte or null; any other
                    // boxed type makes the cast throw.
                    Byte? parsedValue = (Byte?)rm.ParseFrom(valStr);
                    if (parsedValue != null)
                    {
                        rm.UShortVal = (Byte)parsedValue;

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
            var rm = getRegModel(context, value);
            // The model is looked up but not used; the properties come from the base converter.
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
            // Unlike the wider converters, this one shows the object's own ToString text rather
            // than a hex and decoded pair.
            return value.ToString();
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
                    // The parse must fit one byte: "0xFF" passes, while "0x100" throws and leaves
                    // isHex false.
                    Convert.ToByte(testString, 16);
                    isHex = true;

                }

            }
            catch { }

            return isHex;
        }
    }
}
