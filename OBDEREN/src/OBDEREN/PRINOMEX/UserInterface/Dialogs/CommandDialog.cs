using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Drops a command's own dialog control down at a screen point, with OK and Cancel beside its bottom right.
    /// OK (or the control reporting it is done) runs the command; OK is enabled while the command is Ready. The
    /// control is taken back out on close, so commands can share one control between dialogs.
    /// </summary>
    public class CommandDialog : Form, ICommandDialog
    {
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
        private readonly System.Windows.Forms.Button _ok = new System.Windows.Forms.Button();
        private readonly System.Windows.Forms.Button _cancel = new System.Windows.Forms.Button();
        private IDialogCommand _command;
        private Control _content;

        public CommandDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Size = new Size(320, 200);
            _buttons.Controls.Add(_cancel);
            _buttons.Controls.Add(_ok);
            Controls.Add(_buttons);
            _ok.Click += delegate { finish(); };
            _cancel.Click += delegate { Close(); };
            AcceptButton = _ok;
            CancelButton = _cancel;
        }

        public void StartDialog(IDialogCommand command, Point location)
        {
            _command = command;
            Text = command.Text;
            _ok.Text = command.OkText;
            _cancel.Text = command.CancelText;
            _content = command.Control as Control;
            command.Control.OnChange += controlChanged;
            command.Control.OnDone += finish;
            if (_content != null)
            {
                _content.Dock = DockStyle.Fill;
                Controls.Add(_content);
                _content.BringToFront();
            }
            ClientSize = new Size(command.ControlSize.Width, command.ControlSize.Height + _buttons.Height);
            Location = location;
            command.Start();
            command.Control.InitDisplay();
            _ok.Enabled = command.Ready;
            Show();
        }

        private void controlChanged()
        {
            _ok.Enabled = _command.Ready;
        }

        private void finish()
        {
            if (!_command.Ready)
            {
                return;
            }
            Close();
            _command.Execute();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_command != null)
            {
                _command.Control.OnChange -= controlChanged;
                _command.Control.OnDone -= finish;
            }
            if (_content != null)
            {
                Controls.Remove(_content);
            }
            base.OnFormClosed(e);
        }
    }
}
