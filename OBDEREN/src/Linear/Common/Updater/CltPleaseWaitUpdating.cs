using System;
using System.Drawing;
using System.Windows.Forms;

namespace Linear.Common.Updater
{
    /// <summary>
    /// Progress window shown while an update downloads. Cancel closes it with DialogResult.Cancel.
    /// </summary>
    public class CltPleaseWaitUpdating : Form
    {
        private readonly Label _message;
        private readonly Label _bytes;
        private readonly ProgressBar _progress;
        private readonly Button _cancel;

        public CltPleaseWaitUpdating()
        {
            Text = CommonResources.GuiName + " Update";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = true;
            ClientSize = new Size(316, 142);

            _message = new Label { Text = "Please wait while the update downloads...", AutoSize = false, Bounds = new Rectangle(12, 12, 292, 20) };
            _progress = new ProgressBar { Bounds = new Rectangle(12, 40, 292, 22), Minimum = 0, Maximum = 100 };
            _bytes = new Label { AutoSize = false, Bounds = new Rectangle(12, 68, 292, 20) };
            _cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(229, 104, 75, 26) };
            _cancel.Click += delegate { DialogResult = DialogResult.Cancel; Close(); };

            Controls.AddRange(new Control[] { _message, _progress, _bytes, _cancel });
            CancelButton = _cancel;
        }

        /// <summary>
        /// Percent done, 0 to 100.
        /// </summary>
        public int Progress
        {
            get { return _progress.Value; }
            set { _progress.Value = Math.Max(_progress.Minimum, Math.Min(_progress.Maximum, value)); }
        }

        public void SetByteValues(long bytesTransferred, long bytesTotal)
        {
            _bytes.Text = string.Format("{0:N0} of {1:N0} KB", bytesTransferred / 1024, bytesTotal / 1024);
        }
    }
}
