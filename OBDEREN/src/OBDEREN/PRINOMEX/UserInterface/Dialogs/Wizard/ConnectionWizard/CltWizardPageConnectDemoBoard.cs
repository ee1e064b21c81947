using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ConnectionWizard
{
    /// <summary>
    /// Start-up page: asks for the dongle and demo board and offers to detect again, to work
    /// offline or to open a project. A found board ends the wizard with OK; the form's exit button
    /// quits.
    /// </summary>
    public class CltWizardPageConnectDemoBoard : CltWizardPaneBase
    {
        private readonly Label _status;
        private readonly Button _btnDetect;
        private readonly Button _btnWorkOffline;
        private readonly Button _btnOpenProject;

        public CltWizardPageConnectDemoBoard()
        {
            _status = new Label();
            _status.Dock = DockStyle.Top;
            _status.Height = 80;
            _status.Padding = new Padding(8);

            _btnDetect = makeButton("Detect again", 8);
            _btnWorkOffline = makeButton("Work offline", 168);
            _btnOpenProject = makeButton("Open project...", 328);
            _btnDetect.Click += delegate { detect(); };
            _btnWorkOffline.Click += delegate { if (WizardForm != null) WizardForm.SelectChipManually(); };
            _btnOpenProject.Click += delegate { if (WizardForm != null) WizardForm.OpenProject(); };

            Controls.Add(_btnDetect);
            Controls.Add(_btnWorkOffline);
            Controls.Add(_btnOpenProject);
            Controls.Add(_status);
            Name = "CltWizardPageConnectDemoBoard";
            Size = new Size(530, 220);
        }

        public override string Title
        {
            get { return "Connect the demo board"; }
        }

        /// <summary>
        /// Set by the connection wizard from what start-up found.
        /// </summary>
        internal bool GotDongle { get; set; }

        internal bool DongleWorking { get; set; }

        public void EnableSelectButtons(bool enableButtons)
        {
            _btnDetect.Enabled = enableButtons;
            _btnWorkOffline.Enabled = enableButtons;
            _btnOpenProject.Enabled = enableButtons;
        }

        public override void DoStep()
        {
            detect();
        }

        private Button makeButton(string text, int left)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(left, 130);
            b.Size = new Size(150, 40);
            return b;
        }

        private void detect()
        {
            EnableSelectButtons(false);
            try
            {
                CltTargetConnection connection = CltTargetConnection.Instance;
                connection.CheckConnectionBlocking();
                switch (connection.ConnectionState)
                {
                    case CltTargetConnection.eConnectionState.AnyDemoBoardConnected:
                        _status.Text = string.Format("Found {0}.", connection.ConnectedTarget.DCNumber);
                        if (mAdvancer != null)
                        {
                            mAdvancer.Next(this);
                        }
                        break;
                    case CltTargetConnection.eConnectionState.DongleConnected:
                        _status.Text = DongleWorking || !GotDongle
                            ? "A USB dongle is connected, but no demo board was identified. Connect the demo board and detect again, or work offline."
                            : "A USB dongle is connected but does not answer. Reconnect it and detect again, or work offline.";
                        break;
                    default:
                        _status.Text = "No USB dongle was found. Connect the dongle and demo board and detect again, work offline, or open a project.";
                        break;
                }
            }
            finally
            {
                EnableSelectButtons(true);
            }
        }
    }
}
