/*
 * Builds a vector symbol as a fixed tree: the picture holds group image, which holds group raster,
 * which holds path id483. Each level gets its own fill and stroke, and id483 is set hidden before
 * initialization ends.
 */
using System.Drawing;
using System.ComponentModel;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols {
    public class Gull_Brace : Prodige.Drawing.Picture {
        public Gull_Brace() {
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
            this.image = new Prodige.Drawing.Group();
            this.raster = new Prodige.Drawing.Group();
            this.id483 = new Prodige.Drawing.Path();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // image
            // 
            this.image.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                           this.raster});
            this.image.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            this.image.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            // 
            // raster
            // 
            this.raster.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                            this.id483});
            this.raster.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(255))));
            this.raster.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            // 
            // id483
            // 
            this.id483.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Silver);
            this.id483.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                               new Prodige.Drawing.PathPoint(141.8F, 110.8F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                               new Prodige.Drawing.PathPoint(141.8F, 96.2F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(137.6F, 87.2F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(122F, 85.4F),
                                                                               new Prodige.Drawing.PathPoint(122.4F, 85F),
                                                                               new Prodige.Drawing.PathPoint(145F, 85.4F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(151.2F, 92.2F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(151.2F, 114F),
                                                                               new Prodige.Drawing.PathPoint(151.2F, 144.2F),
                                                                               new Prodige.Drawing.PathPoint(151.2F, 157.6F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(152.6F, 164F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(167.2F, 167.6F),
                                                                               new Prodige.Drawing.PathPoint(167.2F, 168F),
                                                                               new Prodige.Drawing.PathPoint(152.8F, 171.6F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(151.2F, 178F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(151.2F, 191.2F),
                                                                               new Prodige.Drawing.PathPoint(151.2F, 223.4F),
                                                                               new Prodige.Drawing.PathPoint(151.2F, 244.4F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(143.4F, 250.4F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(122.4F, 251F),
                                                                               new Prodige.Drawing.PathPoint(122F, 250.601F),
                                                                               new Prodige.Drawing.PathPoint(138F, 248.201F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(141.8F, 240.201F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(141.8F, 225F),
                                                                               new Prodige.Drawing.PathPoint(141.8F, 192.8F),
                                                                               new Prodige.Drawing.PathPoint(141.8F, 179.2F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(143.6F, 171.4F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(158.6F, 168F),
                                                                               new Prodige.Drawing.PathPoint(158.6F, 167.6F),
                                                                               new Prodige.Drawing.PathPoint(143.4F, 164F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(141.8F, 155.6F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(141.8F, 142F),
                                                                               new Prodige.Drawing.PathPoint(141.8F, 110.8F)});
            this.id483.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black);
            this.id483.Visible = false;
            // 
            // Gull_Brace
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                     this.image});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        #region Symbol Locals
        private Prodige.Drawing.Group image;
        private Prodige.Drawing.Group raster;
        /// <summary>
        /// Closed outline: its last point repeats its first, (141.8, 110.8).
        /// </summary>
        private Prodige.Drawing.Path id483;
        #endregion
    }
}
