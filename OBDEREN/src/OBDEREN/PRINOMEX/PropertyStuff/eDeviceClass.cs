/*
 * Thirteen device categories, with Other declared last. default(eDeviceClass) is HotSwap, whose
 * value is 0.
 */
namespace OBDEREN.PRINOMEX.PropertyStuff
{
    public enum eDeviceClass
    {
        HotSwap,
        Controller,
        PSMPowerModule,
        Monolithic,
        Manager,
        SupervisorSequencer,
        Monitor,
        ADC,
        DAC,
        BusMux,
        LDO,
        Protection,
        Other,
    }
}
