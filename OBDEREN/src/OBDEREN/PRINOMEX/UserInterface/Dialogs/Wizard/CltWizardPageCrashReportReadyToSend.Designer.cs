using System;
using System.ComponentModel;
using System.Windows.Forms;

using PRINOMEX;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class CltWizardPageCrashReportReadyToSend : CltWizardPaneBase, ICrashReportStatus
    {
        private CrashReport _crashReport;

        public CltWizardPageCrashReportReadyToSend(CrashReport crashReport)
        {
            InitializeComponent();

            _crashReport = crashReport;

            btnSendRequest.Focus();

        }

        public override bool ShowExitButton { get { return false; } }

        public override string Title { get { return "Crash Report"; } }

        public override void DoStep()
        {
            String savedEmail = _crashReport.LicenseInfo.Email;

            if (savedEmail.Length > 0)
            {
                txtEmail.Text = savedEmail;
            }
            else
            {
                txtEmail.Text = "Please add your email address";
            }
            base.DoStep();
        }


        #region ICrashReportStatus Members

        public void StatusChanged()
        {
        }


        #endregion

        private void btnSendRequest_Click(object sender, EventArgs e)
        {
            if (AppPreferences.Instance.BlockNetworking)
            {
                MessageBox.Show("Unable to send crash report to support because networking is blocked.", "Send Crash Report");
                return;
            }

            //if neither option is selected then prompt for a selection
            if (!(optCanContact.Checked || optCannotContact.Checked))
            {
                MessageBox.Show("Please indicate whether we can contact you.", "Send Crash Report");
                return;
            }

            if (!EmailIsOk()) return;


            _crashReport.UserComment = txtUserComments.Text;
            _crashReport.CanContactUser = optCanContact.Checked;
            _crashReport.ContactEmail = txtEmail.Text.Trim();

            Application.UseWaitCursor = true;
            try
            {
                btnSendRequest.Enabled = false;

                _crashReport.Send(this);
            }
            finally
            {
                Application.UseWaitCursor = false;
            }

            mAdvancer.Next(this);
        }

        private void linkViewCrashReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _crashReport.View();
        }

        private void btnDoNotSend_Click(object sender, EventArgs e)
        {

            if (!AppPreferences.Instance.BlockNetworking)
            {
                if (DialogResult.Cancel == MessageBox.Show("If you do not send this crash report, there is a risk that you may see this error again", "Send Crash Report?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    return;
                }
            }

            grpCrashReportDetail.Enabled = false;
            mAdvancer.ShowExitButton(true);

            btnSendRequest.Visible = false;
            btnDoNotSend.Visible = false;
        }

        private void optCanContact_CheckedChanged(object sender, EventArgs e)
        {
            txtEmail.Enabled = true;
        }

        private void optCannotContact_CheckedChanged(object sender, EventArgs e)
        {
            txtEmail.Enabled = false;
        }

        private void txtEmail_Click(object sender, EventArgs e)
        {
            if (txtEmail.Enabled && !(optCanContact.Checked || optCannotContact.Checked))
            {
                //still possible that neither of the buttons are checked - and you have canContact set by default
                optCanContact.Checked = true;
            }
        }


        bool EmailIsOk()
        {
            if (optCanContact.Checked)
            {
                string address = txtEmail.Text.Trim();
                int atPos = address.IndexOf("@");

                if ((atPos > 0) && (!address.Contains(" ")) && (address.IndexOf(".", atPos) > atPos))
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Please enter a valid email address \r\n\r\nExample: myname@xyz.com", "Send Crash Report");
                    return false;
                }
            }
            else
            {
                return true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CltWizardPageCrashReportReadyToSend));
            this.txtCrashReportReady = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSendRequest = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDoNotSend = new System.Windows.Forms.Button();
            this.grpCrashReportDetail = new System.Windows.Forms.GroupBox();
            this.optCannotContact = new System.Windows.Forms.RadioButton();
            this.optCanContact = new System.Windows.Forms.RadioButton();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtUserComments = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkViewCrashReport = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.grpCrashReportDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCrashReportReady
            // 
            this.txtCrashReportReady.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.txtCrashReportReady.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCrashReportReady.Location = new System.Drawing.Point(4, 2);
            this.txtCrashReportReady.Multiline = true;
            this.txtCrashReportReady.Name = "txtCrashReportReady";
            this.txtCrashReportReady.Size = new System.Drawing.Size(550, 63);
            this.txtCrashReportReady.TabIndex = 3;
            this.txtCrashReportReady.Tag = "";
            this.txtCrashReportReady.Text = resources.GetString("txtCrashReportReady.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(4, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 6;
            // 
            // btnSendRequest
            // 
            this.btnSendRequest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendRequest.Location = new System.Drawing.Point(70, 10);
            this.btnSendRequest.Name = "btnSendRequest";
            this.btnSendRequest.Size = new System.Drawing.Size(172, 47);
            this.btnSendRequest.TabIndex = 13;
            this.btnSendRequest.Text = "";
            this.btnSendRequest.UseVisualStyleBackColor = true;
            this.btnSendRequest.Click += new System.EventHandler(this.btnSendRequest_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDoNotSend);
            this.panel1.Controls.Add(this.btnSendRequest);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 230);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(550, 75);
            this.panel1.TabIndex = 15;
            // 
            // btnDoNotSend
            // 
            this.btnDoNotSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoNotSend.Location = new System.Drawing.Point(290, 10);
            this.btnDoNotSend.Name = "btnDoNotSend";
            this.btnDoNotSend.Size = new System.Drawing.Size(172, 47);
            this.btnDoNotSend.TabIndex = 14;
            this.btnDoNotSend.Text = "";
            this.btnDoNotSend.UseVisualStyleBackColor = true;
            this.btnDoNotSend.Click += new System.EventHandler(this.btnDoNotSend_Click);
            // 
            // grpCrashReportDetail
            // 
            this.grpCrashReportDetail.Controls.Add(this.optCannotContact);
            this.grpCrashReportDetail.Controls.Add(this.optCanContact);
            this.grpCrashReportDetail.Controls.Add(this.txtEmail);
            this.grpCrashReportDetail.Controls.Add(this.txtUserComments);
            this.grpCrashReportDetail.Controls.Add(this.label1);
            this.grpCrashReportDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCrashReportDetail.Location = new System.Drawing.Point(4, 78);
            this.grpCrashReportDetail.Name = "grpCrashReportDetail";
            this.grpCrashReportDetail.Padding = new System.Windows.Forms.Padding(6, 1, 6, 3);
            this.grpCrashReportDetail.Size = new System.Drawing.Size(550, 136);
            this.grpCrashReportDetail.TabIndex = 18;
            this.grpCrashReportDetail.TabStop = false;
            this.grpCrashReportDetail.Text = "";
            // 
            // optCannotContact
            // 
            this.optCannotContact.AutoSize = true;
            this.optCannotContact.Location = new System.Drawing.Point(23, 39);
            this.optCannotContact.Name = "optCannotContact";
            this.optCannotContact.Size = new System.Drawing.Size(189, 17);
            this.optCannotContact.TabIndex = 20;
            this.optCannotContact.TabStop = true;
            this.optCannotContact.Text = "";
            this.optCannotContact.UseVisualStyleBackColor = true;
            this.optCannotContact.CheckedChanged += new System.EventHandler(this.optCannotContact_CheckedChanged);
            // 
            // optCanContact
            // 
            this.optCanContact.AutoSize = true;
            this.optCanContact.Location = new System.Drawing.Point(23, 20);
            this.optCanContact.Name = "optCanContact";
            this.optCanContact.Size = new System.Drawing.Size(249, 17);
            this.optCanContact.TabIndex = 19;
            this.optCanContact.TabStop = true;
            this.optCanContact.Text = "";
            this.optCanContact.UseVisualStyleBackColor = true;
            this.optCanContact.CheckedChanged += new System.EventHandler(this.optCanContact_CheckedChanged);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(277, 20);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(264, 20);
            this.txtEmail.TabIndex = 18;
            this.txtEmail.Click += new System.EventHandler(this.txtEmail_Click);
            // 
            // txtUserComments
            // 
            this.txtUserComments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtUserComments.Location = new System.Drawing.Point(6, 82);
            this.txtUserComments.Multiline = true;
            this.txtUserComments.Name = "txtUserComments";
            this.txtUserComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtUserComments.Size = new System.Drawing.Size(538, 51);
            this.txtUserComments.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 65);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.label1.Size = new System.Drawing.Size(503, 14);
            this.label1.TabIndex = 15;
            this.label1.Text = "";
            // 
            // linkViewCrashReport
            // 
            this.linkViewCrashReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.linkViewCrashReport.Location = new System.Drawing.Point(4, 214);
            this.linkViewCrashReport.Name = "linkViewCrashReport";
            this.linkViewCrashReport.Size = new System.Drawing.Size(550, 16);
            this.linkViewCrashReport.TabIndex = 19;
            this.linkViewCrashReport.TabStop = true;
            this.linkViewCrashReport.Text = "";
            this.linkViewCrashReport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkViewCrashReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkViewCrashReport_LinkClicked);
            // 
            // CltWizardPageCrashReportReadyToSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linkViewCrashReport);
            this.Controls.Add(this.grpCrashReportDetail);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCrashReportReady);
            this.Name = "CltWizardPageCrashReportReadyToSend";
            this.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Size = new System.Drawing.Size(558, 307);
            this.panel1.ResumeLayout(false);
            this.grpCrashReportDetail.ResumeLayout(false);
            this.grpCrashReportDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtCrashReportReady;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSendRequest;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpCrashReportDetail;
        private System.Windows.Forms.TextBox txtUserComments;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkViewCrashReport;
        private System.Windows.Forms.Button btnDoNotSend;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.RadioButton optCannotContact;
        private System.Windows.Forms.RadioButton optCanContact;
    }
}
