/*
 * Draws one black-filled ellipse, 7 by 7, at the picture's origin; nothing else is drawn and
 * nothing changes after construction.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
	/// <summary>
	/// WireNode: Non Interactive by default. 
	/// </summary>
	public class WireNode : Picture
	{

		#region Ctor
		public WireNode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Prodige Generated
		private Ellipse ellipse1;
		private void InitializeComponent()
		{
			this.ellipse1 = new Ellipse();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.ellipse1.Fill = new SolidFill(System.Drawing.Color.Black);
			this.ellipse1.Location = new Vector(0F, 0F);
			this.ellipse1.Size = new FSize(7F, 7F);
			this.Elements.AddRange(new Element[] {
														 this.ellipse1});
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
