/*
 * Lets an owner list, add, remove and clear its device pages.
 */
namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    public interface IDevicePageHolder
    {
        IDevicePage[] GetAllPages();
        void AddDevicePage(IDevicePage page);
        void RemoveDevicePage(IDevicePage page);
        void ClearDevicePages();
    }
}
