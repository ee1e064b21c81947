namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Seconds with three decimal places.
    /// </summary>
    public class SciTimeConverter3 : SciUnitConverterBase
    {
        public SciTimeConverter3()
            : base("s", 3)
        {
        }
    }
}
