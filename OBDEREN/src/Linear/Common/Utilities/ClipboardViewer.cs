using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace Linear.Common.Utilities
{
    public class ClipboardViewer : Form
    {
        /// <summary>
        /// Created on first use of the class; the constructor creates the window handle, so the
        /// window joins the clipboard chain before any subscriber attaches.
        /// </summary>
        private static readonly ClipboardViewer _viewer = new ClipboardViewer();
        private IntPtr nextClipboardViewer;
        private System.ComponentModel.IContainer components;

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32.dll")]
        protected static extern int SetClipboardViewer(int hWndNewViewer);

        public ClipboardViewer()
        {
            InitializeComponent();
            // Keep the returned handle: every clipboard message must be passed on to it or later
            // viewers in the chain stop being notified.
            nextClipboardViewer = (IntPtr)SetClipboardViewer((int)this.Handle);
        }

        public static ClipboardViewer Instance
        {
            get
            {
                return _viewer;
            }
        }

        public event EventHandler ClipboardDataqChanged;

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {

                // 776 is WM_DRAWCLIPBOARD. Raise the event, then forward the message down the
                // chain and return without calling the base handler.
                case 776:
                {
                EventHandler eventHandler = this.ClipboardDataqChanged;
                if(eventHandler != null)
                {
                    eventHandler(this, new EventArgs());
                }
                ClipboardViewer.SendMessage(this.nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                return;
                }

                // 781 is WM_CHANGECBCHAIN. If the window leaving is our next one, adopt its
                // successor; otherwise pass the notice along.
                case 781:
                    if (m.WParam == this.nextClipboardViewer)
                    {
                        this.nextClipboardViewer = m.LParam;
                    }
                    else
                    {
                        SendMessage(this.nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    }
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Leave the chain only when the designer container exists, giving our successor
                // back to the window before us.
                ChangeClipboardChain(Handle, nextClipboardViewer);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(292, 266);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "ClipboardViewer";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "ClipboardViewer";
            ResumeLayout(false);

        }
    }

}
