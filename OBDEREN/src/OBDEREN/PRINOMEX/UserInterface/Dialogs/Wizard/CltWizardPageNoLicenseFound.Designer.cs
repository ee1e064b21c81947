using System.ComponentModel;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPageNoLicenseFound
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
            btnRequestLicense = new Button();
            textBox1 = new TextBox();
            label1 = new Label();
            label2 = new Label();
            button1 = new Button();
            openFileDialog1 = new OpenFileDialog();
            SuspendLayout();
            // 
            // btnRequestLicense
            // 
            btnRequestLicense.Location = new System.Drawing.Point(49, 81);
            btnRequestLicense.Name = "btnRequestLicense";
            btnRequestLicense.Size = new System.Drawing.Size(152, 53);
            btnRequestLicense.TabIndex = 1;
            btnRequestLicense.Text = "Request License";
            btnRequestLicense.UseVisualStyleBackColor = true;
            btnRequestLicense.Click += new System.EventHandler(btnRequestLicense_Click);
            // 
            // textBox1
            // 
            textBox1.BackColor = System.Drawing.SystemColors.ControlText;
            textBox1.Dock = DockStyle.Top;
            textBox1.Enabled = false;
            textBox1.ForeColor = System.Drawing.SystemColors.Window;
            textBox1.Location = new System.Drawing.Point(0, 0);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(511, 51);
            textBox1.TabIndex = 2;
            textBox1.Text = "No license key was detected for this computer.";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(23, 65);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(362, 13);
            label1.TabIndex = 4;
            label1.Text = "Click 'Request License' to send an email to OBDEREN requesting a license key.";
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(23, 150);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(299, 35);
            label2.TabIndex = 5;
            label2.Text = "Once you have received your license zipped archive from OBDEREN, click the 'Browse' button.";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(49, 188);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(152, 53);
            button1.TabIndex = 6;
            button1.Text = "Browse";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // CltWizardPageNoLicenseFound
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(button1);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(btnRequestLicense);
            Controls.Add(label2);
            Name = "CltWizardPageNoLicenseFound";
            Size = new System.Drawing.Size(511, 251);
            ResumeLayout(false);
            PerformLayout();

        }

        private Button button1;
        private Label label1;
        private TextBox textBox1;
        private Button btnRequestLicense;
        private Label label2;
        private OpenFileDialog openFileDialog1;
    }
}
