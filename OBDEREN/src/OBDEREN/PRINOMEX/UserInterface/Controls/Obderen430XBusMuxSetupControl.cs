namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Setup of a 4305/4306 bus multiplexer; it has no setup values.
    /// </summary>
    public class Obderen430XBusMuxSetupControl : SetupValuesControl
    {
    }
}
