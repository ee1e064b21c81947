/*
 * VOUT_UV_FAULT_LIMIT at 0x44 sits alongside four SET entries at the consecutive codes 0xC4 to
 * 0xC7.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrMAX17616Command
    {
        VOUT_UV_FAULT_LIMIT_MAX17616 = 0x44,
        SET_CLMODE_MAX17616 = 0xC4,
        SET_ISTART_RATIO_MAX17616 = 0xC5,
        SET_TSTOC_MAX17616 = 0xC6,
        SET_ISTLIM_MAX17616 = 0xC7,
    }
}
