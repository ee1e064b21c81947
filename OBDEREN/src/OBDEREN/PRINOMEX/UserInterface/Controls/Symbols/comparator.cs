/*
 * Builds a fixed picture from six paths, each scaled to one tenth: an outlined triangle, two
 * filled shapes inside it and three straight line segments.
 */
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
	public class comparator : Prodige.Drawing.Picture
	{
		#region Fields
		private Prodige.Drawing.Path path14;
		private Prodige.Drawing.Path path16;
		private Prodige.Drawing.Path path18;
		private Prodige.Drawing.Path path20;
		private Prodige.Drawing.Path path22;
		private Prodige.Drawing.Path path24;
		#endregion

		#region Constructor

		public comparator ()
		{
			// All setup runs between BeginInit and EndInit, so the elements and styles are in
			// place before the constructor returns.
			InitializeComponent ();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.Stroke stroke23 = new Prodige.Drawing.Styles.Stroke ();
			Prodige.Drawing.Styles.Stroke stroke26 = new Prodige.Drawing.Styles.Stroke ();
			Prodige.Drawing.Styles.Stroke stroke28 = new Prodige.Drawing.Styles.Stroke ();
			Prodige.Drawing.Styles.Stroke stroke37 = new Prodige.Drawing.Styles.Stroke ();
			this.path14 = new Prodige.Drawing.Path();
			this.path16 = new Prodige.Drawing.Path();
			this.path18 = new Prodige.Drawing.Path();
			this.path20 = new Prodige.Drawing.Path();
			this.path22 = new Prodige.Drawing.Path();
			this.path24 = new Prodige.Drawing.Path();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// path14
			// 
			this.path14.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				new Prodige.Drawing.PathPoint(539.097f, 149.9999f, ((Prodige.Drawing.PointType)(0))),
																				new Prodige.Drawing.PathPoint(239.0971f, 299.9999f),
																				new Prodige.Drawing.PathPoint(239.0971f, 0f),
																				new Prodige.Drawing.PathPoint(539.097f, 149.9999f)});
			this.path14.Scaling = new Prodige.Drawing.Scaling(0.1f, 0.1f);
			this.path14.Style = "Style519866";
			// 
			// path16
			// 
			this.path16.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.path16.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				new Prodige.Drawing.PathPoint(358.0958f, 161.0979f, ((Prodige.Drawing.PointType)(0))),
																				new Prodige.Drawing.PathPoint(397.3928f, 161.0979f),
																				new Prodige.Drawing.PathPoint(397.3928f, 156.9999f),
																				new Prodige.Drawing.PathPoint(358.0958f, 156.9999f),
																				new Prodige.Drawing.PathPoint(358.0958f, 161.0979f)});
			this.path16.Scaling = new Prodige.Drawing.Scaling(0.1f, 0.1f);
			this.path16.Style = "Style519882";
			// 
			// path18
			// 
			this.path18.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
			this.path18.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				new Prodige.Drawing.PathPoint(379.7486f, 160.9922f, ((Prodige.Drawing.PointType)(0))),
																				new Prodige.Drawing.PathPoint(375.6516f, 160.9922f),
																				new Prodige.Drawing.PathPoint(375.6516f, 143.0193f),
																				new Prodige.Drawing.PathPoint(357.9016f, 143.0193f),
																				new Prodige.Drawing.PathPoint(357.9016f, 138.9213f),
																				new Prodige.Drawing.PathPoint(375.6516f, 138.9213f),
																				new Prodige.Drawing.PathPoint(375.6516f, 121.0233f),
																				new Prodige.Drawing.PathPoint(379.7486f, 121.0233f),
																				new Prodige.Drawing.PathPoint(379.7486f, 138.9213f),
																				new Prodige.Drawing.PathPoint(397.5695f, 138.9213f),
																				new Prodige.Drawing.PathPoint(397.5695f, 143.0193f),
																				new Prodige.Drawing.PathPoint(379.7486f, 143.0193f),
																				new Prodige.Drawing.PathPoint(379.7486f, 160.9922f)});
			this.path18.Scaling = new Prodige.Drawing.Scaling(0.1f, 0.1f);
			this.path18.Style = "Style519898";
			// 
			// path20
			// 
			this.path20.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path20.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				new Prodige.Drawing.PathPoint(308.0972f, 141f, ((Prodige.Drawing.PointType)(0))),
																				new Prodige.Drawing.PathPoint(428.097f, 141f)});
			this.path20.Scaling = new Prodige.Drawing.Scaling(0.1f, 0.1f);
			this.path20.Style = "Style519914";
			// 
			// path22
			// 
			this.path22.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path22.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				new Prodige.Drawing.PathPoint(308.0972f, 158.9999f, ((Prodige.Drawing.PointType)(0))),
																				new Prodige.Drawing.PathPoint(428.097f, 158.9999f)});
			this.path22.Scaling = new Prodige.Drawing.Scaling(0.1f, 0.1f);
			this.path22.Style = "Style519930";
			// 
			// path24
			// 
			this.path24.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path24.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				new Prodige.Drawing.PathPoint(470.0971f, 149.9999f, ((Prodige.Drawing.PointType)(0))),
																				new Prodige.Drawing.PathPoint(350.0971f, 149.9999f)});
			this.path24.Scaling = new Prodige.Drawing.Scaling(0.1f, 0.1f);
			this.path24.Style = "Style519946";
			// 
			// comparator
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
																		 this.path14,
																		 this.path16,
																		 this.path18,
																		 this.path20,
																		 this.path22,
																		 this.path24});
			stroke23.Width = 4.875f;
			stroke26.Width = 4.875f;
			stroke28.Width = 4.875f;
			stroke37.Width = 4.875f;
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519866", stroke23, null, null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519882", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))), null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519898", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))), null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519914", stroke26, null, null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519930", stroke28, null, null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519946", stroke37, null, null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519962", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))), null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519978", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))), null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style519994", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))), null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style520010", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))), null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style520030", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black), null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style520050", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black), null, null));
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
