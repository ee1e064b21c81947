/*
 * Supplies the property-grid type converters for PMBus values, most of them built on
 * MySingleConverter with a fixed decimal digit count taken from DefaultDecimalPlaces. A few
 * override ConvertTo or ConvertFrom to add display rules: a sign prefix in percent mode,
 * Celsius/Fahrenheit scaling of temperature offsets, and resistor annotations that depend on
 * another field in the same property bag. AppPreferences.Instance is read on every conversion, so
 * changing a preference changes what later conversions show without rebuilding any converter. Only
 * a float going to string gets the custom handling; every other case is passed to the base
 * converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms.Design;
using static OBDEREN.PRINOMEX.PropertyStuff.PropertyBag;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using PRINOMEX;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Adds no members, so it behaves exactly as ExpandableObjectConverter.
    /// </summary>
    internal class MyExpandableObjectConverter : ExpandableObjectConverter
    {
    }
    public class VoutPercentConverter : MySingleConverter
    {
        /// <summary>
        /// Passes the digit count on to the base; the parameterless constructor below leaves it to
        /// the base's own default.
        /// </summary>
        public VoutPercentConverter(int numDecimals)
            : base(numDecimals)
        {
        }

        public VoutPercentConverter()
        {
        }

        /// <summary>
        /// In percent mode, non-negative values get a leading '+'; a small negative that rounds to
        /// zero also gets '+' so it does not show as "-0".
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a boxed float qualifies; a double or any other type goes to the base conversion
            // at the end unchanged.
            if (destinationType == typeof(string) && value.GetType() == typeof(float))
            {
                var f = (float)value;
                // The digits are set on a copy, so the passed-in (or current) culture stays as it was.
                culture = (CultureInfo)(culture ?? CultureInfo.CurrentCulture).Clone();
                culture.NumberFormat.NumberDecimalDigits = AppPreferences.Instance.DefaultNumberDecimalPlaces;
                var retString =  (string)base.ConvertTo(context, culture, value, destinationType);
                if (AppPreferences.Instance.RepresentOutputsAsPercentOfVout)
                {
                    // The rounding check uses this converter's own digit count, not the preference
                    // digits set on the culture above.
                    if (f < 0 && Math.Round(f, _numDecimalPlaces) == 0)
                        retString = "+" + retString;
                    if (f >= 0)
                        retString = "+" + retString;
                }
                return retString;
                
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Fixes the status view at two decimal places.
    /// </summary>
    public class VoutPercentStatusConverter : VoutPercentConverter
    {
        public VoutPercentStatusConverter()
            : base(2)
        {
        }

        
    }

    /// <summary>
    /// Digit counts handed to the converter constructors in this file; for example TimeMsConverter
    /// formats with 3 digits and FloatCoefficientConverter with 2.
    /// </summary>
    public class DefaultDecimalPlaces
    {
        public const int MfrIOutSenseVoltageMilliVolts = 3;
        public const int ReadIOut = 4;
        public const int TimeMs = 3;
        public const int TimeSeconds = 3;
        public const int Voltage = 4;
        public const int VoltageHiRes = 3;
        public const int Temperature = 2;
        public const int SlewRate = 3;
        public const int TempOffset = 4;
        public const int Frequency = 1;
        public const int FloatCoefficientConverter = 2;
        public const int Current = 4;
        public const int Power = 3;
        public const int VoutDroop = 4;
        public const int MvPerDegreeC = 2;

        private static int _mvPerDegreeC;
    }

    /// <summary>
    /// Times in milliseconds and in seconds share the same count of 3 digits.
    /// </summary>
    public class TimeMsConverter : MySingleConverter
    {
        public TimeMsConverter()
            : base(DefaultDecimalPlaces.TimeMs)
        {
        }
    }

    public class TimeSecondsConverter : MySingleConverter
    {
        public TimeSecondsConverter()
            : base(DefaultDecimalPlaces.TimeSeconds)
        {
        }
    }

    /// <summary>
    /// Uses the TimeSeconds digit count for resistor values. A '*' prefix is added when bit 0x40 of
    /// the live config word is set; otherwise values above 141.7 are marked invalid. The ASEL read
    /// property itself never gets the '*'.
    /// </summary>
    public class Lt717xCfgPinResistorConverter : MySingleConverter
    {
        public Lt717xCfgPinResistorConverter()
            : base(DefaultDecimalPlaces.TimeSeconds)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value.GetType() == typeof(float))
            {
                bool readPin = false;
                if (context != null)
                {
                    var descriptor = context.PropertyDescriptor as PropertySpecDescriptor;
                    // The name check keeps readPin false for the ASEL read property, which is why
                    // that property never gets the '*'.
                    if (descriptor != null && !descriptor.DisplayName.Equals(CltPmbusCommand.MFR_READ_ASEL_LT717X.Name))
                    {
                        // Finds the live config field in the same bag by its command name and
                        // tests bit 0x40 of its current word; for example a word of 0x0041 sets
                        // readPin and 0x0001 does not.
                        readPin = (descriptor.Bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_LIVE_LT717X.Name).CurrentValue.WordValue.EntireWord & 0x40) == 0x40;
                    }
                }
                float asInput = (float) value;
                // Every result starts from the base text with " (Input)" appended; the marks below
                // wrap that text, giving "* x (Input)" or "x (Input) (Invalid)".
                string inputResistor = string.Format("{0} (Input)", ((string) base.ConvertTo(context, culture,value,destinationType)));
                string outputString = inputResistor;
                // The '*' branch is checked first, so when the config bit is set a value above
                // 141.7 gets the '*' but no "(Invalid)".
                if (readPin)
                {
                    outputString = string.Format("* {0}",inputResistor);
                }
                else if (asInput > 141.7f)
                {
                    outputString = string.Format("{0} (Invalid)", inputResistor);
                }
                return outputString;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Formats with the VoltageHiRes count of 3 digits.
    /// </summary>
    public class VoutHiResConverter : MySingleConverter
    {
        public VoutHiResConverter()
            : base(DefaultDecimalPlaces.VoltageHiRes)
        {
        }
    }

    /// <summary>
    /// Formats with 2 digits.
    /// </summary>
    public class FloatCoefficientConverter : MySingleConverter
    {
        public FloatCoefficientConverter()
            : base(DefaultDecimalPlaces.FloatCoefficientConverter)
        {
        }
    }

    /// <summary>
    /// Formats with 3 digits.
    /// </summary>
    public class SlewRateConverter : MySingleConverter
    {
        public SlewRateConverter()
            : base(DefaultDecimalPlaces.SlewRate)
        {
        }
    }

    public class TempOffsetConverter : MySingleConverter
    {
        public TempOffsetConverter()
            : base(DefaultDecimalPlaces.TempOffset)
        {
        }

        /// <summary>
        /// Offsets are stored in Celsius. Fahrenheit display scales only by 9/5 with no +32,
        /// because this is a difference, not a temperature; for example 10 becomes 18.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value.GetType() == typeof(float))
            {
                var f = (float) value;
                if(!AppPreferences.Instance.DisplayTemperaturesInC)
                {
                    f = f * 9.0f / 5.0f;
                }
                // The scaled value is passed on, so the base formats the Fahrenheit figure with
                // this converter's 4 digits.
                return base.ConvertTo(context, culture, f, destinationType);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Does the reverse: an entered Fahrenheit offset is scaled by 5/9 back to Celsius, so 18
        /// becomes 10.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if(value is string)
            {
                // The base's parse result is widened to double, so the 5/9 scaling is done in
                // double precision and narrowed to float only on return.
                var f = (double)Convert.ToDouble(base.ConvertFrom(context,culture,value));
                if(!AppPreferences.Instance.DisplayTemperaturesInC)
                {
                    f = f * 5.0 / 9.0;
                }
                
                // A float is returned whichever display unit is in use, so stored offsets are
                // always in Celsius.
                return (float) f;
            }
            // Non-string input goes straight to the base with no Fahrenheit scaling applied.
            return base.ConvertFrom(context, culture, value);
        }
    }
}
