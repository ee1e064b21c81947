namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using Prodige.Drawing;
    using System.ComponentModel;
    using System.Drawing;

    public class VLEDCtrl : Canvas
    {
        public VLEDCtrl()
        {
            InitializeComponent();
        }

        private VirtualLED virtualLED1;

        public VirtualLED LED { get { return virtualLED1; } }

        private void InitializeComponent()
        {
            this.virtualLED1 = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
            ((System.ComponentModel.ISupportInitialize)(this.virtualLED1)).BeginInit();
            this.SuspendLayout();
            // 
            // virtualLED1
            // 
            this.virtualLED1.ActiveColor = System.Drawing.Color.Empty;
            this.virtualLED1.IsLedActive = false;
            // 
            // VirtualLEDCtrl1
            // 
            this.AutoSize = true;
            this.AutoSizePicture = true;
            this.Name = "VirtualLEDCtrl1";
            this.Picture = this.virtualLED1;
            this.PicturePadding = new System.Drawing.Size(0, 0);
            this.PictureVerticalAlignment = Prodige.Drawing.VerticalAlignment.Center;
            this.Size = new System.Drawing.Size(20, 20);
            ((System.ComponentModel.ISupportInitialize)(this.virtualLED1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
