/*
 * Mixes the standard-range codes 0x38, 0x96 and 0x97 with one manufacturer code, 0xDA.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrObderen7880Command
    {
        IOUT_CAL_GAIN_GLOBAL = 0x38,
        READ_PIN_PAGED = 0x97,
        READ_POUT_GLOBAL = 0x96,
        MFR_VOUT_START = 0xDA,
    }
}
