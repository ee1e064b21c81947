namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Setup of a 4286/4287 chip: its sense resistor and the scale factor of its VOUT reading.
    /// </summary>
    public class OBDEREN4286SetupControl : SetupValuesControl
    {
        public OBDEREN4286SetupControl()
        {
            AddValue("Sense Resistor (mOhms)", p => p.Chip.HS_PowerRSenseValue, (p, v) => p.Chip.HS_PowerRSenseValue = v, 1000, 3, 0.001m, 100000);
            AddValue("VOUT Scale Factor", p => p.Chip.HS_K1RtnsScaleFactor, (p, v) => p.Chip.HS_K1RtnsScaleFactor = v, 1, 4, -1000, 1000);
        }
    }
}
