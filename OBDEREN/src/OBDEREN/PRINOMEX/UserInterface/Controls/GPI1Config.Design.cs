/*
 * Draws a fixed panel titled Controls: a gradient-filled rounded frame holding four rounded rows,
 * each with a button and a label, and three of them with a blue rule line. The constructor builds
 * all of it through InitializeComponent.
 */
using Prodige.Drawing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class GPI1Config : Prodige.Drawing.Picture
    {
        private SmallButton smallButton1;
        private Prodige.Drawing.PointText pointText2;
        private SmallButton smallButton2;
        private Prodige.Drawing.PointText pointText3;
        private SmallButton smallButton3;
        private Prodige.Drawing.PointText pointText4;
        private SmallButton smallButton4;
        private Prodige.Drawing.PointText pointText6;
        private Prodige.Drawing.Polyline polyline1;
        private Prodige.Drawing.Polyline polyline2;
        private Prodige.Drawing.Polyline polyline3;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle3;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle5;
        private Prodige.Drawing.Rectangle rectangle9;
        private Prodige.Drawing.PointText pointText9;
        private Prodige.Drawing.Polyline polyline4;

        public GPI1Config()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Elements choose their styles by name, so those strings must match the Styles added
        /// below; SmallButtonStyle also refers to ButtonStyle.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.Stroke stroke_polyline1_ = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Blue);
            Prodige.Drawing.Styles.Stroke stroke_polyline2_ = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Blue);
            Prodige.Drawing.Styles.Stroke stroke_polyline3_ = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Blue);
            Prodige.Drawing.Styles.PathGradientFill fill_rectangle9_ =
                new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(1));
            Prodige.Drawing.Styles.Stroke stroke_rectangle9_ = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.Gray);
            Prodige.Drawing.Styles.TextAppearance defaultAppearance_pointText9_ = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.Stroke stroke_polyline4_ = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(255, 255, 255));
            Prodige.Drawing.Styles.TextAppearance textAppearance_pointText2_1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.Blue);
            Prodige.Drawing.Styles.TextAppearance textAppearance_pointText3_1 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance_pointText4_1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(128, 128, 255));

            pointText2 = new Prodige.Drawing.PointText();
            pointText3 = new Prodige.Drawing.PointText();
            pointText4 = new Prodige.Drawing.PointText();
            pointText6 = new Prodige.Drawing.PointText();
            polyline1 = new Prodige.Drawing.Polyline();
            polyline2 = new Prodige.Drawing.Polyline();
            polyline3 = new Prodige.Drawing.Polyline();
            rectangle2 = new Prodige.Drawing.Rectangle();
            rectangle3 = new Prodige.Drawing.Rectangle();
            rectangle4 = new Prodige.Drawing.Rectangle();
            rectangle5 = new Prodige.Drawing.Rectangle();
            rectangle9 = new Prodige.Drawing.Rectangle();
            pointText9 = new Prodige.Drawing.PointText();
            polyline4 = new Prodige.Drawing.Polyline();
            smallButton1 = new SmallButton();
            smallButton2 = new SmallButton();
            smallButton3 = new SmallButton();
            smallButton4 = new SmallButton();
            ((System.ComponentModel.ISupportInitialize)smallButton1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)smallButton2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)smallButton3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)smallButton4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();

            pointText2.Location = new Prodige.Drawing.Vector(82F, 125F);
            pointText2.Style = "LabelStyle";
            pointText2.Text = "I<sub>MAX</sub>";
            pointText2.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Absolute);

            pointText3.Location = new Prodige.Drawing.Vector(82F, 176F);
            pointText3.Style = "LabelStyle";
            pointText3.Text = "V<sub>MAX</sub>";
            pointText3.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Absolute);

            pointText4.Location = new Prodige.Drawing.Vector(82F, 231F);
            pointText4.Style = "LabelStyle";
            pointText4.Text = "V<sub>OUT</sub>";
            pointText4.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Absolute);

            pointText6.Location = new Prodige.Drawing.Vector(82F, 283F);
            pointText6.Style = "LabelStyle";
            pointText6.Text = "PGOOD";
            pointText6.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.Absolute);

            polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
                new Vector(36.5F, 164F),
                new Vector(61.5F, 164F)});
            stroke_polyline1_.Width = 2F;
            polyline1.Stroke = stroke_polyline1_;

            polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
                new Vector(37.5F, 112F),
                new Vector(62.5F, 112F)});
            stroke_polyline2_.Width = 2F;
            polyline2.Stroke = stroke_polyline2_;

            polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
                new Vector(35.5F, 276F),
                new Vector(66.5F, 276F)});
            stroke_polyline3_.Width = 2F;
            polyline3.Stroke = stroke_polyline3_;

            rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            rectangle2.Location = new Prodige.Drawing.Vector(21F, 102F);
            rectangle2.Size = new Prodige.Drawing.FSize(188F, 47F);
            rectangle2.Style = "HighlightStyle";

            rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F);
            rectangle3.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(223, 230, 253));
            rectangle3.Location = new Prodige.Drawing.Vector(21F, 155F);
            rectangle3.Size = new Prodige.Drawing.FSize(188F, 47F);

            rectangle4.CornerRadii = new Prodige.Drawing.Radii(10F);
            rectangle4.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(223, 230, 253));
            rectangle4.Location = new Prodige.Drawing.Vector(21F, 209F);
            rectangle4.Size = new Prodige.Drawing.FSize(188F, 47F);

            rectangle5.CornerRadii = new Prodige.Drawing.Radii(10F);
            rectangle5.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(223, 230, 253));
            rectangle5.Location = new Prodige.Drawing.Vector(21F, 263F);
            rectangle5.Size = new Prodige.Drawing.FSize(188F, 47F);

            rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
            fill_rectangle9_.EndColor = System.Drawing.Color.FromArgb(210, 210, 255);
            fill_rectangle9_.FocusScaling = new Prodige.Drawing.Scaling(0.92F, 0.92F);
            fill_rectangle9_.StartColor = System.Drawing.Color.Black;
            rectangle9.Fill = fill_rectangle9_;
            rectangle9.Location = new Prodige.Drawing.Vector(5F, 63F);
            rectangle9.Size = new Prodige.Drawing.FSize(254F, 259F);
            stroke_rectangle9_.Width = 4F;
            rectangle9.Stroke = stroke_rectangle9_;

            pointText9.Location = new Prodige.Drawing.Vector(15F, 83F);
            pointText9.Text = "Controls";
            defaultAppearance_pointText9_.FontStyle = System.Drawing.FontStyle.Bold;
            defaultAppearance_pointText9_.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText9.TextAppearance = defaultAppearance_pointText9_;

            polyline4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
                new Vector(20F, 95F),
                new Vector(240F, 95F)});
            stroke_polyline4_.Width = 0F;
            polyline4.Stroke = stroke_polyline4_;

            smallButton1.ButtonText = "HPOD";
            smallButton1.Location = new Prodige.Drawing.Vector(26F, 105F);
            smallButton1.Style = "ButtonStyle";

            smallButton2.ButtonText = "HPOD";
            smallButton2.Location = new Prodige.Drawing.Vector(26F, 158F);
            smallButton2.Style = "ButtonStyle";

            smallButton3.ButtonText = "HPOD ";
            smallButton3.Location = new Prodige.Drawing.Vector(26F, 214F);
            smallButton3.Style = "SmallButtonStyle";

            smallButton4.ButtonText = "HPOD ";
            smallButton4.Location = new Prodige.Drawing.Vector(26F, 266F);
            smallButton4.Style = "SmallButtonStyle";

            this.Elements.AddRange(new Prodige.Drawing.Element[] {
                rectangle9,
                rectangle5,
                rectangle4,
                rectangle3,
                rectangle2,
                smallButton1,
                pointText2,
                smallButton2,
                pointText3,
                smallButton3,
                pointText4,
                smallButton4,
                pointText6,
                polyline1,
                polyline2,
                polyline3,
                pointText9,
                polyline4});
            this.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);

            textAppearance_pointText2_1.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance_pointText2_1.Size = 12F;

            textAppearance_pointText3_1.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance_pointText3_1.Size = 8F;

            textAppearance_pointText4_1.FontStyle = System.Drawing.FontStyle.Italic;
            textAppearance_pointText4_1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance_pointText4_1.Size = 9F;

            Styles.Add(new Prodige.Drawing.Styles.Style("ButtonStyle", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)null, textAppearance_pointText2_1, (Prodige.Drawing.Styles.RenderAppearance)null));
            Styles.Add(new Prodige.Drawing.Styles.Style("SmallButtonStyle", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)null, textAppearance_pointText3_1, (Prodige.Drawing.Styles.RenderAppearance)null, "ButtonStyle", default(Prodige.Drawing.Styles.StylePrecedence)));
            Styles.Add(new Prodige.Drawing.Styles.Style("LabelStyle", (Prodige.Drawing.Styles.Stroke)null, (Prodige.Drawing.Styles.Fill)null, textAppearance_pointText4_1, (Prodige.Drawing.Styles.RenderAppearance)null));
            Styles.Add(new Prodige.Drawing.Styles.Style("HighlightStyle", (Prodige.Drawing.Styles.Stroke)null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(255, 224, 192)), (Prodige.Drawing.Styles.TextAppearance)null, (Prodige.Drawing.Styles.RenderAppearance)null));
            this.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(64, 64, 64));

            ((System.ComponentModel.ISupportInitialize)smallButton1).EndInit();
            ((System.ComponentModel.ISupportInitialize)smallButton2).EndInit();
            ((System.ComponentModel.ISupportInitialize)smallButton3).EndInit();
            ((System.ComponentModel.ISupportInitialize)smallButton4).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
