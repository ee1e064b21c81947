using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Small modeless "please wait" window shown while a job runs on the UI thread. Start sets the
    /// bar running; the caller updates the window itself between steps.
    /// </summary>
    public class PleaseWaitTransient : Form
    {
        private readonly ProgressBar _bar;

        public PleaseWaitTransient()
        {
            Text = "Please wait";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 70);

            Label label = new Label();
            label.Text = "Please wait...";
            label.Dock = DockStyle.Top;
            label.Height = 40;
            label.TextAlign = ContentAlignment.MiddleCenter;

            _bar = new ProgressBar();
            _bar.Dock = DockStyle.Bottom;
            _bar.Height = 20;

            Controls.Add(label);
            Controls.Add(_bar);
        }

        public void Start()
        {
            _bar.Style = ProgressBarStyle.Marquee;
            _bar.MarqueeAnimationSpeed = 30;
        }
    }
}
