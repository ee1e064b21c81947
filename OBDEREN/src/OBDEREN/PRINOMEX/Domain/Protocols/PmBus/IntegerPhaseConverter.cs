
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Type converter to properly set the property grid label for Phase
    /// </summary>
    public class IntegerPhaseConverter : MySingleConverter
    {
        /// <summary>
        /// The 0 passed to the base selects the unit label used for this converter.
        /// </summary>
        public IntegerPhaseConverter()
            : base(0)
        {
        }
    }
}
