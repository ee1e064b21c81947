/*
 * Unknown is 0, the default; the other eight kinds run 1 to 8.
 */
namespace Linear.Common.Interfaces
{
    public enum eUsbDongleType
    {
        Unknown = 0,
        DC590Standard,
        DC590L,
        Dc590PmBus,
        DC1613,
        DC1613K,
        DC1613L,
        Unprogrammed,
        UberTinyDongle
    }
}
