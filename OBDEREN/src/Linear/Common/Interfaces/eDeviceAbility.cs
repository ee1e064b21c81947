/*
 * None is 0, the default; I2C, PMBus and DPSM follow as 1 to 3.
 */
namespace Linear.Common.Interfaces
{
    public enum eDeviceAbility
    {
        None = 0,
        I2C,
        PMBus,
        DPSM
    }
}
