/*
 * Maps page references to device pages, with calls to register, look up, test by page or by
 * reference, and clear every entry.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common.Interfaces;

namespace PRINOMEX.PropertyStuff
{
    public interface IPhysicalPageRegistry
    {
        void RegisterPage(IPageRef pageRef, IDevicePage page);
        IDevicePage GetPage(IPageRef pageRef);
        void ClearAll();
        bool HasPageFor(IDevicePage page);
        bool HasPageFor(IPageRef page);
    }
}
