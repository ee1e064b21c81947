using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Asked when no hardware answered at start-up: try again, work offline, or quit.
    /// </summary>
    public class CltNoTargetPresent : Form
    {
        public enum eTargetDialogResult
        {
            Retry,
            WorkOffline,
            Quit
        }

        private static CltNoTargetPresent _instance;
        private readonly Label _message;

        public static CltNoTargetPresent Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new CltNoTargetPresent();
                }
                return _instance;
            }
        }

        private CltNoTargetPresent()
        {
            Text = "No hardware found";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 170);

            _message = new Label();
            _message.Dock = DockStyle.Top;
            _message.Height = 110;
            _message.Padding = new Padding(8);
            Controls.Add(_message);

            addButton("Retry", DialogResult.Retry, 70);
            addButton("Work offline", DialogResult.Ignore, 190);
            addButton("Quit", DialogResult.Abort, 310);
        }

        /// <summary>
        /// Closing the window counts as quitting.
        /// </summary>
        public eTargetDialogResult ShowModal(string message)
        {
            _message.Text = message;
            DialogResult r = ShowDialog();
            if (r == DialogResult.Retry)
            {
                return eTargetDialogResult.Retry;
            }
            if (r == DialogResult.Ignore)
            {
                return eTargetDialogResult.WorkOffline;
            }
            return eTargetDialogResult.Quit;
        }

        private void addButton(string text, DialogResult result, int left)
        {
            Button b = new Button();
            b.Text = text;
            b.DialogResult = result;
            b.Location = new Point(left, 125);
            b.Size = new Size(100, 30);
            Controls.Add(b);
        }
    }
}
