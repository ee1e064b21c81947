/*
 * Numbers LTM4719 commands 0x01 through 0x08 with no gaps, and the VIN and VOUT peak entries each
 * come as an ON and OFF pair.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrLtm4719Command
    {
        CONFIG_SETTINGS_LTM4719 = 0x01,
        BATTERY_STATUS_LTM4719 = 0x02,
        STATUS_AND_TEMP_LTM4719 = 0x03,
        VIN_PEAK_ON_LTM4719 = 0x04,
        VIN_PEAK_OFF_LTM4719 = 0x05,
        VOUT_PEAK_ON_LTM4719 = 0x06,
        VOUT_PEAK_OFF_LTM4719 = 0x07,
        TEMP_ALARMS_LTM4719 = 0x08,
    }
}
