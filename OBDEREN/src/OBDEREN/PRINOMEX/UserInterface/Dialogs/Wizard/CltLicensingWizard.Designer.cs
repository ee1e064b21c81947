using System.Windows.Forms;
using System.Collections.Generic;

using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class CltLicensingWizard
    {
        private static CltLicensingWizard mInstance;
        private CltWizardForm mWizardForm;
        private bool _competitor;

        private CltLicensingWizard()
        {
            mWizardForm = new CltWizardForm(null);
            mWizardForm.Subtitle = "This wizard will help you to obtain the license for the driver or module";
            mWizardForm.WizardTitle = string.Format("{0} Licensing Wizard", Linear.Common.CommonResources.GuiName);
            mWizardForm.ShowStepGuide = false;
            mSetupPages();
        }

        public static CltLicensingWizard Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new CltLicensingWizard();
                }
                return mInstance;
            }
        }

        public DialogResult Show(Form parent, bool competitor)
        {
            _competitor = competitor;
            DialogResult result = DialogResult.Cancel;
            try
            {
                mWizardForm.InitializeState(parent);
                result = mWizardForm.ShowDialog(parent);
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
            return result;
        }

        private void mSetupPages()
        {
            List<IWizardPane> pages = new List<IWizardPane>();
            pages.Add(new CltWizardPageNoLicenseFound());
            pages.Add(new CltWizardPageEnterLicenseInfo());
            pages.Add(new CltWizardPageSendingLicenseRequest());
            pages.Add(new CltWizardPageLicensingComplete());
            mWizardForm.WizardPages = pages;
        }
    }
}
