using System.Drawing;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    public partial class CltWizardPageEnterValidationCode
    {
        private System.ComponentModel.IContainer components;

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
            txtValidation1 = new TextBox();
            L = new Label();
            txtValidation2 = new TextBox();
            txtValidation3 = new TextBox();
            txtValidation4 = new TextBox();
            btnPasteFromClipboard = new Button();
            btnValidateMySoftware = new Button();
            SuspendLayout();
            // 
            // txtValidation1
            // 
            txtValidation1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtValidation1.Location = new System.Drawing.Point(20, 30);
            txtValidation1.Name = "txtValidation1";
            txtValidation1.Size = new System.Drawing.Size(63, 26);
            txtValidation1.TabIndex = 0;
            txtValidation1.TextChanged += new System.EventHandler(textBox3_TextChanged);
            // 
            // L
            // 
            L.AutoSize = true;
            L.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            L.Location = new System.Drawing.Point(8, 14);
            L.Name = "L";
            L.Size = new System.Drawing.Size(193, 13);
            L.TabIndex = 1;
            L.Text = "Please enter your validation code.";
            // 
            // txtValidation2
            // 
            txtValidation2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtValidation2.Location = new System.Drawing.Point(105, 30);
            txtValidation2.Name = "txtValidation2";
            txtValidation2.Size = new System.Drawing.Size(63, 26);
            txtValidation2.TabIndex = 2;
            txtValidation2.TextChanged += new System.EventHandler(textBox3_TextChanged);
            // 
            // txtValidation3
            // 
            txtValidation3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtValidation3.Location = new System.Drawing.Point(192, 30);
            txtValidation3.Name = "txtValidation3";
            txtValidation3.Size = new System.Drawing.Size(63, 26);
            txtValidation3.TabIndex = 3;
            txtValidation3.TextChanged += new System.EventHandler(textBox3_TextChanged);
            // 
            // txtValidation4
            // 
            txtValidation4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtValidation4.Location = new System.Drawing.Point(275, 30);
            txtValidation4.Name = "txtValidation4";
            txtValidation4.Size = new System.Drawing.Size(63, 26);
            txtValidation4.TabIndex = 4;
            txtValidation4.TextChanged += new System.EventHandler(textBox3_TextChanged);
            // 
            // btnPasteFromClipboard
            // 
            btnPasteFromClipboard.Location = new System.Drawing.Point(344, 11);
            btnPasteFromClipboard.Name = "btnPasteFromClipboard";
            btnPasteFromClipboard.Size = new System.Drawing.Size(75, 45);
            btnPasteFromClipboard.TabIndex = 5;
            btnPasteFromClipboard.Text = "Paste from Clipboard";
            btnPasteFromClipboard.UseVisualStyleBackColor = true;
            // 
            // btnValidateMySoftware
            // 
            btnValidateMySoftware.Enabled = false;
            btnValidateMySoftware.Location = new System.Drawing.Point(164, 84);
            btnValidateMySoftware.Name = "btnValidateMySoftware";
            btnValidateMySoftware.Size = new System.Drawing.Size(102, 51);
            btnValidateMySoftware.TabIndex = 6;
            btnValidateMySoftware.Text = "Validate My Software";
            btnValidateMySoftware.UseVisualStyleBackColor = true;
            // 
            // CltWizardPageEnterValidationCode
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnValidateMySoftware);
            Controls.Add(btnPasteFromClipboard);
            Controls.Add(txtValidation4);
            Controls.Add(txtValidation3);
            Controls.Add(txtValidation2);
            Controls.Add(L);
            Controls.Add(txtValidation1);
            Name = "CltWizardPageEnterValidationCode";
            Size = new System.Drawing.Size(428, 151);
            ResumeLayout(false);
            PerformLayout();

        }

        private TextBox txtValidation1;
        private Label L;
        private TextBox txtValidation2;
        private TextBox txtValidation3;
        private TextBox txtValidation4;
        private Button btnPasteFromClipboard;
        private Button btnValidateMySoftware;
    }
}
