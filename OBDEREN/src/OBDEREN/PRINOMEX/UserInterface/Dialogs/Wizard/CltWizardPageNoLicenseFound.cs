/*
 * Wizard page shown when no license key is detected. Requesting a license advances the wizard to
 * its next pane, while Browse loads a license archive the user has already received.
 */
using System;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPageNoLicenseFound : CltWizardPaneBase
    {
        public CltWizardPageNoLicenseFound()
        {
            InitializeComponent();
        }

        public override string Title
        {
            get { return "No License Found"; }
        }

        private void btnRequestLicense_Click(object sender, EventArgs e)
        {
            mAdvancer.Next(this);
        }

        private void btnEnterLicenseKey_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The "as" cast passes null if the top-level control is not a Form.
            LicenseBrowser.BrowseAndRestartIfNecessary(this.TopLevelControl as Form);
        }
    }
}
