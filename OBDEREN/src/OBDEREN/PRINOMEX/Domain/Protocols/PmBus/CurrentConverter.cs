namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Type converter to properly set the property grid label for Current
    /// </summary>
    public class CurrentConverter : MySingleConverter
    {
        public CurrentConverter()
            : base(DefaultDecimalPlaces.Current)
        {
        }
    }
}
