using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PRINOMEX.Engine
{
    /// <summary>
    /// Lets the user pick one segment of a telemetry log that holds several. FileSegNum is the
    /// chosen segment's number once DoDialog has returned OK.
    /// </summary>
    public class selectfilesegment : Form
    {
        private ListBox lstSegments;
        private Button btnOK;
        private Button btnCancel;
        private List<TelemetryPlaybackController.FileSegmentInfo> _segments;
        private int _fileSegNum = -1;

        public selectfilesegment()
        {
            InitializeComponent();
        }

        public int FileSegNum
        {
            get { return _fileSegNum; }
        }

        public DialogResult DoDialog(List<TelemetryPlaybackController.FileSegmentInfo> segments, IWin32Window owner)
        {
            _segments = segments;
            lstSegments.Items.Clear();
            foreach (var seg in segments)
            {
                lstSegments.Items.Add(string.Format("Segment {0}: {1} to {2} ({3:F1} s)",
                    seg.SegmentNum, seg.MinTime, seg.MaxTime, seg.RangeInSeconds));
            }
            if (lstSegments.Items.Count > 0)
            {
                lstSegments.SelectedIndex = 0;
            }
            return owner == null ? ShowDialog() : ShowDialog(owner);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstSegments.SelectedIndex >= 0)
            {
                _fileSegNum = _segments[lstSegments.SelectedIndex].SegmentNum;
                DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            lstSegments = new ListBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lstSegments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstSegments.Location = new System.Drawing.Point(12, 12);
            lstSegments.Size = new System.Drawing.Size(360, 160);
            lstSegments.DoubleClick += btnOK_Click;
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(216, 182);
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(297, 182);
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Text = "Cancel";
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(384, 217);
            Controls.Add(lstSegments);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select File Segment";
            ResumeLayout(false);
        }
    }
}
