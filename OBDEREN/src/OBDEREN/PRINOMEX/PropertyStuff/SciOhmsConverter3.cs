namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Ohms with three decimal places.
    /// </summary>
    public class SciOhmsConverter3 : SciUnitConverterBase
    {
        public SciOhmsConverter3()
            : base("Ω", 3)
        {
        }
    }
}
