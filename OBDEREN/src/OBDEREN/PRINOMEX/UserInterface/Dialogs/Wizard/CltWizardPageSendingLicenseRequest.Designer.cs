using System.ComponentModel;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPageSendingLicenseRequest
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            txtStatus = new TextBox();
            btnBrowseForLicenseFile = new Button();
            lblBrowseInstructions = new Label();
            btnTryToSendManually = new Button();
            btnRelaunchAsAdmin = new Button();
            SuspendLayout();
            // 
            // txtStatus
            // 
            txtStatus.Dock = DockStyle.Top;
            txtStatus.Location = new System.Drawing.Point(0, 0);
            txtStatus.Margin = new Padding(4);
            txtStatus.Multiline = true;
            txtStatus.Name = "txtStatus";
            txtStatus.Size = new System.Drawing.Size(603, 134);
            txtStatus.TabIndex = 2;
            txtStatus.Tag = "";
            // 
            // btnBrowseForLicenseFile
            // 
            btnBrowseForLicenseFile.Location = new System.Drawing.Point(55, 213);
            btnBrowseForLicenseFile.Margin = new Padding(4);
            btnBrowseForLicenseFile.Name = "btnBrowseForLicenseFile";
            btnBrowseForLicenseFile.Size = new System.Drawing.Size(203, 65);
            btnBrowseForLicenseFile.TabIndex = 8;
            btnBrowseForLicenseFile.Text = "Browse";
            btnBrowseForLicenseFile.UseVisualStyleBackColor = true;
            btnBrowseForLicenseFile.Click += new System.EventHandler(btnBrowseForLicenseFile_Click);
            // 
            // lblBrowseInstructions
            // 
            lblBrowseInstructions.Location = new System.Drawing.Point(29, 166);
            lblBrowseInstructions.Margin = new Padding(4, 0, 4, 0);
            lblBrowseInstructions.Name = "lblBrowseInstructions";
            lblBrowseInstructions.Size = new System.Drawing.Size(399, 43);
            lblBrowseInstructions.TabIndex = 7;
            lblBrowseInstructions.Text = "Once you have received your license zipped archive from OBDEREN, click the 'Browse' button.";
            // 
            // btnTryToSendManually
            // 
            btnTryToSendManually.Location = new System.Drawing.Point(55, 213);
            btnTryToSendManually.Margin = new Padding(4);
            btnTryToSendManually.Name = "btnTryToSendManually";
            btnTryToSendManually.Size = new System.Drawing.Size(203, 65);
            btnTryToSendManually.TabIndex = 9;
            btnTryToSendManually.Text = "Try to Send Manually";
            btnTryToSendManually.UseVisualStyleBackColor = true;
            btnTryToSendManually.Visible = false;
            btnTryToSendManually.Click += new System.EventHandler(btnTryToSendManually_Click);
            // 
            // btnRelaunchAsAdmin
            // 
            btnRelaunchAsAdmin.Location = new System.Drawing.Point(359, 213);
            btnRelaunchAsAdmin.Margin = new Padding(4);
            btnRelaunchAsAdmin.Name = "btnRelaunchAsAdmin";
            btnRelaunchAsAdmin.Size = new System.Drawing.Size(203, 65);
            btnRelaunchAsAdmin.TabIndex = 10;
            btnRelaunchAsAdmin.Text = "Re-launch LMC Wizard as Administrator";
            btnRelaunchAsAdmin.UseVisualStyleBackColor = true;
            btnRelaunchAsAdmin.Visible = false;
            btnRelaunchAsAdmin.Click += new System.EventHandler(btnRelaunchAsAdmin_Click);
            // 
            // CltWizardPageSendingLicenseRequest
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnRelaunchAsAdmin);
            Controls.Add(btnTryToSendManually);
            Controls.Add(btnBrowseForLicenseFile);
            Controls.Add(lblBrowseInstructions);
            Controls.Add(txtStatus);
            Margin = new Padding(4, 2, 4, 2);
            Name = "CltWizardPageSendingLicenseRequest";
            Size = new System.Drawing.Size(603, 300);
            ResumeLayout(false);
            PerformLayout();
        }

        private TextBox txtStatus;
        private Button btnBrowseForLicenseFile;
        private Label lblBrowseInstructions;
        private Button btnTryToSendManually;
        private Button btnRelaunchAsAdmin;
    }
}
