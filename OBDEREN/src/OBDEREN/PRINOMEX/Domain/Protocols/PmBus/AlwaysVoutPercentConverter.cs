namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;



    /// <summary>
    /// Converts a float value into a string, ensuring that the percent sign and any decimal places are in place
    /// </summary>
    public class AlwaysVoutPercentConverter : MySingleConverter
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AlwaysVoutPercentConverter"/> class.
        /// </summary>
        /// <param name="numDecimals">
        /// The num decimals.
        /// </param>
        public AlwaysVoutPercentConverter(int numDecimals)
            : base(numDecimals)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlwaysVoutPercentConverter"/> class.
        /// </summary>
        public AlwaysVoutPercentConverter()
            : this(2)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Converts from one thing to another
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(
            ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Accepts either a register model, using its stored float, or a plain float value.
            var regModel = value as RegisterModelBase;
            if (destinationType == typeof(string))
            {
                if (regModel != null || value is float)
                {
                    float floatVal = regModel != null ? (float)regModel.dataValue.FloatValue : (float)value;

                    // convert to a decimal string and add the sign prefix
                    var strVal = (string)base.ConvertTo(context, culture, floatVal, destinationType);
                    // A small negative value can round to zero at the chosen number of decimals,
                    // e.g. -0.001 with 2 decimals. The NEG prefix keeps its sign visible.
                    if (floatVal < 0 && Math.Round(floatVal, this._numDecimalPlaces) == 0)
                    {
                        // Only negatives that round to zero get a prefix. Other negative values
                        // are left exactly as the base converter formats them.
                        strVal = "NEG " + strVal;
                    }

                    // Zero and every positive value are marked POS, so non-negative results always
                    // carry a sign word.
                    if (floatVal >= 0)
                    {
                        strVal = "POS " + strVal;
                    }

                    return strVal;
                }
            }

            // Any other destination type, or any other kind of value, is passed straight to the
            // base converter unchanged.
            return base.ConvertTo(context, culture, value, destinationType);
        }
        #endregion
    }
}
