namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Setup of a 4283/4284 chip: its sense resistor and the scale factors of its RTNS and DRNS
    /// readings.
    /// </summary>
    public class OBDEREN4284SetupControl : SetupValuesControl
    {
        public OBDEREN4284SetupControl()
        {
            AddValue("Sense Resistor (mOhms)", p => p.Chip.HS_PowerRSenseValue, (p, v) => p.Chip.HS_PowerRSenseValue = v, 1000, 3, 0.001m, 100000);
            AddValue("RTNS Scale Factor", p => p.Chip.HS_K1RtnsScaleFactor, (p, v) => p.Chip.HS_K1RtnsScaleFactor = v, 1, 4, -1000, 1000);
            AddValue("DRNS Scale Factor", p => p.Chip.HS_K2DrnsScaleFactor, (p, v) => p.Chip.HS_K2DrnsScaleFactor = v, 1, 4, -1000, 1000);
        }
    }
}
