using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.SystemTaskWizard
{
    /// <summary>
    /// The one "create system" wizard window of the task pane. Closing it only hides it, so
    /// Instance keeps handing out the same window.
    /// </summary>
    public class SystemTaskWizard : Form
    {
        private static SystemTaskWizard _instance;

        private SystemTaskWizard()
        {
            Text = "Create System";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(480, 320);
            MinimizeBox = false;
            ShowInTaskbar = false;
        }

        public static SystemTaskWizard Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new SystemTaskWizard();
                }
                return _instance;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }
    }
}
