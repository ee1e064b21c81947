/*
 * Defines one manufacturer PMBus command code, 209, which is D1 in hexadecimal.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrObderen7182Command
    {
        MFR_CONFIG_ALL_OBDEREN7182 = 209, // 0xD1
    }
}
