using System.Collections.Generic;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ConnectionWizard;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    /// <summary>
    /// The start-up wizard: Show returns OK when a board was found (TargetConnection), Cancel with
    /// CancelReason WorkOffline or OpenProject, and Abort when the user quits.
    /// </summary>
    public class CltConnectionWizard
    {
        private static CltConnectionWizard _instance;
        private CltWizardForm _form;
        private eWizardCancelReason _cancelReason = eWizardCancelReason.None;

        public static CltConnectionWizard Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CltConnectionWizard();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Whether start-up found a dongle, and whether it answered.
        /// </summary>
        public bool GotDongle { get; set; }

        public bool DongleWorking { get; set; }

        public eWizardCancelReason CancelReason
        {
            get { return _cancelReason; }
        }

        /// <summary>
        /// The connection to the board found; null unless Show returned OK.
        /// </summary>
        public CltTargetConnection TargetConnection { get; private set; }

        public DialogResult Show(Control parent)
        {
            TargetConnection = null;
            _cancelReason = eWizardCancelReason.None;
            CltWizardPageConnectDemoBoard page = new CltWizardPageConnectDemoBoard();
            page.GotDongle = GotDongle;
            page.DongleWorking = DongleWorking;

            _form = new CltWizardForm(parent);
            _form.WizardTitle = "Connect";
            _form.ShowStepGuide = false;
            _form.WizardPages = new List<IWizardPane> { page };
            _form.InitializeState(parent);
            DialogResult result;
            try
            {
                result = _form.ShowWizard();
                if (result == DialogResult.Cancel)
                {
                    _cancelReason = _form.CancelReason;
                }
                else if (result == DialogResult.OK)
                {
                    TargetConnection = CltTargetConnection.Instance;
                }
            }
            finally
            {
                _form.Dispose();
                _form = null;
            }
            return result;
        }

        public void Hide()
        {
            if (_form != null && _form.IsHandleCreated)
            {
                _form.Hide();
            }
        }

        /// <summary>
        /// Closes the wizard if it is still open, as when the program quits.
        /// </summary>
        public void Stop()
        {
            if (_form != null && _form.IsHandleCreated)
            {
                _form.DialogResult = DialogResult.Abort;
                _form.Close();
            }
        }
    }
}
