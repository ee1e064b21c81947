/*
 * A telemetry presenter with the same start-then-switch pattern for device pages as
 * IDevicePagePresenter.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public interface IDeviceTelemetryPresenter : IPresenter
    {
        void StartEditing(IDevicePage page);
        void ChangeSubject(IDevicePage page);
    }
}
