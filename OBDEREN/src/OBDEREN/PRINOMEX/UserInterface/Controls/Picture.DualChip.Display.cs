/*
 * Draws a chip graphic made of a rounded rectangle, a text label and a logo. The constructor calls
 * InitializeComponent, which adds the three elements and the theme reference that the rectangle's
 * "Chip" style is looked up in.
 */
using System.Collections.Generic;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Chip graphic with a label and a logo. It uses the shared theme so that the "Chip" style on
	/// the rectangle can be found.
	/// </summary>
	public class DualChip : Picture
	{
		#region Component Designer generated code
		
		/// <summary>
		/// Initializes the component. Required for presentation-component separation.
		/// </summary>
		private void InitializeComponent()
		{
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
			((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(4F);
			this.rectangle1.Location = new Prodige.Drawing.Vector(18F, 18F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(101F, 90F);
			this.rectangle1.Style = "Chip";
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(67F, 63F);
			this.pointText1.Text = "OBDEREN";
			// 
			// linear_logo1
			// 
			this.linear_logo1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
			this.linear_logo1.Location = new Prodige.Drawing.Vector(46F, 25F);
			this.linear_logo1.LogoFill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))); ;
			this.linear_logo1.Size = new Prodige.Drawing.FSize(46.18169F, 21.85579F);
			this.linear_logo1.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.627451F));
			// 
			// DualChip
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle1,
            this.pointText1,
            this.linear_logo1});
			this.ThemeReferences.AddRange(new Prodige.Drawing.ThemeReference[] {
            global::OBDEREN.PRINOMEX.UserInterface.LTTheme.Reference});
			((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
		
		#region Element Declarations
		
		private Prodige.Drawing.Rectangle rectangle1;
		private Prodige.Drawing.PointText pointText1;
		/// <summary>
		/// The logo fills white at alpha 91 of 255 over a solid white base fill.
		/// </summary>
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo linear_logo1;
		#endregion

		/// <summary>
		/// The DualChip Constructor.
		/// </summary>
		public DualChip()
		{
			// Building the elements is the only work this class does.
			InitializeComponent();
		}
	}
}
