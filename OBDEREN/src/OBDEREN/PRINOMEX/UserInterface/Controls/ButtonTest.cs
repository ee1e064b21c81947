/*
 * A clickable button drawn as a rounded body, a gradient shadow and a shine strip inside a
 * clipping group, with a text label laid over them. The constructor builds these shapes and then
 * records the group's starting bounds, which later resizing scales the label from. Hover and press
 * set the fills to full opacity, while the normal state restores a settable opacity. With the
 * custom-scaled-text flag on, resizing moves the group and rescales the label; otherwise the base
 * class handles bounds.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using System.Drawing;
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;

	public class ButtonTest : Button 
	{
        /// <summary>
        /// Fill opacity for the normal state; it starts at 1, so until it is changed all states
        /// look alike.
        /// </summary>
        private float _normalOpacity;
        private string _buttonText;
        private FRectangle _originalBounds;
        private bool _useCustomScaledText;
        #region Constructors and Destructors
        public ButtonTest()
        {
            this._normalOpacity = 1;
            
            this.InitializeComponent();

            // Read after InitializeComponent so it holds the laid-out group bounds that
            // SetBoundsCore scales the label from.
            this._originalBounds = this.displayGroup.Bounds;
        }
		#endregion
        
        public string ButtonText
        {
            get => this._buttonText;
            set 
            {
                this._buttonText = value; 
                this.updateDisplay();
            }
        }

        public override  Prodige.Drawing.Element bodyElement => this.body;


        /// <summary>
        /// Applied at once only in the normal state; otherwise OnButtonNormal applies it on the
        /// next return to normal.
        /// </summary>
        public float NormalOpacity { get => this._normalOpacity; set { this._normalOpacity = value; if (this.State == ButtonState.Normal) this.setOpacity(value); } }
        protected override void OnButtonNormal()
        {
            this.setOpacity(this._normalOpacity);
        }

        protected override void OnButtonDown()
        {
            this.setOpacity(1);
        }

        protected override void OnButtonOver()
        {
            this.setOpacity(1);
        }

        protected override FRectangle GetBoundsCore()
        {
            return this.displayGroup.Bounds;
        }

        /// <summary>
        /// Each side is raised to at least 16, so a 10x40 request becomes 16x40; returning false
        /// tells the caller nothing changed.
        /// </summary>
        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
            if (this._useCustomScaledText)
            {
                const float minSize = 16;
                if (newBounds.Width < minSize)
                {
                    newBounds.Width = minSize;
                }
                if (newBounds.Height < minSize)
                {
                    newBounds.Height = minSize;
                }

                if (newBounds == this.body.Bounds)
                {
                    return false;
                }

                // Scale the display
                this.displayGroup.Bounds = newBounds;

                // Scale the text, but do so in a dynamic way such that circles
                // and squares remain circles and squares
                ScalingTranslation t = new ScalingTranslation(this._originalBounds, newBounds, true);
                
                // Resetting first makes each scaling relative to the original layout, so repeated
                // resizes do not compound.
                this._pointText.ResetTransformation();
                this._pointText.TransformBy(t);

                return true;
            }
            else
            {
                return base.SetBoundsCore(newBounds, changes);
            }
        }

        /// <summary>
        /// Each shape and its fill is checked for null before its opacity is set.
        /// </summary>
        private void setOpacity(float opacity)
        {
            if (this.body != null && this.body.Fill != null)
            {
                this.body.Fill.Opacity = opacity;
            }
            if (this.displayShadow != null && this.displayShadow.Fill != null)
            {
                this.displayShadow.Fill.Opacity = opacity;
            }
            if (this.displayShine != null && this.displayShine.Fill != null)
            {
                this.displayShine.Fill.Opacity = opacity;
            }
        }

        private void updateDisplay()
        {
            // Replaces the "point" placeholder text set in InitializeComponent.
            this._pointText.Text = this._buttonText;
        }

        /// <summary>
        /// Body and shadow share location and size so the shadow gradient covers the body exactly,
        /// while the shine is a thin strip near its top.
        /// </summary>
        private void InitializeComponent()
        {
            TextAppearance textAppearance = new TextAppearance();
            PathGradientFill pathGradientFill = new PathGradientFill(GradientType.Linear);
            PathGradientFill pathGradientFill2 = new PathGradientFill(GradientType.Linear);
            TextAppearance textAppearance2 = new TextAppearance();

            // body
            this.body = new Prodige.Drawing.Rectangle();
            this.displayShadow = new Prodige.Drawing.Rectangle();
            this.displayShine = new Prodige.Drawing.Rectangle();
            this.displayGroup = new Prodige.Drawing.Group();

            //_pointText
            this._pointText = new Prodige.Drawing.PointText();


            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // body
            // 
            this.body.CornerRadii = new Radii(10F);
            this.body.DrawAction = ShapeDrawAction.Fill;
            this.body.Location = new Vector(6F, 4F);
            this.body.Size = new FSize(192F, 40F);
            this.body.Style = "Black";
            textAppearance.HorizontalAlignment = StringAlignment.Center;
            textAppearance.Trimming = StringTrimming.None;
            textAppearance.VerticalAlignment = StringAlignment.Center;
            textAppearance.Wrap = false;
            this.body.TextAppearance = textAppearance;
            // 
            // displayShadow
            // 
            this.displayShadow.CornerRadii = new Radii(10F);
            this.displayShadow.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill.Bounds = new FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill.EndOpacity = 0F;
            pathGradientFill.FocusScaling = new Scaling(0.91F, 0.75F);
            pathGradientFill.Quality = PathGradientQuality.Low;
            pathGradientFill.StartColor = Color.FromArgb(198, 0, 0, 64);
            pathGradientFill.StartOpacity = 0.7764706F;
            this.displayShadow.Fill = pathGradientFill;
            this.displayShadow.Location = new Vector(6F, 4F);
            this.displayShadow.Size = new FSize(192F, 40F);
            // 
            // displayShine
            // 
            this.displayShine.CornerRadii = new Radii(10F, 5F);
            this.displayShine.DrawAction = ShapeDrawAction.Fill;
            pathGradientFill2.BlendFocus = 0F;
            pathGradientFill2.EndOpacity = 0F;
            pathGradientFill2.FocusPoint = new Vector(0.5F, 0.3F);
            pathGradientFill2.FocusScaling = new Scaling(0.91F, 0F);
            pathGradientFill2.StartColor = Color.FromArgb(240, 255, 255, 255);
            pathGradientFill2.StartOpacity = 0.9411765F;
            pathGradientFill2.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.displayShine.Fill = pathGradientFill2;
            this.displayShine.Location = new Vector(10F, 6F);
            this.displayShine.Size = new FSize(184F, 9F);
            // 
            // displayGroup
            // 
            this.displayGroup.Elements.AddRange(new Element[] {
            this.body,
            this.displayShadow,
            this.displayShine});
            this.displayGroup.WindowOperation = WindowOperation.Clip;
            // 
            // point
            // 
            this._pointText.Location = new Vector(99F, 24F);
            this._pointText.Text = "point";
            textAppearance2.HorizontalAlignment = StringAlignment.Center;
            textAppearance2.Size = 14F;
            textAppearance2.Trimming = StringTrimming.Word;
            textAppearance2.VerticalAlignment = StringAlignment.Center;
            textAppearance2.Wrap = true;
            this._pointText.TextAppearance = textAppearance2;
            // 
            // ButtonTest
            // 
            this.Elements.AddRange(new Element[] {displayGroup, this._pointText});
            
            this.ThemeReferences.AddRange(new ThemeReference[] {
                BaseThemes.Reference});
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Prodige.Drawing.Rectangle body;
        private Prodige.Drawing.Rectangle displayShadow;
        private Prodige.Drawing.Rectangle displayShine;
        private Prodige.Drawing.Group displayGroup;
        private Prodige.Drawing.PointText _pointText;
    }
}
