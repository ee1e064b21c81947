namespace OBDEREN.PRINOMEX.PropertyStuff
{
    partial class CltPmbusOperationForm
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cltPmbusOperation1 = new CltPmbusOperation();
            this.SuspendLayout();
            // 
            // cltPmbusOperation1
            // 
            this.cltPmbusOperation1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cltPmbusOperation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cltPmbusOperation1.Location = new System.Drawing.Point(0, 0);
            this.cltPmbusOperation1.Name = "cltPmbusOperation1";
            this.cltPmbusOperation1.Size = new System.Drawing.Size(543, 286);
            this.cltPmbusOperation1.TabIndex = 0;
            this.cltPmbusOperation1.Load += new System.EventHandler(this.cltPmbusOperation1_Load);
            // 
            // CltPmbusOperationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 286);
            this.Controls.Add(this.cltPmbusOperation1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CltPmbusOperationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CltPmbusOperationEditForm";
            this.ResumeLayout(false);

        }

        #endregion

        private CltPmbusOperation cltPmbusOperation1;




    }
}
