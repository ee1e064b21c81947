/*
 * Draws a label as two overlapping text elements on a Picture: a front text and a copy offset by
 * 1.5 units, which setup leaves hidden. The setters below write text, size and alignment to both
 * elements so the two stay in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ShadowLabel : Picture
    {
        private bool _centerText;
        private PointText pointText2;
        private PointText pointText1;

        public ShadowLabel()
        {
            InitializeComponent();
            pointText2.Visible = false;
        }

        public string Label
        {
            // Reading only the front text is enough because the setter always writes the same
            // value to both.
            get => pointText1.Text;
            set
            {
                pointText2.Text = value;
                pointText1.Text = value;
            }
        }

        public Single TextSize
        {
            get => pointText1.TextAppearance.Size;
            set => pointText1.TextAppearance.Size = pointText2.TextAppearance.Size = value;
        }

        public bool CenterText
        {
            get => _centerText;
            set
            {
                _centerText = value;
                pointText1.TextAppearance.HorizontalAlignment = value ? StringAlignment.Center : StringAlignment.Near;
                pointText2.TextAppearance.HorizontalAlignment = value ? StringAlignment.Center : StringAlignment.Near;
            }
        }

        public void SetColors(Color fgColor, Color shadowColor)
        {
            // All four fills must be SolidFill; otherwise the cast yields null and the colour
            // assignment below throws.
            var selfill = pointText1.TextAppearance.Fill as SolidFill;
            var selstroke = pointText1.TextAppearance.Stroke.Fill as SolidFill;
            var shfill = pointText2.TextAppearance.Fill as SolidFill;
            var shstroke = pointText2.TextAppearance.Stroke.Fill as SolidFill;

            selfill.Color = fgColor;
            selstroke.Color = fgColor;
            shfill.Color = shadowColor;
            shstroke.Color = shadowColor;
        }

        public FRectangle GetTextPixelBounds()
        {
            // Uses only the front text's pixel bounds, converted from device to element
            // coordinates, so the 1.5 offset of the copy is not included.
            return RectangleDeviceToElement((FRectangle)pointText1.GetTextPixelBounds());
        }

        private void InitializeComponent()
        {
            TextAppearance textAppearance2 = new TextAppearance(System.Drawing.Color.FromArgb(136, 64, 64, 64));
            Prodige.Drawing.Styles.RenderAppearance renderAppearance2 = new RenderAppearance();
            TextAppearance textAppearance1 = new TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.RenderAppearance renderAppearance1 = new RenderAppearance();
            pointText2 = new PointText();
            pointText1 = new PointText();
            ((ISupportInitialize)this).BeginInit();
            this.pointText2.Location = new Vector(32F, 18F);
            this.pointText2.RenderAppearance = new RenderAppearance(System.Drawing.Drawing2D.CompositingQuality.GammaCorrected);
            this.pointText2.Text = "--";
            textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance2.HorizontalAlignment = StringAlignment.Near;
            textAppearance2.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textAppearance2.Stroke = new Stroke(System.Drawing.Color.FromArgb(30, 0, 0, 0));
            textAppearance2.StrokeVisible = true;
            this.pointText2.TextAppearance = textAppearance2;
            this.pointText2.TransformationReference = new TransformationReference(TransformationReferenceType.Document);
            this.pointText2.Translation = new Vector(1.5F, 1.5F);
            this.pointText2.Visible = false;
            this.pointText1.Location = new Vector(32F, 18F);
            renderAppearance2.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            renderAppearance2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.pointText1.RenderAppearance = renderAppearance2;
            this.pointText1.Text = "--";
            textAppearance1.FillVisible = true;
            textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance1.HorizontalAlignment = StringAlignment.Near;
            textAppearance1.RenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            textAppearance1.Stroke = new Stroke(System.Drawing.Color.FromArgb(128, 255, 255, 255));
            textAppearance1.StrokeVisible = true;
            this.pointText1.TextAppearance = textAppearance1;
            this.pointText1.TransformationReference = new TransformationReference(TransformationReferenceType.Document);
            Elements.AddRange(new Element[] { pointText2, pointText1 });
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.RenderAppearance = renderAppearance1;
            ((ISupportInitialize)this).EndInit();
        }

    }
}
