/*
 * Holds a single command code, MFR_IOUT_TC, with the value 0xF6.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum eFenvanixBackwardCompatibility
    {
        MFR_IOUT_TC = 0xF6
    }
}
