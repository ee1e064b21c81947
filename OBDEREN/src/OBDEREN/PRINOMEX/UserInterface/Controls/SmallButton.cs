/*
 * Draws a small button from three rounded rectangles in one group: a styled body that holds the
 * text, a gradient shadow over the same area, and a thin shine strip near the top. The constructor
 * runs InitializeComponent, which sets up each shape before adding them to the group and the group
 * to the picture.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using Prodige.Drawing.Styles;

    public class SmallButton : Prodige.Drawing.Picture
    {
        private string _buttonText;


        /// <summary>
        /// The getter returns the stored field, so it stays null until set, even though the body
        /// first shows "Button".
        /// </summary>
        public string ButtonText
        {
            get
            {
                return this._buttonText;
            }
            set
            {
                _buttonText = value;
                // The body is created by its field initializer, so it already exists when this
                // setter runs.
                body.Text = value;
            }
        }


        public SmallButton() : base()
        {
            this.InitializeComponent();
        }


        #region InitializeComponent

        private Prodige.Drawing.Rectangle body = new Prodige.Drawing.Rectangle();
        /// <summary>
        /// The shadow shares the body's location and size, so it covers the whole button face.
        /// </summary>
        private Prodige.Drawing.Rectangle displayShadow = new Prodige.Drawing.Rectangle();
        /// <summary>
        /// The shine spans x 7 to 53, just inside the body's 6 to 54, and y 6 to 15, two units
        /// below the body's top edge at 4.
        /// </summary>
        private Prodige.Drawing.Rectangle displayShine = new Prodige.Drawing.Rectangle();
        private Prodige.Drawing.Group displayGroup = new Prodige.Drawing.Group();

        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.ElementBounds);
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.ElementBounds);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            // 
            // body
            // 
            this.body.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.body.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;

            this.body.Location = new Prodige.Drawing.Vector(6F, 4F);
            this.body.Size = new Prodige.Drawing.FSize(48F, 40F);
            this.body.Style = "BlueButton";
            this.body.Text = "Button";
            // 
            // displayShadow
            // 
            this.displayShadow.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.displayShadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;

            pathGradientFill1.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill1.EndOpacity = 0F;
            pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
            pathGradientFill1.Quality = Prodige.Drawing.Styles.PathGradientQuality.High;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            pathGradientFill1.StartOpacity = 0.7764706F;
            this.displayShadow.Fill = pathGradientFill1;
            this.displayShadow.Location = new Prodige.Drawing.Vector(6F, 4F);
            this.displayShadow.Size = new Prodige.Drawing.FSize(48F, 40F);
            // 
            // displayShine
            // 
            this.displayShine.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.displayShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;

            pathGradientFill2.BlendFocus = 0F;
            pathGradientFill2.EndOpacity = 0F;
            pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
            pathGradientFill2.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
            pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill2.StartOpacity = 0.9411765F;
            pathGradientFill2.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.displayShine.Fill = pathGradientFill2;
            this.displayShine.Location = new Prodige.Drawing.Vector(6.999997F, 6F);
            this.displayShine.Size = new Prodige.Drawing.FSize(46.00002F, 9F);
            // 
            // displayGroup
            // 
            this.displayGroup.Elements.AddRange(new Prodige.Drawing.Element[] {
            body,
            displayShadow,
            displayShine});
            this.displayGroup.WindowOperation = Prodige.Drawing.WindowOperation.Contract;
            // 
            // Prodige.Drawing.Picture
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            displayGroup});

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
