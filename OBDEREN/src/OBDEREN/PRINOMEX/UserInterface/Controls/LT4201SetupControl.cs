namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Setup of an LT4201: RSENSE, RSENSE1 and RSENSE2, from which its current LSB is worked out.
    /// </summary>
    public class LT4201SetupControl : SetupValuesControl
    {
        public LT4201SetupControl()
        {
            AddValue("RSENSE (mOhms)", p => p.Chip.HS_PowerRSenseValue, (p, v) => p.Chip.HS_PowerRSenseValue = v, 1000, 3, 0.001m, 100000);
            AddValue("RSENSE1 (Ohms)", p => p.Chip.HS_RSense1Value, (p, v) => p.Chip.HS_RSense1Value = v, 1, 1, 0.1m, 10000000);
            AddValue("RSENSE2 (Ohms)", p => p.Chip.HS_RSense2Value, (p, v) => p.Chip.HS_RSense2Value = v, 1, 1, 0.1m, 10000000);
        }
    }
}
