namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Setup of a 2933/2936/2937 chip; it has no setup values.
    /// </summary>
    public class OBDEREN293xSetupControl : SetupValuesControl
    {
    }
}
