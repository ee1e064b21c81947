namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Setup of a TCA9545/9548 bus multiplexer; it has no setup values.
    /// </summary>
    public class Tca954XBusMuxSetupControl : SetupValuesControl
    {
    }
}
