/*
 * Holds a shared pair of display strings, Shutdown for a set bit and Ignore for a cleared bit.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public class SharedFaultStrings
    {
        public const string strRespondTrue = "0x1 (Shutdown)";
        public const string strRespondFalse = "0x0 (Ignore)";
    }
}
