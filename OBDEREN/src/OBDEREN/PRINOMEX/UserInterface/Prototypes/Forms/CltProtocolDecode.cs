using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Linear.Common.Utilities;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms
{
    /// <summary>
    /// R&amp;D window (started with a one-word argument) that lists the transmitted and received
    /// frames the protocol analyzer decoded, each with its fields in display order.
    /// </summary>
    public class CltProtocolDecode : Form
    {
        /// <summary>
        /// Orders fields by their DisplayFieldNum; fields without one come last.
        /// </summary>
        public class FieldSorter : IComparer<ProtocolDecodeFieldBase>
        {
            public static readonly FieldSorter Instance = new FieldSorter();

            public int Compare(ProtocolDecodeFieldBase x, ProtocolDecodeFieldBase y)
            {
                return x.DisplayFieldNum.CompareTo(y.DisplayFieldNum);
            }
        }

        private TreeView treeFrames;

        public CltProtocolDecode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The value with the given significant figures and unit, as everywhere else in the
        /// program.
        /// </summary>
        public static string FormatNum(double value, int sigFigs, string unit)
        {
            return NumUtil.FormatNum(value, sigFigs, unit);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ProtocolAnalyzer.Instance.NewDataAnalyzed += analyzer_NewDataAnalyzed;
            showFrames();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ProtocolAnalyzer.Instance.NewDataAnalyzed -= analyzer_NewDataAnalyzed;
            base.OnFormClosed(e);
        }

        private void analyzer_NewDataAnalyzed(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(showFrames));
            }
            else
            {
                showFrames();
            }
        }

        private void showFrames()
        {
            treeFrames.BeginUpdate();
            treeFrames.Nodes.Clear();
            addFrames("Tx", ProtocolAnalyzer.Instance.TxFrames);
            addFrames("Rx", ProtocolAnalyzer.Instance.RxFrames);
            treeFrames.EndUpdate();
        }

        private void addFrames(string title, List<Frame> frames)
        {
            TreeNode root = treeFrames.Nodes.Add(title);
            if (frames == null)
            {
                return;
            }
            foreach (Frame frame in frames)
            {
                TreeNode frameNode = root.Nodes.Add(frame.SummaryW3);
                foreach (ProtocolDecodeFieldBase field in frame.DisplayFields)
                {
                    frameNode.Nodes.Add(string.Format("{0}: {1}", field.Name, field.StringValue));
                }
            }
        }

        private void InitializeComponent()
        {
            this.treeFrames = new TreeView();
            this.SuspendLayout();
            // 
            // treeFrames
            // 
            this.treeFrames.Dock = DockStyle.Fill;
            this.treeFrames.Name = "treeFrames";
            // 
            // CltProtocolDecode
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.treeFrames);
            this.Name = "CltProtocolDecode";
            this.Text = "Protocol Decode";
            this.ResumeLayout(false);
        }
    }
}
