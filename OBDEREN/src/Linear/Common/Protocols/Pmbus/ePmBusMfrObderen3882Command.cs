/*
 * Two members share 0xF5, so ToString of that value may return either name.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrObderen3882Command
    {
        MFR_CONFIG_ALL_OBDEREN3882 = 0xD1,
        MFR_PWM_CONFIG_OBDEREN3882 = 0xF5,
        MFR_PWM_CONFIG_OBDEREN3882PRE = 0xF5,
        MFR_VOUT_AVP = 0xD3,
    }
}
