/*
 * Builds a logo from a single path inside one group; the path holds two closed outlines, each
 * starting with a type-0 point and ending on its own start point. A named style with black fill is
 * registered on the picture, and LogoFill lets callers recolor the path.
 */
using System.Drawing;
using System.ComponentModel;
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols {
    public class Linear_logo : Prodige.Drawing.Picture {
        public Linear_logo() {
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
            this.group1 = new Prodige.Drawing.Group();
            this.path1 = new Prodige.Drawing.Path();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                            this.path1});
            // 
            // path1
            // 
            this.path1.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192))));
            this.path1.PathPoints.AddRange(new Prodige.Drawing.PathPoint[] {
                                                                               new Prodige.Drawing.PathPoint(3.77832F, 84.64343F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                               new Prodige.Drawing.PathPoint(17.9895F, 79.62823F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(31.40027F, 62.70248F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(38.48035F, 40.84723F),
                                                                               new Prodige.Drawing.PathPoint(46.02625F, 17.55249F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(59.76453F, 2.584686F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(75.59851F, 0.4070129F),
                                                                               new Prodige.Drawing.PathPoint(78.55847F, 0F),
                                                                               new Prodige.Drawing.PathPoint(76.48523F, 2.072662F),
                                                                               new Prodige.Drawing.PathPoint(69.53308F, 9.024933F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(58.20544F, 35.2095F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(57.05017F, 46.99841F),
                                                                               new Prodige.Drawing.PathPoint(56.04285F, 57.27881F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(60.66333F, 65.79214F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(69.85632F, 70.5947F),
                                                                               new Prodige.Drawing.PathPoint(75.84851F, 73.7251F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(77.15808F, 73.96942F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(89.82056F, 74.31912F),
                                                                               new Prodige.Drawing.PathPoint(101.5233F, 74.64267F),
                                                                               new Prodige.Drawing.PathPoint(98.45239F, 80.32138F),
                                                                               new Prodige.Drawing.PathPoint(95.38269F, 86F),
                                                                               new Prodige.Drawing.PathPoint(47.69067F, 85.98853F),
                                                                               new Prodige.Drawing.PathPoint(0F, 85.97668F),
                                                                               new Prodige.Drawing.PathPoint(3.77832F, 84.64343F),
                                                                               new Prodige.Drawing.PathPoint(105.2151F, 83.16794F, ((Prodige.Drawing.PointType)((byte)(0)))),
                                                                               new Prodige.Drawing.PathPoint(110.8524F, 76.89828F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(120.3724F, 56.03177F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(123.0145F, 44.15427F),
                                                                               new Prodige.Drawing.PathPoint(126.2357F, 29.67685F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(120.1018F, 18.59811F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(106.0833F, 13.57816F),
                                                                               new Prodige.Drawing.PathPoint(101.9407F, 12.09457F),
                                                                               new Prodige.Drawing.PathPoint(90.68396F, 11.87021F),
                                                                               new Prodige.Drawing.PathPoint(82.51306F, 11.70743F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(79.50024F, 11.47198F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(79.69165F, 11.01102F),
                                                                               new Prodige.Drawing.PathPoint(79.83618F, 10.66165F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(81.18286F, 8.13208F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(82.6825F, 5.38974F),
                                                                               new Prodige.Drawing.PathPoint(85.4104F, 0.4035034F),
                                                                               new Prodige.Drawing.PathPoint(133.5653F, 0.2930908F),
                                                                               new Prodige.Drawing.PathPoint(181.7196F, 0.1828613F),
                                                                               new Prodige.Drawing.PathPoint(178.6571F, 1.164764F),
                                                                               new Prodige.Drawing.PathPoint(163.334F, 6.077209F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(149.8026F, 22.53622F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(142.3983F, 45.26663F),
                                                                               new Prodige.Drawing.PathPoint(134.5658F, 69.31366F, ((Prodige.Drawing.PointType)((byte)(1)))),
                                                                               new Prodige.Drawing.PathPoint(118.9447F, 86F, ((Prodige.Drawing.PointType)((byte)(2)))),
                                                                               new Prodige.Drawing.PathPoint(104.2665F, 86F),
                                                                               new Prodige.Drawing.PathPoint(102.6688F, 86F),
                                                                               new Prodige.Drawing.PathPoint(105.2151F, 83.16794F)});
            this.path1.Style = ProtectedStrings.Get(520090);
            // 
            // Linear_logo
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                                                                     this.group1});
            this.Styles.Add(new Prodige.Drawing.Styles.Style(ProtectedStrings.Get(520090), null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)))), null, null));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        #region Symbol Locals
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.Path path1;
        #endregion

        /// <summary>
        /// Replaces path1's own fill and calls Invalidate so the new fill is redrawn; the path's
        /// style name and the registered style stay unchanged.
        /// </summary>
        public Prodige.Drawing.Styles.Fill LogoFill {
            get { return this.path1.Fill; }
            set { this.path1.Fill = value; Invalidate(); }
        }
    }
}
