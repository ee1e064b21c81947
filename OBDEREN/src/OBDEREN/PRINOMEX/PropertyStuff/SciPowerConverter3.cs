namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Watts with three decimal places.
    /// </summary>
    public class SciPowerConverter3 : SciUnitConverterBase
    {
        public SciPowerConverter3()
            : base("W", 3)
        {
        }
    }
}
