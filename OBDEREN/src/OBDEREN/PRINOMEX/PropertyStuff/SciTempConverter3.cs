namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Degrees Celsius with three decimal places.
    /// </summary>
    public class SciTempConverter3 : SciUnitConverterBase
    {
        public SciTempConverter3()
            : base("°C", 3)
        {
        }
    }
}
