/*
 * Describes what a screen shows (a device page, a chip, a group or the hierarchy) and creates the
 * presenter for it.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow
{
    public interface IScreenSubject
    {
        bool IsDevicePage { get; }
        bool IsDeviceChip { get; }
        IDevicePage DevicePage { get; }
        bool IsGroup { get; }
        bool HasAnyDevicePages { get; }
        IGroup Group { get; }
        bool IsHierarchy { get; }
        IPresenter CreatePresenter();
    }
}
