namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Amps with three decimal places.
    /// </summary>
    public class SciCurrentConverter3 : SciUnitConverterBase
    {
        public SciCurrentConverter3()
            : base("A", 3)
        {
        }
    }
}
