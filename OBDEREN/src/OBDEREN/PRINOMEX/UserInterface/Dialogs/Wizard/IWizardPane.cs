/*
 * Represents one wizard page. It supplies its controls, title and exit-button choice, receives the
 * IAdvance callback for navigation, is initialized with the pane that referred to it, and names
 * its successor through NextPage.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public interface IWizardPane
    {
        Control ControlPane { get; }
        string Title { get; }
        string Name { get; }
        bool ShowExitButton { get; }
        Control WizardControls { get; }
        CltWizardForm WizardForm { get; set; }
        IWizardPane NextPage();
        void Initialize(IWizardPane referer);
        void SetAdvanceCallback(IAdvance advanceCallback);
        void DoStep();
    }
}
