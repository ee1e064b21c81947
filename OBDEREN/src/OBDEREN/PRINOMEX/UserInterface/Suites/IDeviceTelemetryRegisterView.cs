/*
 * A telemetry register view for a page. One overload adds an isChip flag alongside the page.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;

namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public interface IDeviceTelemetryRegisterView : IRegisterView
    {
        void DisplayPageRegisters(IDevicePage page, bool isChip);
        void DisplayPageRegisters(IDevicePage page);
    }
}
