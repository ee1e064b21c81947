/*
 * A register view that displays a single device page's registers in its inherited grid.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;

namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public interface IDevicePageRegisterView : IRegisterView
    {
        void DisplayPageRegisters(IDevicePage page);
    }
}
