namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    /// <summary>
    /// The connect page for a board behind a DC590 dongle; it offers the same choices.
    /// </summary>
    public class CltWizardPageConnectDc590 : ConnectionWizard.CltWizardPageConnectDemoBoard
    {
        public override string Title
        {
            get { return "Connect the DC590 and demo board"; }
        }
    }
}
