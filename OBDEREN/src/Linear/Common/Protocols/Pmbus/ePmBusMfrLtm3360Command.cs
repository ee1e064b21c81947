/*
 * Names LTM3360 command codes 1 and 3 to 6; code 2 has no entry.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrLtm3360Command
    {
        EN_IMON_CTRL_LTM3360 = 1,
        VOUT_SETTING_LTM3360 = 3,
        ADC_SELECT_LTM3360 = 4,
        ADC_CTRL_LTM3360 = 5,
        ADC_OUTPUT_LTM3360 = 6,
    }
}
