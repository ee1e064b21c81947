/*
 * Draws a warning sign: a red-styled outline shape, a white triangle inside it, and an exclamation
 * mark made of a bar path and a dot ellipse, all nested under group2. The constructor puts a fresh
 * SolidFill on group2, and setting Opacity stores the value and writes it onto that fill through
 * updateGUI.
 */
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
    /// <summary>
    /// Warning: Non Interactive by default
    /// </summary>
    public class Warning : Picture
    {
        /// <summary>
        /// Stays 0 until Opacity is first set, because the constructor never applies it.
        /// </summary>
        private float _opacity;

        #region Ctor
        public Warning()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.group2.Fill = new SolidFill();
            (this.group2.Fill as SolidFill).ResetColor();
        }
        #endregion

        #region Properties
        public float Opacity
        {
            get
            {
                return this._opacity;
            }
            set
            {
                this._opacity = value;
                this.updateGUI();
            }
        }
        #endregion

        #region Utility
        private void updateGUI()
        {
            //Update the opacity
            this.group2.Fill.Opacity = this._opacity;
        }
        #endregion

        #region Prodige Generated
        private Group group1;
        private Path path2231;
        private Polyline polygon2233;
        private Path path2235;
        private Ellipse ellipse1;
        private Group group2;
        private void InitializeComponent()
        {
            this.group1 = new Group();
            this.path2231 = new Path();
            this.polygon2233 = new Polyline();
            this.path2235 = new Path();
            this.ellipse1 = new Ellipse();
            this.group2 = new Group();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.group1.Elements.AddRange(new Element[] {
            this.path2231,
            this.polygon2233,
            this.path2235});
            this.path2231.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.path2231.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(887.649F, 574.202F, Prodige.Drawing.PointType.MoveTo),
            new PathPoint(608.242F, 90.258F),
            new PathPoint(603.863F, 82.67401F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(595.771F, 78F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(587.013F, 78F),
            new PathPoint(578.254F, 78F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(570.162F, 82.67401F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(565.783F, 90.258F),
            new PathPoint(286.378F, 574.202F),
            new PathPoint(282F, 581.786F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(282F, 591.132F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(286.378F, 598.718F),
            new PathPoint(290.757F, 606.302F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(298.85F, 610.974F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(307.608F, 610.974F),
            new PathPoint(866.419F, 610.974F),
            new PathPoint(875.177F, 610.974F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(883.271F, 606.302F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(887.649F, 598.718F),
            new PathPoint(892.028F, 591.132F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(892.026F, 581.786F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(887.649F, 574.202F)});
            this.path2231.Style = "warning";
            this.polygon2233.Closed = true;
            this.polygon2233.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.polygon2233.Fill = new SolidFill(System.Drawing.Color.White);
            this.polygon2233.Points.AddRange(new Vector[] {
            new Vector(367.052F, 552.139F),
            new Vector(806.977F, 552.139F),
            new Vector(587.013F, 171.154F),
            new Vector(367.052F, 552.139F)});
            this.path2235.PathPoints.AddRange(new PathPoint[] {
            new PathPoint(564.948F, 412.622F, Prodige.Drawing.PointType.MoveTo),
            new PathPoint(566.151F, 424.11F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(568.157F, 432.666F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(570.966F, 438.286F),
            new PathPoint(573.774F, 443.909F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(578.789F, 446.716F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(586.009F, 446.716F),
            new PathPoint(586.35F, 446.716F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(587.676F, 446.716F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(588.015F, 446.716F),
            new PathPoint(595.236F, 446.716F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(600.251F, 443.909F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(603.06F, 438.286F),
            new PathPoint(605.869F, 432.666F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(607.874F, 424.11F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(609.078F, 412.622F),
            new PathPoint(615.498F, 323.869F),
            new PathPoint(616.701F, 306.576F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(617.303F, 294.162F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(617.303F, 286.626F),
            new PathPoint(617.303F, 276.375F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(614.395F, 268.375F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(608.578F, 262.631F),
            new PathPoint(603.049F, 257.173F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(595.19F, 254.042F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(587.012F, 254.042F),
            new PathPoint(578.834F, 254.042F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(570.976F, 257.173F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(565.449F, 262.631F),
            new PathPoint(559.6331F, 268.375F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(556.723F, 276.375F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(556.723F, 286.626F),
            new PathPoint(556.723F, 294.162F, Prodige.Drawing.PointType.CurveTo),
            new PathPoint(557.325F, 306.576F, Prodige.Drawing.PointType.CurveNoInterpolationThrough),
            new PathPoint(558.528F, 323.869F),
            new PathPoint(564.948F, 412.622F)});
            this.path2235.Style = "warning";
            this.ellipse1.Location = new Vector(552.513F, 466F);
            this.ellipse1.Scaling = new Scaling(0.8F, 0.8F);
            this.ellipse1.Size = new FSize(69F, 69F);
            this.ellipse1.Style = "warning";
            this.group2.Elements.AddRange(new Element[] {
            this.group1,
            this.ellipse1});
            this.Elements.AddRange(new Element[] {
            this.group2});
            this.Styles.Add(new Style("warning", null, new SolidFill(System.Drawing.Color.Red), null, null));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
