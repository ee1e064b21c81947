using System;
using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Small modeless window telling the user to wait while a long job runs on the UI thread;
    /// Progress (0 to 1) moves its bar.
    /// </summary>
    public class PleaseWaitWhile : Form
    {
        private readonly Label _label;
        private readonly ProgressBar _bar;

        public PleaseWaitWhile(string message)
        {
            Text = "Please wait";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 80);

            _label = new Label();
            _label.Text = message;
            _label.Dock = DockStyle.Top;
            _label.Height = 40;
            _label.TextAlign = ContentAlignment.MiddleCenter;

            _bar = new ProgressBar();
            _bar.Dock = DockStyle.Bottom;
            _bar.Height = 24;
            _bar.Minimum = 0;
            _bar.Maximum = 1000;

            Controls.Add(_label);
            Controls.Add(_bar);
        }

        /// <summary>
        /// Fraction done, 0 to 1; values outside are held at the ends.
        /// </summary>
        public float Progress
        {
            get { return _bar.Value / 1000f; }
            set
            {
                _bar.Value = (int)(Math.Max(0f, Math.Min(1f, value)) * 1000);
                _bar.Update();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Shows the window over owner; with indeterminate set the bar runs as a marquee since no
        /// progress will be reported.
        /// </summary>
        public void ShowProgress(IWin32Window owner, bool indeterminate)
        {
            _bar.Style = indeterminate ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
            if (owner is Form)
            {
                StartPosition = FormStartPosition.CenterParent;
                Show(owner);
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
                Show();
            }
            Update();
            Application.DoEvents();
        }
    }
}
