/*
 * Shows a CltPwmModeObderen3887DataValue in a property grid as an expandable row. ConvertTo builds
 * the row's text from the raw byte in hex followed by the value's own text. CanConvertFrom reports
 * strings as not convertible, so typed text is never turned back into a value. The
 * ExpandableObjectConverter base supplies the child rows through GetProperties when a context is
 * given.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// This type converter allows us to control how 
    /// the MfrPwmMode of the OBDEREN3887 is displayed
    /// </summary>
    public class CltMfrPwmModeObderen3887Converter : ExpandableObjectConverter
    {
        /// <summary>
        /// Matches optional spaces, a 0x prefix, one to four hex digits and optional spaces, so "
        /// 0x2b " and "0x0100" match and "0x" and "2B" do not. It is assigned once, in the static
        /// constructor.
        /// </summary>
        private static readonly Regex mHexRegex;

        //-------------------------------------------------------------------------------
        // Method.........CanConvertTo
        // Parameters.....none
        // Notes..........none
        //-------------------------------------------------------------------------------
        public override Boolean CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // A string target is always accepted so the grid can ask ConvertTo for the row's text.
            // Other targets follow the base rules.
            if (destinationType == typeof(String))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        //-------------------------------------------------------------------------------
        // Method.........CanConvertFrom
        // Parameters.....none
        // Notes..........none
        //-------------------------------------------------------------------------------
        public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // A string source is refused, while other source types keep the base behaviour.
            if (sourceType == typeof(String))
            {
                return false;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        //-------------------------------------------------------------------------------
        // Method.........GetProperties
        // Parameters.....none
        //-------------------------------------------------------------------------------
        public override PropertyDescriptorCollection GetProperties(
            ITypeDescriptorContext context,
            Object value,
            Attribute[] attributes)
        {
            // The expandable base returns the value's properties, filtered by the given
            // attributes, as the child rows under this entry.
            return base.GetProperties(context, value, attributes);
        }

        //-------------------------------------------------------------------------------
        // Method.........ConvertFrom
        // Parameters.....none
        // Notes..........This gets called whenever a property is modified.
        //-------------------------------------------------------------------------------
        public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            // No parsing happens here. Every source, including a string passed in despite
            // CanConvertFrom, is left to the base converter.
            return base.ConvertFrom(context, culture, value);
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
                // A null value shows as an empty row instead of failing on the cast below.
                if (value == null)
                {
                    return String.Empty;
                }
                // Any non-null value must be a CltPwmModeObderen3887DataValue, and any other type
                // makes this cast throw InvalidCastException.
                var obderen3887DataValue = (CltPwmModeObderen3887DataValue)value;

                // The byte is printed as at least two lowercase hex digits, then the value's own
                // text: a ByteValue of 255 gives "0xff : " followed by that text.
                return String.Format(
                    "0x{0:x2} : {1}",
                    obderen3887DataValue.PmbusDataValue.ByteValue,
                    obderen3887DataValue);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        //-------------------------------------------------------------------------------
        // Method.........GetPropertiesSupported
        // Parameters.....none
        // Notes..........none
        //-------------------------------------------------------------------------------
        public override Boolean GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // With a context the row is always expandable. With a null context the base decides.
            return context != null ? true : base.GetPropertiesSupported(context);
        }

        //------------------------------------------------------------------------------
        // Method.........GetStandardValuesSupported
        // Parameters.....none
        //------------------------------------------------------------------------------
        public override Boolean GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Deferring to the base means no list of standard values is offered.
            return base.GetStandardValuesSupported(context);
        }

        //------------------------------------------------------------------------------
        // Static constructor.
        //------------------------------------------------------------------------------
        static CltMfrPwmModeObderen3887Converter()
        {
            // A compiled pattern costs more to build but matches faster. Building it here creates
            // it once for the type, before its first use.
            mHexRegex = new Regex(@"^\s*0x[0-9a-fA-F]{1,4}\s*$", RegexOptions.Compiled);
        }
    }
}
