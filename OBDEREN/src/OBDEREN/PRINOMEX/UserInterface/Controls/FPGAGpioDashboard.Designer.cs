namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class FPGAGpioDashboard
    {
        /// <summary>
        /// Creates the panel's child controls; the constructor then sets their final layout and
        /// visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblSelectAChip = new System.Windows.Forms.Label();
            this.canvas1 = new Prodige.Drawing.Canvas();
            this.canvas2 = new Prodige.Drawing.Canvas();
            this.voens1 = new Voens();
            this.globalPads1 = new GlobalPads();
            this.sequencingDesignerPicture1 = new SequencingDesignerPicture();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectAChip
            // 
            this.lblSelectAChip.AutoSize = true;
            this.lblSelectAChip.Location = new System.Drawing.Point(8, 8);
            this.lblSelectAChip.Name = "lblSelectAChip";
            this.lblSelectAChip.Text = "Select a chip";
            this.lblSelectAChip.Visible = false;
            // 
            // canvas1
            // 
            this.canvas1.Name = "canvas1";
            this.canvas1.Picture = this.globalPads1;
            // 
            // canvas2
            // 
            this.canvas2.Name = "canvas2";
            this.canvas2.Picture = this.sequencingDesignerPicture1;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.canvas2);
            this.panelMain.Controls.Add(this.lblSelectAChip);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            // 
            // FPGAGpioDashboard
            // 
            this.Controls.Add(this.panelMain);
            this.Name = "FPGAGpioDashboard";
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
