/*
 * Names OBDEREN3886 codes, and 0xD4 and 0xF5 match the FENVANIX PWM mode and config codes.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrObderen3886Command
    {
        MFR_PWM_CONFIG_OBDEREN3886 = 0xF5,
        MFR_PWM_MODE_OBDEREN3886 = 0xD4,
        MFR_PWM_COMP = 0xD3,
        MFR_ADC_CONTROL = 0xD8,
        MFR_VOFF_THRESHOLD = 0xDA,

    }
}
