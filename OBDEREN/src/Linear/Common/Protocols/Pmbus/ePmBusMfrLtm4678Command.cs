/*
 * Holds a single calibration gain code, 0xDA, not the 0xF6 used in the FENVANIX table.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrLtm4678Command
    {
        MFR_IOUT_CAL_GAIN_LTM4678 = 0xDA,
    }
}
