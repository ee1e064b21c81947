/*
 * The peak reads are at 0xD1 to 0xD4 next to CLEAR_PEAKS at 0xD5, while PEAK_VOUT stands apart at
 * 0xFD.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrMAX165XXCommand
    {
        CONFIG_MAX165XX = 0xD0,
        PEAK_VIN_MAX165XX = 0xD1,
        PEAK_IOUT_MAX165XX = 0xD2,
        PEAK_PIN_MAX165XX = 0xD3,
        PEAK_TEMP_MAX165XX = 0xD4,
        CLEAR_PEAKS_MAX165XX = 0xD5,
        CONFIG2_MAX165XX = 0xDD,
        MFR_SPEC_HYSTL_MAX165XX = 0xF2,
        MFR_SPEC_HYSTH_MAX165XX = 0xF3,
        MFR_SPEC_HYST_STAT_MAX165XX = 0xF4,
        PIN_OP_FAULT_LIMIT_MAX165XX = 0xF5,
        PEAK_VOUT_MAX165XX = 0xFD,
    }
}
