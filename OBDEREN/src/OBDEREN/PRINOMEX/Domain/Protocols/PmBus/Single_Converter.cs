using System;


namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    #region Units specific converters
    /// <summary>
    /// Type converter to properly set the property grid label for Frequency
    /// </summary>
    public class FrequencyConverter : MySingleConverter
    {
        /// <summary>
        /// Base argument 1 selects the frequency label.
        /// </summary>
        public FrequencyConverter()
            : base(1)
        {
        }
    }
    /// <summary>
    /// Type converter to properly set the property grid label for Power
    /// </summary>
    public class PowerConverter : MySingleConverter
    {
        /// <summary>
        /// Base argument 3 selects the power label.
        /// </summary>
        public PowerConverter()
            : base(3)
        {
        }
    }
    #endregion units specific converters
}
