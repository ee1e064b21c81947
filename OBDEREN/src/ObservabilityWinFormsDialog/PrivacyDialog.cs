using System.Windows.Forms;
using ObservabilityLib.ClientImplement;

namespace ObservabilityWinFormsDialog
{
    /// <summary>
    /// Asks the user whether usage data may be sent: 1 for yes, 0 for no, -1 when the question is
    /// closed without an answer (the consent then stays as it was).
    /// </summary>
    public class PrivacyDialog : IConsentRequester
    {
        public int CurrentPrivacyVersion
        {
            get { return 1; }
        }

        public int ShowOptInOut()
        {
            var result = MessageBox.Show(
                "May this program send anonymous usage data (program version, the chips in use, crash reports)?",
                "Privacy Settings",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                return 1;
            }
            if (result == DialogResult.No)
            {
                return 0;
            }
            return -1;
        }
    }
}
