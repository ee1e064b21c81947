using System.Collections.Generic;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard
{
    /// <summary>
    /// The programming wizard the application controller shows: a wizard form over the programming
    /// panes.
    /// </summary>
    public class ProgrammingWizard
    {
        private static readonly ProgrammingWizard _instance = new ProgrammingWizard();

        public static ProgrammingWizard Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Shows the wizard over parent. No programming pane is in the project, so the wizard form
        /// has no page and returns without showing (CltWizardForm.ShowWizard).
        /// </summary>
        public DialogResult Show(Form parent, bool advanceWithHwDetection, CltTargetConnection targetConnection)
        {
            using (CltWizardForm form = new CltWizardForm(parent))
            {
                form.WizardTitle = "Programming";
                form.WizardPages = new List<IWizardPane>();
                form.InitializeState(parent);
                return form.ShowWizard();
            }
        }
    }
}
