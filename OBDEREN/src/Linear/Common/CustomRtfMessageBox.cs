/*
 * Shows an RTF-formatted message in a modal dialog with one button and returns the dialog result.
 * The static Show method builds a new form, loads the text into the read-only rich text box, sets
 * the button caption and blocks in ShowDialog. Links in the text are passed to the shell when
 * clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace Linear.Common
{
    public class CustomRtfMessageBox : Form
    {
        public CustomRtfMessageBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Blocks until the dialog closes. ControlBox is off, so the result is normally what the
        /// button sets.
        /// </summary>
        public static DialogResult Show(string Title, string RtfMessage, string buttonText)
        {            
            CustomRtfMessageBox frm = new CustomRtfMessageBox();
            frm.Text = Title;            
            // RichTextBox throws an ArgumentException here if the string is not valid RTF.
            frm.richTextBox1.Rtf = RtfMessage;
            frm.richTextBox1.ReadOnly = true;
            frm.button1.Text = buttonText;
            frm.ShowDialog();
            return frm.DialogResult;
        }

        public static DialogResult Show(string Title, string RtfMessage)
        {
            // Uses "OK" as the button caption.
            return CustomRtfMessageBox.Show(Title, RtfMessage, "OK");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and ends ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = new ProcessStartInfo(e.LinkText);
            // With shell execute the link text goes to the shell, so a web address opens in the
            // default browser.
            proc.StartInfo.UseShellExecute = true;
            proc.Start();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes the Enter key press button1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomRtfMessageBox));
            this.button1 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.button1.Location = new System.Drawing.Point(332, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 31);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(737, 208);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 159);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(737, 49);
            this.panel1.TabIndex = 2;
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 208);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomRtfMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CustomRtfMessageBox";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private IContainer components;
        private Button button1;
        private RichTextBox richTextBox1;
        private Panel panel1;
    }
}
