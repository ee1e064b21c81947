/*
 * Shows a wizard page for a crash: the exception message in a gold banner with an error icon, and
 * a scrolling box below it for the crash report's status. The wizard calls Initialize to fill the
 * banner, then DoStep, which builds the report with the page passed in as its ICrashReportStatus
 * and refreshes the status box through StatusChanged. DoStep and a 500 ms timer share the _advance
 * flag. DoStep sets it once the report is built without an Error status, and the timer, which runs
 * from construction, moves the wizard on at its next tick.
 */
using OBDEREN.PRINOMEX.UserInterface.Common;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Linear.Common.Utilities;
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class CltWizardPageUnhandledException : CltWizardPaneBase, ICrashReportStatus
    {
        /// <summary>
        /// Supplied by the constructor and read by Initialize, DoStep and StatusChanged without
        /// null checks.
        /// </summary>
        private CrashReport _crashReport;
        /// <summary>
        /// Set only by DoStep, after a build that does not end in Error; timer1_Tick polls it and
        /// never clears it.
        /// </summary>
        public bool _advance;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelSendButton;
        /// <summary>
        /// Created enabled in InitializeComponent with a 500 ms interval and owned by components,
        /// so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox lblCrashReportStatus;

        /// <summary>
        /// Builds the controls first and stores the report afterwards; the report is first read in
        /// Initialize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CltWizardPageUnhandledException(CrashReport crashReport)
        {
            InitializeComponent();
            _crashReport = crashReport;
        }

        public override string Title
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586376);
            }
        }
        /// <summary>
        /// Runs base initialization first, then puts the report's ExceptionMessage into the banner
        /// through a looked-up format string, replacing the designer text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Initialize(IWizardPane referer)
        {
            base.Initialize(referer);
            textBox1.Text = string.Format(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586486), _crashReport.ExceptionMessage);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void DoStep()
        {
            try
            {
                // Passes the page itself as the report's ICrashReportStatus.
                _crashReport.Build(this);
                // Any status other than Error lets the timer advance the wizard, not only a
                // finished one.
                if (_crashReport.Status != CrashReport.eStatus.Error)
                {
                    _advance = true;
                }
            }
            catch (System.Exception e)
            {
                // A throwing build is handed back to the report and traced; _advance stays false,
                // so the page does not move on.
                _crashReport.ReportingException(e);
                Trace.WriteLine(e.ToString());
            }
            // Runs whether or not Build threw, so the status box is refreshed in both cases.
            StatusChanged();
        }
        /// <summary>
        /// Copies StatusText into the status box and turns the box white on red when the status is
        /// Error; other statuses leave the colours as they are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void StatusChanged()
        {
            try
            {
                lblCrashReportStatus.Text = _crashReport.StatusText;
                if (_crashReport.Status == CrashReport.eStatus.Error)
                {
                    lblCrashReportStatus.BackColor = System.Drawing.Color.Red;
                    lblCrashReportStatus.ForeColor = System.Drawing.Color.White;
                }
            }
            catch (System.Exception ex)
            {
                // If reading the report throws, the exception text itself is shown in red in place
                // of the status.
                Trace.WriteLine(ex.ToString());
                lblCrashReportStatus.Text = ex.ToString();
                lblCrashReportStatus.BackColor = System.Drawing.Color.Red;
                lblCrashReportStatus.ForeColor = System.Drawing.Color.White;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mCreateReportFolder()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSendRequest_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Once _advance is set, the timer is stopped before Next is called, so later ticks cannot
        /// advance the wizard a second time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (_advance)
            {
                timer1.Enabled = false;
                mAdvancer.Next(this);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also releases the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. panel1 is docked Top at 100 pixels, with the icon docked left and the
        /// banner filling the rest. panel2 fills what remains, with the status box above a hidden
        /// 61-pixel panel docked Bottom. Docked controls are laid out from the last one added back
        /// to the first, so panel1 and panelSendButton claim their edges before their siblings fill
        /// the remaining space. The banner is disabled, so it cannot be edited.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            textBox1 = new TextBox();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            panel2 = new Panel();
            lblCrashReportStatus = new TextBox();
            panelSendButton = new Panel();
            timer1 = new System.Windows.Forms.Timer(components);
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            panel2.SuspendLayout();
            this.SuspendLayout();
            textBox1.BackColor = System.Drawing.Color.Gold;
            textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox1.Enabled = false;
            textBox1.Font = new System.Drawing.Font(lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(53124), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox1.ForeColor = System.Drawing.Color.Black;
            textBox1.Location = new System.Drawing.Point(65, 0);
            textBox1.Multiline = true;
            textBox1.Name = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(228502);
            textBox1.Size = new System.Drawing.Size(420, 96);
            textBox1.TabIndex = 3;
            textBox1.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586526);
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(this.textBox1);
            panel1.Controls.Add(this.pictureBox1);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(15212);
            panel1.Size = new System.Drawing.Size(489, 100);
            panel1.TabIndex = 5;
            pictureBox1.BackColor = System.Drawing.Color.Gold;
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            pictureBox1.Image = ((System.Drawing.Image)(global::OBDEREN.PRINOMEX.UserInterface.Properties.Resources.dialog_error));
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Name = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(374480);
            pictureBox1.Size = new System.Drawing.Size(65, 96);
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            panel2.Controls.Add(this.lblCrashReportStatus);
            panel2.Controls.Add(this.panelSendButton);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 100);
            panel2.Name = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(357708);
            panel2.Size = new System.Drawing.Size(489, 106);
            panel2.TabIndex = 9;
            lblCrashReportStatus.BackColor = System.Drawing.SystemColors.Control;
            lblCrashReportStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCrashReportStatus.Location = new System.Drawing.Point(0, 0);
            lblCrashReportStatus.Multiline = true;
            lblCrashReportStatus.Name = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586558);
            lblCrashReportStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            lblCrashReportStatus.Size = new System.Drawing.Size(489, 45);
            lblCrashReportStatus.TabIndex = 14;
            panelSendButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelSendButton.Location = new System.Drawing.Point(0, 45);
            panelSendButton.Name = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586602);
            panelSendButton.Size = new System.Drawing.Size(489, 61);
            panelSendButton.TabIndex = 13;
            panelSendButton.Visible = false;
            timer1.Enabled = true;
            timer1.Interval = 500;
            timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(586636);
            this.Size = new System.Drawing.Size(489, 206);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
