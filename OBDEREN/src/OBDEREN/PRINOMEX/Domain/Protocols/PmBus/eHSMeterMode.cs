/*
 * Two-value mode selector, in which Energy is 0 and Current is 1.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public enum eHSMeterMode
    {
        Energy,
        Current
    }
}
