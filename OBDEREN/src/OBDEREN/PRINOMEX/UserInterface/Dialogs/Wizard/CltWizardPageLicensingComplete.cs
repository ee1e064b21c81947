/*
 * Wizard page titled "Licensing Complete"; its designer sets only font auto-scaling and adds no
 * controls.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPageLicensingComplete : CltWizardPaneBase
    {
        public CltWizardPageLicensingComplete()
        {
            InitializeComponent();
        }

        public override string Title
        {
            get { return "Licensing Complete"; }
        }
    }
}
