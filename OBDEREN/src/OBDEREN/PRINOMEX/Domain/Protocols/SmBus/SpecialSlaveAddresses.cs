/*
 * Holds named constants for reserved SMBus addresses; the general call address is zero.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.SmBus
{
    public class SpecialSlaveAddresses
    {
        public const byte GeneralCallAddress = 0;
    }
}
