/*
 * Draws a symbol from four stroked paths, each one unit wide and black. Two input lines run at the
 * left, an output line runs at the right, and a closed body outline sits between them.
 */
using System.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{


	public class gate_and : Prodige.Drawing.Picture
	{
		#region Fields
		/// <summary>
		/// layer1 is the only element added directly to the picture, and the four paths are drawn
		/// as its children.
		/// </summary>
		private Prodige.Drawing.Group layer1;
		private Prodige.Drawing.Path path3059;
		private Prodige.Drawing.Path path3061;
		private Prodige.Drawing.Path path3944;
		private Prodige.Drawing.Path path4909;
		#endregion

		#region Constructor

		public gate_and ()
		{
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
			Prodige.Drawing.Styles.Stroke stroke23 = new Prodige.Drawing.Styles.Stroke (System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			Prodige.Drawing.Styles.Stroke stroke26 = new Prodige.Drawing.Styles.Stroke (System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			Prodige.Drawing.Styles.Stroke stroke28 = new Prodige.Drawing.Styles.Stroke (System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			Prodige.Drawing.Styles.Stroke stroke37 = new Prodige.Drawing.Styles.Stroke (System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0))));
			this.layer1 = new Prodige.Drawing.Group();
			this.path3059 = new Prodige.Drawing.Path();
			this.path3061 = new Prodige.Drawing.Path();
			this.path3944 = new Prodige.Drawing.Path();
			this.path4909 = new Prodige.Drawing.Path();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// layer1
			// 
			this.layer1.Elements.AddRange(new Prodige.Drawing.Element[] {
																			this.path3059,
																			this.path3061,
																			this.path3944,
																			this.path4909});
			// 
			// path3059
			// 
			this.path3059.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3059.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				  new Prodige.Drawing.PathPoint(31f, 10f, ((Prodige.Drawing.PointType)(0))),
																				  new Prodige.Drawing.PathPoint(41f, 10f, ((Prodige.Drawing.PointType)(1))),
																				  new Prodige.Drawing.PathPoint(41f, 10f, ((Prodige.Drawing.PointType)(2))),
																				  new Prodige.Drawing.PathPoint(41f, 10f)});
			this.path3059.Style = "Style485306";
			// 
			// path3061
			// 
			this.path3061.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3061.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				  new Prodige.Drawing.PathPoint(10f, 4f, ((Prodige.Drawing.PointType)(0))),
																				  new Prodige.Drawing.PathPoint(0f, 4f)});
			this.path3061.Style = "Style485326";
			// 
			// path3944
			// 
			this.path3944.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path3944.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				  new Prodige.Drawing.PathPoint(10.5f, 16f, ((Prodige.Drawing.PointType)(0))),
																				  new Prodige.Drawing.PathPoint(0.5f, 16f)});
			this.path3944.Style = "Style485346";
			// 
			// path4909
			// 
			this.path4909.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.path4909.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
																				  new Prodige.Drawing.PathPoint(10.5f, 0f, ((Prodige.Drawing.PointType)(0))),
																				  new Prodige.Drawing.PathPoint(20.5f, 0f, ((Prodige.Drawing.PointType)(1))),
																				  new Prodige.Drawing.PathPoint(20.5f, 0f, ((Prodige.Drawing.PointType)(2))),
																				  new Prodige.Drawing.PathPoint(20.5f, 0f),
																				  new Prodige.Drawing.PathPoint(20.5f, 0f, ((Prodige.Drawing.PointType)(1))),
																				  new Prodige.Drawing.PathPoint(30.5f, 0f, ((Prodige.Drawing.PointType)(2))),
																				  new Prodige.Drawing.PathPoint(30.5f, 10f),
																				  new Prodige.Drawing.PathPoint(30.5f, 20f, ((Prodige.Drawing.PointType)(1))),
																				  new Prodige.Drawing.PathPoint(20.5f, 20f, ((Prodige.Drawing.PointType)(2))),
																				  new Prodige.Drawing.PathPoint(20.5f, 20f),
																				  new Prodige.Drawing.PathPoint(10.5f, 20f),
																				  new Prodige.Drawing.PathPoint(10.5f, 0f)});
			this.path4909.Style = "Style520070";
			// 
			// gate_and
			// 
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
																	 this.layer1});
			stroke23.Width = 1f;
			stroke26.Width = 1f;
			stroke28.Width = 1f;
			stroke37.Width = 1f;
			Styles.Add (new Prodige.Drawing.Styles.Style("Style485306", stroke23, null, null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style485326", stroke26, null, null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style485346", stroke28, null, null, null));
			Styles.Add (new Prodige.Drawing.Styles.Style("Style520070", stroke37, null, null, null));
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
