/*
 * Wizard page that collects a validation code split across four text boxes. Focus moves on as each
 * box fills, and the validate button is enabled only once every box holds text.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPageEnterValidationCode : CltWizardPaneBase
    {
        public CltWizardPageEnterValidationCode()
        {
            InitializeComponent();
        }

        public override string Title
        {
            get { return "Enter Validation Code"; }
        }

        /// <summary>
        /// Shared TextChanged handler for all four boxes, wired in the designer. Reaching exactly
        /// four characters (length going from 3 to 4) asks SelectNextControl to move focus forward;
        /// a fifth character does not trigger it again.
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox tb = sender as TextBox;

                if (tb.Text.Length == 4)
                {
                    tb.SelectNextControl(this, true, true, false, false);
                }
            }

            // Recomputed on every change, so clearing any one box disables the button again.
            btnValidateMySoftware.Enabled = (txtValidation1.Text != string.Empty) &&
                (txtValidation2.Text != string.Empty) &&
                (txtValidation3.Text != string.Empty) &&
                (txtValidation4.Text != string.Empty);
        }

        private void checkValidationCode()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(txtValidation1.Text);
            sb.Append(txtValidation2.Text);
            sb.Append(txtValidation3.Text);
            sb.Append(txtValidation4.Text);
        }
    }
}
