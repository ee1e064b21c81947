using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// A small "please wait" window for work of unknown length: Start sets its bar running; the caller closes it
    /// when done.
    /// </summary>
    public class PleaseWaitTransient : Form
    {
        private readonly ProgressBar _bar = new ProgressBar();

        public PleaseWaitTransient()
        {
            Text = "Please wait";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 60);
            var label = new Label { Text = "Please wait...", Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
            _bar.Dock = DockStyle.Bottom;
            _bar.Height = 20;
            Controls.Add(label);
            Controls.Add(_bar);
        }

        public void Start()
        {
            _bar.Style = ProgressBarStyle.Marquee;
        }
    }
}
