using System.Collections.Generic;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    /// <summary>
    /// The wizard behind the shell's order-parts menu item: a wizard form over the order panes
    /// (OrderLTPartsWizardPaneBase).
    /// </summary>
    public class CltLTPreprogrammingWizard
    {
        private static readonly CltLTPreprogrammingWizard _instance = new CltLTPreprogrammingWizard();

        public static CltLTPreprogrammingWizard Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Shows the wizard over parent on the order pane.
        /// </summary>
        public DialogResult Show(Form parent)
        {
            using (CltWizardForm form = new CltWizardForm(parent))
            {
                form.WizardTitle = "Order pre-programmed parts";
                form.WizardPages = new List<IWizardPane> { new OrderLTPartsWizardPaneBase() };
                form.InitializeState(parent);
                return form.ShowWizard();
            }
        }
    }
}
