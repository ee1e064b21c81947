namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Volts with three decimal places.
    /// </summary>
    public class SciVoltageConverter3 : SciUnitConverterBase
    {
        public SciVoltageConverter3()
            : base("V", 3)
        {
        }
    }
}
