using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    /// <summary>
    /// Base of the wizard pages: a UserControl that hands the wizard form its own controls and keeps
    /// the advance callback the form gives it.
    /// </summary>
    public partial class CltWizardPaneBase : UserControl, IWizardPane
    {
        protected IAdvance mAdvancer;
        private CltWizardForm mWizardForm;

        public virtual Control ControlPane { get { return this; } }

        public virtual string Title { get { return Name; } }

        public virtual bool ShowExitButton { get { return true; } }

        /// <summary>
        /// Pages without buttons of their own show the wizard form's default buttons.
        /// </summary>
        public virtual Control WizardControls { get { return mWizardForm == null ? null : mWizardForm.WizardControls; } }

        public CltWizardForm WizardForm
        {
            get { return mWizardForm; }
            set { mWizardForm = value; }
        }

        public virtual IWizardPane NextPage()
        {
            return null;
        }

        public virtual void Initialize(IWizardPane referer)
        {
        }

        public void SetAdvanceCallback(IAdvance advanceCallback)
        {
            mAdvancer = advanceCallback;
        }

        public virtual void DoStep()
        {
        }
    }
}
