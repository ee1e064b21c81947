/*
 * Builds a fixed vector picture, all in the constructor's InitializeComponent call. A gray-stroked
 * gradient frame titled Comparator holds two rounded rows. Each row has a comparator symbol, wire
 * polylines, + and - labels, a caption and an italic 1 or 0. Nothing changes after construction.
 */
using System.Collections.Generic;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Diagram pairing comparator polarity with its setting: the upper comparator, labelled input
	/// current too high, maps to 1, and the lower one, labelled too low, maps to 0. The two rows
	/// differ only in the swapped + and - labels.
	/// </summary>
	public class ComparatorPolarityDropdown : Picture
	{
		/// <summary>
		/// rectangle11 is the lower row's background, filled light blue at y 125; rectangle10 is
		/// the upper row at y 58 and has no fill set here.
		/// </summary>
		Rectangle rectangle11;
		Rectangle rectangle10;
		OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator comparator1;
		PointText pointText1;
		Polyline polyline1;
		Polyline polyline2;
		Polyline polyline3;
		OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator comparator2;
		PointText pointText2;
		Polyline polyline4;
		Polyline polyline5;
		Polyline polyline6;
		PointText pointText3;
		PointText pointText4;

		PointText pointText5;
		PointText pointText6;

		PointText pointText7;
		PointText pointText8;
		Rectangle rectangle9;
		PointText pointText9;
		/// <summary>
		/// Holds rectangle5 to rectangle7, stacked at the lower row's position and combined with
		/// WindowOperation.Intersect; group1 does the same for the upper row at y 61.
		/// </summary>
		Group group2;
		Rectangle rectangle5;
		Rectangle rectangle6;
		Rectangle rectangle7;
		Rectangle rectangle1;
		Rectangle rectangle2;
		Rectangle rectangle3;
		Group group1;
		/// <summary>
		/// The rule under the title runs from x 79 to 352, drawn with a white stroke of width 0.
		/// </summary>
		Polyline polyline7;

		public ComparatorPolarityDropdown()
		{
			//
			// Required for Prodige designer support
			//
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Prodige designer support -- do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.TextAppearance textAppearance46 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance48 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance50 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance52 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance54 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance56 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance58 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance60 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill6 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangular);
			Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Gray);
			Prodige.Drawing.Styles.TextAppearance textAppearance62 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance65 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill7 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangular);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill8 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangular);
			Prodige.Drawing.Styles.TextAppearance textAppearance66 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill9 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangular);
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill10 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Rectangular);
			Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
			this.rectangle11 = new Prodige.Drawing.Rectangle();
			this.rectangle10 = new Prodige.Drawing.Rectangle();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.polyline1 = new Prodige.Drawing.Polyline();
			this.polyline2 = new Prodige.Drawing.Polyline();
			this.polyline3 = new Prodige.Drawing.Polyline();
			this.pointText2 = new Prodige.Drawing.PointText();
			this.polyline4 = new Prodige.Drawing.Polyline();
			this.polyline5 = new Prodige.Drawing.Polyline();
			this.polyline6 = new Prodige.Drawing.Polyline();
			this.pointText3 = new Prodige.Drawing.PointText();
			this.pointText4 = new Prodige.Drawing.PointText();
			this.pointText5 = new Prodige.Drawing.PointText();
			this.pointText6 = new Prodige.Drawing.PointText();
			this.pointText7 = new Prodige.Drawing.PointText();
			this.pointText8 = new Prodige.Drawing.PointText();
			this.rectangle9 = new Prodige.Drawing.Rectangle();
			this.pointText9 = new Prodige.Drawing.PointText();
			this.group2 = new Prodige.Drawing.Group();
			this.rectangle5 = new Prodige.Drawing.Rectangle();
			this.rectangle6 = new Prodige.Drawing.Rectangle();
			this.rectangle7 = new Prodige.Drawing.Rectangle();
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.rectangle3 = new Prodige.Drawing.Rectangle();
			this.group1 = new Prodige.Drawing.Group();
			this.polyline7 = new Prodige.Drawing.Polyline();
			this.comparator2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator();
			this.comparator1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator();
			((System.ComponentModel.ISupportInitialize)(this.comparator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// rectangle11
			// 
			this.rectangle11.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle11.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(255)))))) as Prodige.Drawing.Styles.Fill;
			this.rectangle11.Location = new Prodige.Drawing.Vector(75F, 125F);
			this.rectangle11.Size = new Prodige.Drawing.FSize(276F, 59F);
			this.rectangle11.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(((float)(0.1058824F))) as Prodige.Drawing.Styles.Fill);
			// 
			// rectangle10
			// 
			this.rectangle10.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle10.Location = new Prodige.Drawing.Vector(75F, 58F);
			this.rectangle10.Size = new Prodige.Drawing.FSize(276F, 59F);
			// 
			// pointText1
			// 
			this.pointText1.Location = new Prodige.Drawing.Vector(207F, 81F);
			this.pointText1.Text = "Input current too high";
			textAppearance46.Size = 8F;
			this.pointText1.TextAppearance = textAppearance46;
			// 
			// polyline1
			// 
			this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(141F, 89F),
            new Prodige.Drawing.Vector(165F, 89F)});
			this.polyline1.Style = "Primitive";
			// 
			// polyline2
			// 
			this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(152F, 84.5F),
            new Prodige.Drawing.Vector(178F, 84.5F)});
			this.polyline2.Rotation = 90F;
			this.polyline2.Scaling = new Prodige.Drawing.Scaling(0.3461539F, 1F);
			this.polyline2.Style = "Primitive";
			// 
			// polyline3
			// 
			this.polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(140F, 96F),
            new Prodige.Drawing.Vector(173F, 96F)});
			this.polyline3.Style = "Primitive";
			// 
			// pointText2
			// 
			this.pointText2.Location = new Prodige.Drawing.Vector(207F, 152F);
			this.pointText2.Text = "Input current too low";
			textAppearance48.Size = 8F;
			this.pointText2.TextAppearance = textAppearance48;
			// 
			// polyline4
			// 
			this.polyline4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(141F, 160F),
            new Prodige.Drawing.Vector(165F, 160F)});
			this.polyline4.Style = "Primitive";
			// 
			// polyline5
			// 
			this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(152F, 155.5F),
            new Prodige.Drawing.Vector(178F, 155.5F)});
			this.polyline5.Rotation = 90F;
			this.polyline5.Scaling = new Prodige.Drawing.Scaling(0.3461539F, 1F);
			this.polyline5.Style = "Primitive";
			// 
			// polyline6
			// 
			this.polyline6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline6.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(155F, 167F),
            new Prodige.Drawing.Vector(173F, 167F)});
			this.polyline6.Style = "Primitive";
			// 
			// pointText3
			// 
			this.pointText3.Location = new Prodige.Drawing.Vector(131F, 86F);
			this.pointText3.Text = "+";
			textAppearance50.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			textAppearance50.Size = 8F;
			this.pointText3.TextAppearance = textAppearance50;
			// 
			// pointText4
			// 
			this.pointText4.Location = new Prodige.Drawing.Vector(131F, 99F);
			this.pointText4.Text = "-";
			textAppearance52.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			textAppearance52.Size = 8F;
			this.pointText4.TextAppearance = textAppearance52;
			// 
			// pointText5
			// 
			this.pointText5.Location = new Prodige.Drawing.Vector(131F, 171F);
			this.pointText5.Text = "+";
			textAppearance54.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			textAppearance54.Size = 8F;
			this.pointText5.TextAppearance = textAppearance54;
			// 
			// pointText6
			// 
			this.pointText6.Location = new Prodige.Drawing.Vector(133F, 157F);
			this.pointText6.Text = "-";
			textAppearance56.HorizontalAlignment = System.Drawing.StringAlignment.Far;
			textAppearance56.Size = 8F;
			this.pointText6.TextAppearance = textAppearance56;
			// 
			// pointText7
			// 
			this.pointText7.Location = new Prodige.Drawing.Vector(227F, 88F);
			this.pointText7.Text = "1";
			textAppearance58.FontStyle = System.Drawing.FontStyle.Italic;
			textAppearance58.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance58.Size = 9F;
			this.pointText7.TextAppearance = textAppearance58;
			// 
			// pointText8
			// 
			this.pointText8.Location = new Prodige.Drawing.Vector(228F, 156F);
			this.pointText8.Text = "0";
			textAppearance60.FontStyle = System.Drawing.FontStyle.Italic;
			textAppearance60.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			textAppearance60.Size = 9F;
			this.pointText8.TextAppearance = textAppearance60;
			// 
			// rectangle9
			// 
			this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
			pathGradientFill6.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(193)))), ((int)(((byte)(193)))), ((int)(((byte)(255)))));
			pathGradientFill6.EndOpacity = 0.7058824F;
			pathGradientFill6.FocusScaling = new Prodige.Drawing.Scaling(0.92F, 0.92F);
			pathGradientFill6.StartColor = System.Drawing.Color.Black;
			this.rectangle9.Fill = pathGradientFill6 as Prodige.Drawing.Styles.Fill;
			this.rectangle9.Location = new Prodige.Drawing.Vector(64F, 19F);
			this.rectangle9.Size = new Prodige.Drawing.FSize(299F, 176F);
			stroke2.Width = 4F;
			this.rectangle9.Stroke = stroke2;
			// 
			// pointText9
			// 
			this.pointText9.Location = new Prodige.Drawing.Vector(79F, 37F);
			this.pointText9.Text = "Comparator";
			textAppearance62.FontStyle = System.Drawing.FontStyle.Bold;
			textAppearance62.HorizontalAlignment = System.Drawing.StringAlignment.Near;
			this.pointText9.TextAppearance = textAppearance62;
			// 
			// group2
			// 
			this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle5,
            this.rectangle6,
            this.rectangle7});
			this.group2.WindowOperation = Prodige.Drawing.WindowOperation.Intersect;
			// 
			// rectangle5
			// 
			this.rectangle5.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle5.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.rectangle5.Location = new Prodige.Drawing.Vector(93F, 128F);
			this.rectangle5.Size = new Prodige.Drawing.FSize(132F, 54F);
			this.rectangle5.Style = "Body";
			textAppearance65.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance65.Trimming = System.Drawing.StringTrimming.None;
			textAppearance65.VerticalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance65.Wrap = false;
			this.rectangle5.TextAppearance = textAppearance65;
			// 
			// rectangle6
			// 
			this.rectangle6.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle6.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill7.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
			pathGradientFill7.EndOpacity = 0F;
			pathGradientFill7.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
			pathGradientFill7.Quality = Prodige.Drawing.Styles.PathGradientQuality.Fast;
			pathGradientFill7.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			pathGradientFill7.StartOpacity = 0.7764706F;
			this.rectangle6.Fill = pathGradientFill7 as Prodige.Drawing.Styles.Fill;
			this.rectangle6.Location = new Prodige.Drawing.Vector(93F, 128F);
			this.rectangle6.Size = new Prodige.Drawing.FSize(132F, 54F);
			// 
			// rectangle7
			// 
			this.rectangle7.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
			this.rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill8.BlendFocus = 0F;
			pathGradientFill8.EndOpacity = 0F;
			pathGradientFill8.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
			pathGradientFill8.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
			pathGradientFill8.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill8.StartOpacity = 0.9411765F;
			pathGradientFill8.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
			this.rectangle7.Fill = pathGradientFill8 as Prodige.Drawing.Styles.Fill;
			this.rectangle7.Location = new Prodige.Drawing.Vector(95.75016F, 130.6999F);
			this.rectangle7.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
			// 
			// rectangle1
			// 
			this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.rectangle1.Location = new Prodige.Drawing.Vector(93F, 61F);
			this.rectangle1.Size = new Prodige.Drawing.FSize(132F, 54F);
			this.rectangle1.Style = "Body";
			textAppearance66.HorizontalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance66.Trimming = System.Drawing.StringTrimming.None;
			textAppearance66.VerticalAlignment = System.Drawing.StringAlignment.Center;
			textAppearance66.Wrap = false;
			this.rectangle1.TextAppearance = textAppearance66;
			// 
			// rectangle2
			// 
			this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
			this.rectangle2.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill9.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
			pathGradientFill9.EndOpacity = 0F;
			pathGradientFill9.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
			pathGradientFill9.Quality = Prodige.Drawing.Styles.PathGradientQuality.Fast;
			pathGradientFill9.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			pathGradientFill9.StartOpacity = 0.7764706F;
			this.rectangle2.Fill = pathGradientFill9 as Prodige.Drawing.Styles.Fill;
			this.rectangle2.Location = new Prodige.Drawing.Vector(93F, 61F);
			this.rectangle2.Size = new Prodige.Drawing.FSize(132F, 54F);
			// 
			// rectangle3
			// 
			this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
			this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			pathGradientFill10.BlendFocus = 0F;
			pathGradientFill10.EndOpacity = 0F;
			pathGradientFill10.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
			pathGradientFill10.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
			pathGradientFill10.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			pathGradientFill10.StartOpacity = 0.9411765F;
			pathGradientFill10.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
			this.rectangle3.Fill = pathGradientFill10 as Prodige.Drawing.Styles.Fill;
			this.rectangle3.Location = new Prodige.Drawing.Vector(95.75016F, 63.69992F);
			this.rectangle3.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
			// 
			// group1
			// 
			this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle1,
            this.rectangle2,
            this.rectangle3});
			this.group1.WindowOperation = Prodige.Drawing.WindowOperation.Intersect;
			// 
			// polyline7
			// 
			this.polyline7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline7.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(79F, 49F),
            new Prodige.Drawing.Vector(352F, 49F)});
			stroke3.Width = 0F;
			this.polyline7.Stroke = stroke3;
			// 
			// comparator2
			// 
			this.comparator2.Location = new Prodige.Drawing.Vector(165F, 146F);
			this.comparator2.Size = new Prodige.Drawing.FSize(47F, 26.1111F);
			this.comparator2.Style = "Component";
			// 
			// comparator1
			// 
			this.comparator1.Location = new Prodige.Drawing.Vector(165F, 75F);
			this.comparator1.Size = new Prodige.Drawing.FSize(47F, 26.1111F);
			this.comparator1.Style = "Component";
			// 
			// ComparatorPolarityDropdown
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle9,
            this.pointText9,
            this.rectangle11,
            this.rectangle10,
            this.group2,
            this.comparator2,
            this.pointText2,
            this.polyline4,
            this.polyline5,
            this.polyline6,
            this.pointText5,
            this.pointText6,
            this.pointText7,
            this.pointText8,
            this.group1,
            this.pointText1,
            this.polyline1,
            this.polyline2,
            this.polyline3,
            this.pointText3,
            this.pointText4,
            this.comparator1,
            this.polyline7});
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Component", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))))));
			this.Styles.Add(new Prodige.Drawing.Styles.Style("Primitive", null));
			this.ThemeReferences.AddRange(new Prodige.Drawing.ThemeReference[] {
            OBDEREN.PRINOMEX.UserInterface.Controls.BaseThemes.Reference});
			((System.ComponentModel.ISupportInitialize)(this.comparator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
