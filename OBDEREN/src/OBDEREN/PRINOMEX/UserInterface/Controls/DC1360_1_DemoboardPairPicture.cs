/*
 * Composes one picture from a DC1360 picture and a DC1361 demoboard picture, added as child
 * elements at fixed positions.
 */
using System.ComponentModel;

using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// This class show picture of pair of DC1360_1 and DC1361
    /// </summary>
    public class DC1360_1_DemoboardPairPicture : Picture
    {
        private DC1360Picture dC1360Picture1;
        private DC1361DemoBoardPicture dC1361DemoBoardPicture1;

		public DC1360_1_DemoboardPairPicture()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Places the DC1361 board left of the origin (x ≈ -104) and the DC1360 to its right (x ≈
		/// 706).
		/// </summary>
		private void InitializeComponent()
		{
			this.dC1360Picture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.DC1360Picture();
			this.dC1361DemoBoardPicture1 = new OBDEREN.PRINOMEX.UserInterface.Controls.DC1361DemoBoardPicture();
			((System.ComponentModel.ISupportInitialize)(this.dC1360Picture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dC1361DemoBoardPicture1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// dC1360Picture1
			this.dC1360Picture1.Location = new Prodige.Drawing.Vector(706.3334F, 93.33334F);
			// dC1361DemoBoardPicture1
			this.dC1361DemoBoardPicture1.Location = new Prodige.Drawing.Vector(-104.3333F, 96.66668F);
			// DC1360_1_DemoboardPairPicture
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.dC1360Picture1,
            this.dC1361DemoBoardPicture1});
			((System.ComponentModel.ISupportInitialize)(this.dC1360Picture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dC1361DemoBoardPicture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
    }
}
