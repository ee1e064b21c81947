using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public class CltWizardPageCrashReportDone : CltWizardPaneBase, ICrashReportStatus
    {
        private CrashReport _crashReport;

        public CltWizardPageCrashReportDone(CrashReport crashReport)
        {
            InitializeComponent();

            _crashReport = crashReport;
        }

        #region ICrashReportStatus Members

        public override string Title { get { return "Nearly there..."; } }

        public void StatusChanged()
        {
            if (_crashReport.Result.Success)
            {
                textBox1.Text = "Thank-you for taking the time to make this report.\r\n" +
                                "We really do appreciate this help.\r\n\r\n";
                textBox1.Text += _crashReport.CanContactUser ? "We will let you know when we have addressed this problem.\r\n\r\n"
                                                             : "Unfortunately we can't contact you back before this is fixed.\r\n";
                textBox1.Text += String.Format("Problems should be much rarer once you we get your feedback.\r\nWe really do appreciate this support.\r\n\r\nThe {0} development team.\r\n", Linear.Common.CommonResources.GuiName);
            }
            else
            {
                textBox1.Text = _crashReport.Result.Message.Replace("can not", "cannot");
                textBox1.BackColor = Color.FromArgb(255, 192, 192);

                btnSendReportManually.Visible = true;
                _crashReport.CopyFullReportToMessageBody();

                button1.Visible = false;
            }
        }
        #endregion
        #region IWizardPane Members

        public override void Initialize(IWizardPane referer)
        {
            base.Initialize(referer);
            StatusChanged();
        }

        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            AppRestarter.CloseAndRestart();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
		
        }

        private void btnSendReportManually_Click(object sender, EventArgs e)
        {
            new MessageBoxCreator().DisplayPasteableCrashReportMessage("You can copy the text below and email it to support@company.example  Thank you, we thank you", _crashReport.Result.MailMessage);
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
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSendReportManually = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(349, 145);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(153, 55);
            this.button1.TabIndex = 1;
            this.button1.Text = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(530, 101);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Info;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(530, 31);
            this.label1.TabIndex = 3;
            this.label1.Text = "";
            // 
            // btnSendReportManually
            // 
            this.btnSendReportManually.Location = new System.Drawing.Point(165, 145);
            this.btnSendReportManually.Name = "btnSendReportManually";
            this.btnSendReportManually.Size = new System.Drawing.Size(153, 55);
            this.btnSendReportManually.TabIndex = 4;
            this.btnSendReportManually.Text = "";
            this.btnSendReportManually.UseVisualStyleBackColor = true;
            this.btnSendReportManually.Visible = false;
            this.btnSendReportManually.Click += new System.EventHandler(this.btnSendReportManually_Click);
            // 
            // CltWizardPageCrashReportDone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSendReportManually);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Name = "CltWizardPageCrashReportDone";
            this.Size = new System.Drawing.Size(530, 220);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSendReportManually;
    }
}
