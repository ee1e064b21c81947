/*
 * Control that is told which IDevicePage is currently selected.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public interface IItemSetupControl
    {
        void SetSelectedPage(IDevicePage page);
    }
}
