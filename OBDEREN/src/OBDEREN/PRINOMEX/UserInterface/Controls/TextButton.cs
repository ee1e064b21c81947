/*
 * Draws a rounded button from a clipped group of three stacked rectangles: a styled base, a
 * gradient face that shows the label, and a thin highlight strip near its top edge.
 */
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class TextButton : Prodige.Drawing.Picture
    {
        private bool _depressed;
        private string _labelText;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle5;
        private Prodige.Drawing.Rectangle rectangle6;
        private Prodige.Drawing.Group group3;


        public TextButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the flag; nothing in this class reads it to change the drawing.
        /// </summary>
        public bool Depressed
        {
            get { return _depressed; }
            set { _depressed = value; }
        }
        public string LabelText
        {
            get { return _labelText; }
            set 
            { 
                _labelText = value;
                // The face rectangle draws the label, so setting this replaces its initial
                // "Select" text.
                rectangle5.Text = value;
            }
        }              
 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextButton));
            Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Ellipse);
            Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Ellipse);
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.rectangle6 = new Prodige.Drawing.Rectangle();
            this.group3 = new Prodige.Drawing.Group();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle4
            // 
            this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle4.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.rectangle4.Location = new Prodige.Drawing.Vector(427F, 122F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle4.Style = ((Prodige.Drawing.Styles.ShapeStyle)(resources.GetObject("rectangle4.Style")));
            textAppearance1.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance1.Trimming = System.Drawing.StringTrimming.None;
            textAppearance1.VerticalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance1.Wrap = false;
            this.rectangle4.TextAppearance = textAppearance1;
            // 
            // rectangle5
            // 
            this.rectangle5.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle5.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill1.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill1.EndOpacity = 0F;
            pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
            pathGradientFill1.Quality = Prodige.Drawing.Styles.PathGradientQuality.Normal;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(198, 0, 0, 64);
            pathGradientFill1.StartOpacity = 0.7764706F;
            this.rectangle5.Fill = pathGradientFill1;
            this.rectangle5.Location = new Prodige.Drawing.Vector(427F, 122F);
            this.rectangle5.Size = new Prodige.Drawing.FSize(132F, 54F);
            this.rectangle5.Text = "Select";
            textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance2.Size = 14F;
            this.rectangle5.TextAppearance = textAppearance2;
            // 
            // rectangle6
            // 
            this.rectangle6.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.rectangle6.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill2.BlendFocus = 0F;
            pathGradientFill2.EndOpacity = 0F;
            pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
            pathGradientFill2.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
            pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(240, 255, 255, 255);
            pathGradientFill2.StartOpacity = 0.9411765F;
            pathGradientFill2.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.rectangle6.Fill = pathGradientFill2;
            this.rectangle6.Location = new Prodige.Drawing.Vector(429.7502F, 124.6999F);
            this.rectangle6.Size = new Prodige.Drawing.FSize(126.5001F, 12.14999F);
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle4,
            this.rectangle5,
            this.rectangle6});
            this.group3.WindowOperation = Prodige.Drawing.WindowOperation.Clip;
            // 
            // TextButton
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.group3});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
