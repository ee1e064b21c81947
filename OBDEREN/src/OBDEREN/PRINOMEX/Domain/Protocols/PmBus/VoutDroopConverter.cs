namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Type converter for droop values in mV per amp.
    /// </summary>
    public class VoutDroopConverter : MySingleConverter
    {
        public VoutDroopConverter()
            : base(DefaultDecimalPlaces.VoutDroop)
        {
        }
    }
}
