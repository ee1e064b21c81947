namespace OBDEREN.PRINOMEX.UserInterface
{
    partial class PartSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.partSelection1 = new OBDEREN.PRINOMEX.UserInterface.PartSelection();
            this.SuspendLayout();
            // 
            // partSelection1
            // 
            this.partSelection1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partSelection1.Location = new System.Drawing.Point(0, 0);
            this.partSelection1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.partSelection1.Name = "partSelection1";
            this.partSelection1.PartList = null;
            this.partSelection1.Size = new System.Drawing.Size(1061, 460);
            this.partSelection1.TabIndex = 0;
            this.partSelection1.SelectAndClose += new System.EventHandler(this.partSelection1_SelectAndClose);
            // 
            // PartSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1061, 460);
            this.Controls.Add(this.partSelection1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "PartSelectionForm";
            this.Text = "PartSelectionForm";
            this.ResumeLayout(false);
        }

        #endregion

        private PartSelection partSelection1;
    }
}
