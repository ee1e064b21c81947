/*
 * Draws a gate symbol as seven elements placed directly on the picture: an output line, two input
 * lines, the body outline, a second curve left of the body, a one-point path and a small ellipse.
 * Six registered styles give black strokes, and the last one also gives a white fill.
 */
using System.Drawing;
using System.ComponentModel;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols {
    public class gate_xnor : Prodige.Drawing.Picture {
        public gate_xnor() {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.path3059 = new Prodige.Drawing.Path();
            this.path3061 = new Prodige.Drawing.Path();
            this.path3944 = new Prodige.Drawing.Path();
            this.path4973 = new Prodige.Drawing.Path();
            this.path4975 = new Prodige.Drawing.Path();
            this.path4977 = new Prodige.Drawing.Path();
            this.ellipse2 = new Prodige.Drawing.Ellipse();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // path3059
            // 
            this.path3059.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path3059.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                  new Prodige.Drawing.PathPoint(36.5F, 10F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                  new Prodige.Drawing.PathPoint(42.38098F, 10F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(42.38098F, 10F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(42.38098F, 10F)});
            this.path3059.Style = ProtectedStrings.Get(485306);
            // 
            // path3061
            // 
            this.path3061.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path3061.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                  new Prodige.Drawing.PathPoint(12.38098F, 4F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                  new Prodige.Drawing.PathPoint(0F, 4F)});
            this.path3061.Style = ProtectedStrings.Get(485326);
            // 
            // path3944
            // 
            this.path3944.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path3944.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                  new Prodige.Drawing.PathPoint(12.38098F, 16F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                  new Prodige.Drawing.PathPoint(0F, 16F)});
            this.path3944.Style = ProtectedStrings.Get(485346);
            // 
            // path4973
            // 
            this.path4973.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4973.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                  new Prodige.Drawing.PathPoint(32.38098F, 10F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                  new Prodige.Drawing.PathPoint(27.38098F, 0F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(17.38098F, 0F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(17.38098F, 0F),
                                                                                  new Prodige.Drawing.PathPoint(10.38098F, 0F),
                                                                                  new Prodige.Drawing.PathPoint(10.38098F, 0F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(13.38098F, 4F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(13.38098F, 10F),
                                                                                  new Prodige.Drawing.PathPoint(13.38098F, 16F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(10.38098F, 20F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(10.38098F, 20F),
                                                                                  new Prodige.Drawing.PathPoint(17.38098F, 20F),
                                                                                  new Prodige.Drawing.PathPoint(17.38098F, 20F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(27.38098F, 20F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(32.38098F, 10F)});
            this.path4973.Style = ProtectedStrings.Get(485366);
            // 
            // path4975
            // 
            this.path4975.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.path4975.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                  new Prodige.Drawing.PathPoint(8.380981F, 0F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                                  new Prodige.Drawing.PathPoint(8.380981F, 0F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(11.38098F, 5F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(11.38098F, 10F),
                                                                                  new Prodige.Drawing.PathPoint(11.38098F, 15F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                                  new Prodige.Drawing.PathPoint(8.380981F, 20F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                                  new Prodige.Drawing.PathPoint(8.380981F, 20F)});
            this.path4975.Style = ProtectedStrings.Get(485386);
            // 
            // path4977
            // 
            this.path4977.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                                  new Prodige.Drawing.PathPoint(36.38098F, 20F, ((Prodige.Drawing.PointType)((byte)(0))))});
            this.path4977.Style = ProtectedStrings.Get(485406);
            this.path4977.Translation = new Prodige.Drawing.Vector(0F, -10F);
            // 
            // ellipse2
            // 
            this.ellipse2.Location = new Prodige.Drawing.Vector(32.5F, 8.125F);
            this.ellipse2.Size = new Prodige.Drawing.FSize(4F, 4F);
            this.ellipse2.Stroke = new Prodige.Drawing.Styles.Stroke() { Width = 1F };
            // 
            // gate_xnor
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                     this.path3059,
                                                                     this.path3061,
                                                                     this.path3944,
                                                                     this.path4973,
                                                                     this.path4975,
                                                                     this.path4977,
                                                                     this.ellipse2});
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485306), new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))) { Width = 1F }, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485326), new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))) { Width = 0.9999999F }, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485346), new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))) { Width = 0.9999999F }, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485366), new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))) { Width = 1F }, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485386), new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))) { Width = 1F }, null, null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(485406), new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))) { Width = 1F }, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)))), null, null));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        #region Symbol Locals
        private Prodige.Drawing.Path path3059;
        private Prodige.Drawing.Path path3061;
        private Prodige.Drawing.Path path3944;
        private Prodige.Drawing.Path path4973;
        private Prodige.Drawing.Path path4975;
        /// <summary>
        /// Its single point (36.38098, 20) is shifted by (0, -10) to y 10, the height of the output
        /// line.
        /// </summary>
        private Prodige.Drawing.Path path4977;
        /// <summary>
        /// Spans x 32.5 to 36.5 with its 4-unit width, so its right edge meets the start of
        /// path3059 at x 36.5.
        /// </summary>
        private Prodige.Drawing.Ellipse ellipse2;
        #endregion
    }
}
