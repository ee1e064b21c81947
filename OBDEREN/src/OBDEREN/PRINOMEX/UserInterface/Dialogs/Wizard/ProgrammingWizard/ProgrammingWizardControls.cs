using System;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard
{
    /// <summary>
    /// Button strip of the programming wizard's panes: Back and Next step the pane's wizard form.
    /// </summary>
    public class ProgrammingWizardControls : UserControl
    {
        private readonly Button _backButton;
        private readonly Button _nextButton;
        private ProgrammingWizard _programmingWizard;
        private IWizardPane _wizardPane;

        public ProgrammingWizardControls()
        {
            _backButton = new Button { Text = "< Back", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            _nextButton = new Button { Text = "Next >", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            _backButton.Click += new EventHandler(backButton_Click);
            _nextButton.Click += new EventHandler(nextButton_Click);
            this.Size = new System.Drawing.Size(688, 61);
            _nextButton.Location = new System.Drawing.Point(this.Width - _nextButton.Width - 12, this.Height - _nextButton.Height - 12);
            _backButton.Location = new System.Drawing.Point(_nextButton.Left - _backButton.Width - 6, _nextButton.Top);
            this.Controls.Add(_backButton);
            this.Controls.Add(_nextButton);
        }

        public ProgrammingWizard ProgrammingWizard
        {
            get { return _programmingWizard; }
            set { _programmingWizard = value; }
        }

        public IWizardPane WizardPane
        {
            get { return _wizardPane; }
            set { _wizardPane = value; }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            if (_wizardPane != null && _wizardPane.WizardForm != null)
            {
                _wizardPane.WizardForm.Back();
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            if (_wizardPane != null && _wizardPane.WizardForm != null)
            {
                _wizardPane.WizardForm.Next(_wizardPane);
            }
        }
    }
}
