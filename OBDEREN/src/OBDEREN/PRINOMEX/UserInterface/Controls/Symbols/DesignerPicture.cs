/*
 * Builds fixed vector symbols as Picture subclasses: a red slashed circle, a NOT gate, an
 * "Offline" badge, a small square, a zigzag and a Schmitt trigger. Each constructor runs
 * InitializeComponent, which creates the elements, sets their geometry and strokes, and adds them
 * to Elements. NotGate and SchmittTrigger also register keyed Styles that their paths refer to.
 * Warning CS0114, for members that hide inherited ones, is off for the whole file.
 */
#pragma warning disable 114
namespace OBDEREN.PRINOMEX.UserInterface.Controls.Symbols
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;

    /// <summary>
    /// Each picture shares one layout: styles and elements are set between BeginInit and EndInit,
    /// and Elements order decides paint order, so later entries draw over earlier ones.
    /// </summary>
    public class NotFound : Picture
    {
        public NotFound()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The 188 by 188 ellipse at (62,42) spans to (250,230), so the slash from (86,200) to
        /// (224,76) stays inside it. The fill is white at alpha 157 of 255, so it is partly
        /// see-through.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke ourStrokeRed = new Prodige.Drawing.Styles.Stroke(Color.Red);
            Prodige.Drawing.Styles.Stroke ourStrokeRed2 = new Prodige.Drawing.Styles.Stroke(Color.Red);
            this.ellipse1 = new Ellipse();
            this.polyline1 = new Polyline();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // ellipse1
            //
            this.ellipse1.Fill = new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(157, 255, 255, 255));
            this.ellipse1.Location = new Prodige.Drawing.Vector(62F, 42F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(188F, 188F);
            ourStrokeRed.Width = 8f;
            this.ellipse1.Stroke = ourStrokeRed;
            // polyline1
            //
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Vector[]{
            new Vector(86F, 200F),
            new Vector(224F, 76F)});
            ourStrokeRed2.Width = 8f;
            this.polyline1.Stroke = ourStrokeRed2;
            // NotFound
            //
            this.Elements.AddRange(new Prodige.Drawing.Element[]{
            this.ellipse1,
            this.polyline1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Ellipse ellipse1;
        private Polyline polyline1;
    }

    public class NotGate : Picture
    {
        public NotGate()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Paths name their style by string key, and the same key must be added to Styles, so
        /// renaming one side alone breaks the link.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke stroke1316 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            Prodige.Drawing.Styles.Stroke stroke2193 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            Prodige.Drawing.Styles.Stroke stroke2247 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            this.group1 = new Group();
            this.path1316 = new Path();
            this.rect2193 = new Path();
            this.path2247 = new Path();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // group1
            //
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[]{
            this.path1316,
            this.rect2193,
            this.path2247});
            // path1316
            //
            this.path1316.DrawAction = ShapeDrawAction.Edge;
            this.path1316.PathPoints.AddRange(new Prodige.Drawing.PathPoint[]{
            new Prodige.Drawing.PathPoint(281F, 186.25F, PointType.Start),
            new Prodige.Drawing.PathPoint(394F, 186.25F)});
            this.path1316.Style = "1002219";
            // rect2193
            //
            this.rect2193.PathPoints.AddRange(new Prodige.Drawing.PathPoint[]{
            new Prodige.Drawing.PathPoint(357F, 107F, PointType.Start),
            new Prodige.Drawing.PathPoint(470.2807F, 186.25F),
            new Prodige.Drawing.PathPoint(357F, 265.4999F),
            new Prodige.Drawing.PathPoint(357F, 107F)});
            this.rect2193.Style = "1002250";
            // path2247
            //
            this.path2247.PathPoints.AddRange(new Prodige.Drawing.PathPoint[]{
            new Prodige.Drawing.PathPoint(514.4702F, 186.0939F, PointType.Start),
            new Prodige.Drawing.PathPoint(514.4702F, 197.5154F, PointType.Control1),
            new Prodige.Drawing.PathPoint(505.2112F, 206.7744F, PointType.Control2),
            new Prodige.Drawing.PathPoint(493.7897F, 206.7744F),
            new Prodige.Drawing.PathPoint(482.3681F, 206.7744F, PointType.Control1),
            new Prodige.Drawing.PathPoint(473.1091F, 197.5154F, PointType.Control2),
            new Prodige.Drawing.PathPoint(473.1091F, 186.0939F),
            new Prodige.Drawing.PathPoint(473.1091F, 174.6724F, PointType.Control1),
            new Prodige.Drawing.PathPoint(482.3681F, 165.4134F, PointType.Control2),
            new Prodige.Drawing.PathPoint(493.7897F, 165.4134F),
            new Prodige.Drawing.PathPoint(505.2112F, 165.4134F, PointType.Control1),
            new Prodige.Drawing.PathPoint(514.4702F, 174.6724F, PointType.Control2),
            new Prodige.Drawing.PathPoint(514.4702F, 186.0939F)});
            this.path2247.Style = "1002268";
            this.path2247.Translation = new Vector(-2.82842F, 0.156093F);
            // NotGate
            //
            this.Elements.AddRange(new Prodige.Drawing.Element[]{
            this.group1});
            stroke1316.Width = 7.5f;
            stroke2193.Width = 7.5f;
            stroke2247.Width = 7.5f;
            this.Styles.Add(new Style("1002219", stroke1316, null, null, null));
            this.Styles.Add(new Style("1002250", stroke2193, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(255, 255, 255)), null, null));
            this.Styles.Add(new Style("1002268", stroke2247, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(255, 255, 255)), null, null));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Group group1;
        private Path path1316;
        private Path rect2193;
        /// <summary>
        /// Four cubic segments approximate a circle about (493.79,186.09) with radius 20.68. The
        /// translation of -2.83 moves its left edge from 473.11 to 470.28, the triangle tip.
        /// </summary>
        private Path path2247;
    }

    public class Offline : Picture
    {
        public Offline()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The text sits near the square's centre: 62+94=156 and 42+94=136, close to 135.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke strokeDarkGray = new Prodige.Drawing.Styles.Stroke(Color.DarkGray);
            Prodige.Drawing.Styles.TextAppearance textAppearanceWhite = new Prodige.Drawing.Styles.TextAppearance(Color.FromArgb(224, 224, 224));
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.pointText1 = new PointText();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // rectangle1
            //
            this.rectangle1.CornerRadii = new Radii(10F);
            this.rectangle1.Fill = new Prodige.Drawing.Styles.SolidFill(Color.Black);
            this.rectangle1.Location = new Prodige.Drawing.Vector(62F, 42F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(188F, 188F);
            strokeDarkGray.DashStyle = DashStyle.Dash;
            strokeDarkGray.Width = 6f;
            this.rectangle1.Stroke = strokeDarkGray;
            // pointText1
            //
            this.pointText1.Location = new Prodige.Drawing.Vector(156F, 135F);
            this.pointText1.Rotation = 321.7456F;
            this.pointText1.Text = "Offline";
            textAppearanceWhite.FontStyle = FontStyle.Bold;
            textAppearanceWhite.HorizontalAlignment = StringAlignment.Center;
            textAppearanceWhite.Size = 26F;
            textAppearanceWhite.VerticalAlignment = StringAlignment.Center;
            this.pointText1.TextAppearance = textAppearanceWhite;
            // Offline
            //
            this.Elements.AddRange(new Prodige.Drawing.Element[]{
            this.rectangle1,
            this.pointText1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Prodige.Drawing.Rectangle rectangle1;
        private PointText pointText1;
    }

    public class pad : Picture
    {
        public pad()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // rectangle1
            //
            this.rectangle1.Location = new Prodige.Drawing.Vector(0F, 0F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(11F, 11F);
            // pad
            //
            this.Elements.AddRange(new Prodige.Drawing.Element[]{
            this.rectangle1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Prodige.Drawing.Rectangle rectangle1;
    }

    /// <summary>
    /// TransformationReference Center makes any rotation or scale turn about the middle of the
    /// zigzag.
    /// </summary>
    public class resistor : Picture
    {
        public resistor()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.polyline1 = new Polyline();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // polyline1
            //
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Vector[]{
            new Vector(20F, 7.121323F),
            new Vector(23.40332F, 7.085472F),
            new Vector(26.83185F, 14.53215F),
            new Vector(33.72161F, 0.1736679F),
            new Vector(38.99028F, 14.24263F),
            new Vector(45.76417F, 0F),
            new Vector(52.76973F, 14.18474F),
            new Vector(59.60167F, 0.05789185F),
            new Vector(63.2492F, 7.005493F),
            new Vector(67.59143F, 7.063416F)});
            this.polyline1.TransformationReference = new TransformationReference(TransformationReferenceType.Center);
            // resistor
            //
            this.Elements.AddRange(new Prodige.Drawing.Element[]{
            this.polyline1});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        /// <summary>
        /// The points run from x 20 to 67.6, peaking alternately near y 0 and 14.5, with both ends
        /// near y 7.
        /// </summary>
        private Polyline polyline1;
    }

    /// <summary>
    /// The two texts take style keys "488848" and "488902", which are defined only as fills with no
    /// stroke.
    /// </summary>
    public class SchmittTrigger : Picture
    {
        public SchmittTrigger()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.TextAppearance textAppearance2605 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance2609 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke488828 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            Prodige.Drawing.Styles.Stroke stroke490956 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            Prodige.Drawing.Styles.Stroke stroke490976 = new Prodige.Drawing.Styles.Stroke(Color.FromArgb(0, 0, 0));
            this.path2164 = new Path();
            this.g2172 = new Group();
            this.path2168 = new Path();
            this.path2170 = new Path();
            this.text2605 = new PointText();
            this.text2609 = new PointText();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // path2164
            //
            this.path2164.DrawAction = ShapeDrawAction.Edge;
            this.path2164.PathPoints.AddRange(new Prodige.Drawing.PathPoint[]{
            new Prodige.Drawing.PathPoint(317F, 122F, PointType.Start),
            new Prodige.Drawing.PathPoint(317F, 193.6995F),
            new Prodige.Drawing.PathPoint(406.9089F, 157.8498F),
            new Prodige.Drawing.PathPoint(317F, 122F)});
            this.path2164.Style = "488828";
            // g2172
            //
            this.g2172.Elements.AddRange(new Prodige.Drawing.Element[]{
            this.path2168,
            this.path2170});
            this.g2172.Scaling = new Scaling(0.7405754F, 1.241505F);
            this.g2172.Shearing = -0.5680994F;
            this.g2172.Translation = new Vector(4.172993F, -1.56904F);
            // path2168
            //
            this.path2168.DrawAction = ShapeDrawAction.Edge;
            this.path2168.PathPoints.AddRange(new Prodige.Drawing.PathPoint[]{
            new Prodige.Drawing.PathPoint(328.3809F, 166.6267F, PointType.Start),
            new Prodige.Drawing.PathPoint(350.3839F, 166.6267F),
            new Prodige.Drawing.PathPoint(350.3839F, 152.2109F)});
            this.path2168.Style = "490956";
            // path2170
            //
            this.path2170.DrawAction = ShapeDrawAction.Edge;
            this.path2170.PathPoints.AddRange(new Prodige.Drawing.PathPoint[]{
            new Prodige.Drawing.PathPoint(362.9029F, 152.2109F, PointType.Start),
            new Prodige.Drawing.PathPoint(340.8998F, 152.2109F),
            new Prodige.Drawing.PathPoint(340.8998F, 166.6267F)});
            this.path2170.Style = "490976";
            // text2605
            //
            this.text2605.Location = new Prodige.Drawing.Vector(325.6555F, 141.3126F);
            this.text2605.Style = "488848";
            this.text2605.Text = "1";
            textAppearance2605.FaceName = "Verdana";
            textAppearance2605.FontStyle = FontStyle.Bold;
            textAppearance2605.Size = 16F;
            textAppearance2605.SizeUnit = GraphicsUnit.Pixel;
            this.text2605.TextAppearance = textAppearance2605;
            // text2609
            //
            this.text2609.Location = new Prodige.Drawing.Vector(324.6555F, 172.1108F);
            this.text2609.Style = "488902";
            this.text2609.Text = "0";
            textAppearance2609.FaceName = "Verdana";
            textAppearance2609.FontStyle = FontStyle.Bold;
            textAppearance2609.Size = 16F;
            textAppearance2609.SizeUnit = GraphicsUnit.Pixel;
            this.text2609.TextAppearance = textAppearance2609;
            // SchmittTrigger
            //
            this.Elements.AddRange(new Prodige.Drawing.Element[]{
            this.path2164,
            this.g2172,
            this.text2605,
            this.text2609});
            stroke488828.Width = 1f;
            stroke490956.Width = 1f;
            stroke490976.Width = 1f;
            this.Styles.Add(new Style("488828", stroke488828, null, null, null));
            this.Styles.Add(new Style("490956", stroke490956, null, null, null));
            this.Styles.Add(new Style("490976", stroke490976, null, null, null));
            this.Styles.Add(new Style("488848", null, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(0, 0, 0)), null, null));
            this.Styles.Add(new Style("488902", null, new Prodige.Drawing.Styles.SolidFill(Color.FromArgb(0, 0, 0)), null, null));
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Path path2164;
        /// <summary>
        /// Scaling, shearing and translation apply to both step paths together.
        /// </summary>
        private Group g2172;
        private Path path2168;
        private Path path2170;
        private PointText text2605;
        private PointText text2609;
    }
}
#pragma warning restore 114
