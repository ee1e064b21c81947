using System;
using System.Text;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
    partial class CltWizardPageEnterLicenseInfo
    {
        public class Info
        {
            private string _firstName;
            private string _lastName;
            private string _company;
            private string _email;

            public Info(string firstName, string lastName, string company, string email)
            {
                _firstName = firstName;
                _lastName = lastName;
                _company = company;
                _email = email;
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CltWizardPageEnterLicenseInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEmailConfirm = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSendRequest = new System.Windows.Forms.Button();
            this.chkValidUser = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.radioButtonPublic = new System.Windows.Forms.RadioButton();
            this.radioButtonNDA = new System.Windows.Forms.RadioButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(276, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please complete the following information and then click Request License.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "First Name";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(26, 49);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(207, 20);
            this.txtFirstName.TabIndex = 2;
            this.txtFirstName.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(255, 49);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(207, 20);
            this.txtLastName.TabIndex = 4;
            this.txtLastName.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(252, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Last Name";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(26, 91);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(207, 20);
            this.txtCompany.TabIndex = 6;
            this.txtCompany.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Company";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(26, 135);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(207, 20);
            this.txtEmail.TabIndex = 8;
            this.txtEmail.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Email";
            // 
            // txtEmailConfirm
            // 
            this.txtEmailConfirm.Location = new System.Drawing.Point(255, 135);
            this.txtEmailConfirm.Name = "txtEmailConfirm";
            this.txtEmailConfirm.Size = new System.Drawing.Size(207, 20);
            this.txtEmailConfirm.TabIndex = 10;
            this.txtEmailConfirm.TextChanged += new System.EventHandler(this.txtFirstName_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(252, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Confirm Email";
            // 
            // btnSendRequest
            // 
            this.btnSendRequest.Enabled = false;
            this.btnSendRequest.Location = new System.Drawing.Point(164, 290);
            this.btnSendRequest.Name = "btnSendRequest";
            this.btnSendRequest.Size = new System.Drawing.Size(147, 57);
            this.btnSendRequest.TabIndex = 11;
            this.btnSendRequest.Text = "Request License";
            this.btnSendRequest.UseVisualStyleBackColor = true;
            this.btnSendRequest.Click += new System.EventHandler(this.btnSendRequest_Click);
            // 
            // chkValidUser
            // 
            this.chkValidUser.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkValidUser.Enabled = false;
            this.chkValidUser.Location = new System.Drawing.Point(64, 228);
            this.chkValidUser.Name = "chkValidUser";
            this.chkValidUser.Size = new System.Drawing.Size(387, 65);
            this.chkValidUser.TabIndex = 12;
            this.chkValidUser.Text = resources.GetString("chkValidUser.Text");
            this.chkValidUser.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkValidUser.UseVisualStyleBackColor = true;
            this.chkValidUser.Visible = false;
            this.chkValidUser.CheckedChanged += new System.EventHandler(this.chkValidUser_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(23, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(148, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Terms of Use and Support";
            this.label7.Visible = false;
            // 
            // radioButtonPublic
            // 
            this.radioButtonPublic.AutoSize = true;
            this.radioButtonPublic.Checked = true;
            this.radioButtonPublic.Location = new System.Drawing.Point(41, 188);
            this.radioButtonPublic.Name = "radioButtonPublic";
            this.radioButtonPublic.Size = new System.Drawing.Size(202, 17);
            this.radioButtonPublic.TabIndex = 14;
            this.radioButtonPublic.TabStop = true;
            this.radioButtonPublic.Text = "Public (No NDA required - no support)";
            this.radioButtonPublic.UseVisualStyleBackColor = true;
            this.radioButtonPublic.Visible = false;
            // 
            // radioButtonNDA
            // 
            this.radioButtonNDA.AutoSize = true;
            this.radioButtonNDA.Enabled = false;
            this.radioButtonNDA.Location = new System.Drawing.Point(41, 211);
            this.radioButtonNDA.Name = "radioButtonNDA";
            this.radioButtonNDA.Size = new System.Drawing.Size(208, 17);
            this.radioButtonNDA.TabIndex = 15;
            this.radioButtonNDA.Text = "NDA (Restricted use - with support)";
            this.radioButtonNDA.UseVisualStyleBackColor = true;
            this.radioButtonNDA.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // CltWizardPageEnterLicenseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButtonNDA);
            this.Controls.Add(this.radioButtonPublic);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnSendRequest);
            this.Controls.Add(this.txtEmailConfirm);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkValidUser);
            this.Name = "CltWizardPageEnterLicenseInfo";
            this.Size = new System.Drawing.Size(476, 355);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEmailConfirm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSendRequest;
        private System.Windows.Forms.CheckBox chkValidUser;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radioButtonPublic;
        private System.Windows.Forms.RadioButton radioButtonNDA;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
