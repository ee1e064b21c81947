/*
 * Shows an exception and all of its inner exceptions as plain text in a modal form. ShowException
 * fills the docked multiline box with each level's message and stack trace, then passes the form
 * to DialogLauncher.ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExceptionDialog : Form
    {
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox;

        public ExceptionDialog()
        {
            InitializeComponent();
        }

        public static void ShowException(String title, Exception ex)
        {
            ExceptionDialog dlg = new ExceptionDialog();
            dlg.Text = title;
            StringBuilder sb = new StringBuilder();
            // Walks the InnerException chain from the outermost exception inward, so an exception
            // wrapping one inner exception yields two blocks; a null ex leaves the box empty.
            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                // The header is appended without a line break, so the stack trace text follows it
                // on the same line.
                sb.AppendFormat("{0}", "--------------------------------StackTrace-------------------------------------");
                sb.AppendLine(ex.StackTrace);
                sb.AppendLine("--------------------------------------------------------------------------------------------------");
                ex = ex.InnerException;
            }
            dlg.textBox.Text = sb.ToString();

            DialogLauncher.ShowDialog(dlg);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code made by Visual Studio .Net

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // textBox
            //
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox.Size = new System.Drawing.Size(638, 431);
            this.textBox.TabIndex = 0;
            this.textBox.WordWrap = false;
            //
            // ExceptionDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 431);
            this.Controls.Add(this.textBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionDialog";
            this.Text = "Exception...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
