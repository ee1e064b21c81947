/*
 * Draws a triangle from a closed three-point polyline, (30,20), (100,60) and (30,100), and exposes
 * a write-only Opacity that forwards each value to OpacityUtil for that polyline.
 */
using OBDEREN.PRINOMEX.UserInterface.Adapter;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
	/// <summary>
	/// Triangle: Non Interactive by default
	/// </summary>
	public class Triangle : Picture, OBDEREN.PRINOMEX.UserInterface.Controls.IOpaqueElement
	{
		#region Ctor
		public Triangle()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region OpaqueElement implementation
		/// <summary>
		/// Nothing is stored here, and there is no getter.
		/// </summary>
		public float Opacity
		{
			set
			{
				OpacityUtil.SetOpacity(polyline1, value);
			}
		}
		#endregion

		#region Prodige Generated
		private Polyline polyline1;
		private void InitializeComponent()
		{
            this.polyline1 = new Polyline();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.polyline1.Closed = true;
            this.polyline1.Points.AddRange(new Vector[] {
            new Vector(30F, 20F),
            new Vector(100F, 60F),
            new Vector(30F, 100F)});
            this.Elements.AddRange(new Element[] {
            this.polyline1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
