/*
 * Converts between numbers and display text for a property grid. The unit and the number of
 * decimals set by a subclass are used when formatting, and NumUtil.ParseNum reads text back.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Utilities;


namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public class SciUnitConverterBase : TypeConverter
    {
        protected SciUnitConverterBase(string unit, int numDecimals)
        {
            _unit = unit;
            _numDecimals = numDecimals;
        }

        string _unit = "";
        int _numDecimals = 3;

        #region TypeConverter overrides

        /// <summary>
        /// Text to number conversion
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string strValue = value as string;
            if (strValue == null)
                return base.ConvertFrom(context, culture, value);

            // Blank or whitespace-only text becomes null rather than a number.
            if (strValue.Trim().Length == 0)
                return null;

            // Parse the number
            return NumUtil.ParseNum((string)value);
        }

        /// <summary>
        /// Number to text conversion
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object val, Type destinationType)
        {
            if (destinationType == typeof(string))
                return NumUtil.FormatNum(Convert.ToDouble(val), _numDecimals, _unit, false);

            // String conversion
            if (destinationType == typeof(double))
            {
                // For double, val must be text; a non-string val reaches ParseNum as null.
                return NumUtil.ParseNum(val as string);
            }

            // Any destination other than string or double throws rather than falling back to the
            // base converter.
            throw new NotImplementedException();
        }
        #endregion
    }
}
