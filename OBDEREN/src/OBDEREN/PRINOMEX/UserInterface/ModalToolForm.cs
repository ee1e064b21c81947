using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Shared frame of the single-instance tool dialogs opened from the shell's menus: an OK and a Cancel
    /// button, a modal wait that keeps the UI running, and closing that hides the form so the instance is
    /// reused. Only OK yields OK; Cancel and the close box yield Cancel.
    /// </summary>
    public class ModalToolForm : Form
    {
        private DialogResult _dialogResult = DialogResult.Cancel;
        protected readonly FlowLayoutPanel Body = new FlowLayoutPanel();

        public ModalToolForm(string title)
        {
            Text = title;
            Width = 420;
            Height = 300;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Body.Dock = DockStyle.Fill;
            Body.FlowDirection = FlowDirection.TopDown;
            Body.Padding = new Padding(8);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new System.Windows.Forms.Button { Text = "Cancel" };
            var ok = new System.Windows.Forms.Button { Text = "OK" };
            cancel.Click += delegate { close(DialogResult.Cancel); };
            ok.Click += delegate { close(DialogResult.OK); };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(Body);
            Controls.Add(buttons);
        }

        /// <summary>
        /// Blocks the caller until the form is hidden.
        /// </summary>
        protected DialogResult showAndWait(IWin32Window parent)
        {
            _dialogResult = DialogResult.Cancel;
            Show(parent);
            while (Visible)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            return _dialogResult;
        }

        private void close(DialogResult result)
        {
            _dialogResult = result;
            Visible = false;
        }

        /// <summary>
        /// The close box hides the form; closing for any other reason (the program ending) closes it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                close(DialogResult.Cancel);
            }
        }
    }
}
