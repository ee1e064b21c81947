/*
 * Two severities: Warning is 0 and the default, Fault is 1.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public enum eFaultType
    {
        Warning,
        Fault,
    }
}
