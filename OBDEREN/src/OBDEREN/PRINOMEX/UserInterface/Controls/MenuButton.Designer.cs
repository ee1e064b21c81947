#pragma warning disable 1591

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    partial class MenuButton
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupMarginHigh = new Prodige.Drawing.Group();
            this.rectOutline = new Prodige.Drawing.Rectangle();
            this.labelText = new Prodige.Drawing.PointText();
            this.group1 = new Prodige.Drawing.Group();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.polyline8 = new Prodige.Drawing.Polyline();
            this.ellipse1 = new Prodige.Drawing.Ellipse();
            this.ellipse2 = new Prodige.Drawing.Ellipse();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.groupMarginHigh,
            this.ellipse1,
            this.ellipse2});
            this.rectOutline.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectOutline.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))))); // selected
            this.rectOutline.Location = new Prodige.Drawing.Vector(75F, 188F);
            this.rectOutline.Size = new Prodige.Drawing.FSize(276F, 59F);
            this.labelText.Location = new Prodige.Drawing.Vector(227F, 218F);
            this.labelText.Text = "Display";
            this.labelText.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { FontStyle = System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, HorizontalAlignment = System.Drawing.StringAlignment.Near, Size = 12F };
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle1.Location = new Prodige.Drawing.Vector(93F, 191F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle1.Style = "";
            this.rectangle1.TextAppearance = new Prodige.Drawing.Styles.TextAppearance() { HorizontalAlignment = System.Drawing.StringAlignment.Center, Trimming = System.Drawing.StringTrimming.None, VerticalAlignment = System.Drawing.StringAlignment.Center, Wrap = false };
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle2.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.GradientToCenter) { Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F), EndOpacity = 0F, FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F), Quality = Prodige.Drawing.Styles.PathGradientQuality.None, StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64))))), StartOpacity = 0.7764706F };
            this.rectangle2.Location = new Prodige.Drawing.Vector(93F, 191F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle3.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.GradientToCenter) { BlendFocus = 0F, EndOpacity = 0F, FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F), FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F), StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))), StartOpacity = 0.9411765F, WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp };
            this.rectangle3.Location = new Prodige.Drawing.Vector(95.75016F, 193.6999F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle1,
            this.rectangle2,
            this.rectangle3});
            this.group1.WindowOperation = Prodige.Drawing.WindowOperation.Device;
            this.polyline8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new Prodige.Drawing.Vector[] {
                new Prodige.Drawing.Vector(108F, 232F),
                new Prodige.Drawing.Vector(142F, 232F),
                new Prodige.Drawing.Vector(170F, 204F),
                new Prodige.Drawing.Vector(208F, 204F)});
            this.polyline8.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Black) { EndCap = System.Drawing.Drawing2D.LineCap.Round, StartCap = System.Drawing.Drawing2D.LineCap.Round, Width = 6F };
            this.polyline8.Visible = false;
            this.groupMarginHigh.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectOutline,
            this.labelText,
            this.group1,
            this.polyline8});
            this.ellipse1.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.ellipse1.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.GradientRound) { FocusScaling = new Prodige.Drawing.Scaling(0.41F, 0.41F), GradientColors = { new Prodige.Drawing.Styles.GradientColor(0F, System.Drawing.Color.Black), new Prodige.Drawing.Styles.GradientColor(0.733F, System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))))), new Prodige.Drawing.Styles.GradientColor(1F, System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))) } };
            this.ellipse1.Location = new Prodige.Drawing.Vector(77F, 212F);
            this.ellipse1.Size = new Prodige.Drawing.FSize(14F, 14F);
            this.ellipse1.Visible = false;
            this.ellipse2.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.ellipse2.Fill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.GradientToCenter) { EndColor = System.Drawing.Color.DodgerBlue, FocusScaling = new Prodige.Drawing.Scaling(0.12F, 0.12F), StartColor = System.Drawing.Color.Black };
            this.ellipse2.Location = new Prodige.Drawing.Vector(77F, 212F);
            this.ellipse2.Size = new Prodige.Drawing.FSize(14F, 14F);
            this.ellipse2.Visible = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
        private Prodige.Drawing.Rectangle rectOutline;
        private Prodige.Drawing.PointText labelText;
        private Prodige.Drawing.Rectangle rectangle1;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle3;
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.Polyline polyline8;
        private Prodige.Drawing.Group groupMarginHigh;
        private Prodige.Drawing.Ellipse ellipse1;
        private Prodige.Drawing.Ellipse ellipse2;
    }
}

#pragma warning restore 1591
