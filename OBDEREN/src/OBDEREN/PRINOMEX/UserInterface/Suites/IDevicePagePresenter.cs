/*
 * A presenter started on one device page, which ChangeSubject can later switch to a different
 * page.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.PRINOMEX.UserInterface.Suites
{
    public interface IDevicePagePresenter : IPresenter
    {
        void StartEditing(IDevicePage page);
        void ChangeSubject(IDevicePage page);
    }
}
