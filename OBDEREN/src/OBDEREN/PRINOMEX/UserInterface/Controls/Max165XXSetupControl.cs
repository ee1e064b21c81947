namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Setup of a MAX16545/16550/16551: the load resistor its current readings are scaled by.
    /// </summary>
    public class Max165XXSetupControl : SetupValuesControl
    {
        public Max165XXSetupControl()
        {
            AddValue("RLOAD (Ohms)", p => p.Chip.HS_PowerRSenseValue, (p, v) => p.Chip.HS_PowerRSenseValue = v, 1, 1, 0.1m, 10000000);
        }
    }
}
