namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class VirtualLED : Picture
    {
        bool _isLedActive;
        Color _ledActiveColor;

        #region Component Designer generated code

        Path shadow;
        Path outerRim;
        Arc arc1;
        Path closeButton;
        Path innerRim;
        Arc lowerRightResize;
        Ellipse face;
        Path rimShine;
        Pie faceShine;
        Pie pie1;
        Group group1;
        public VirtualLED()
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();
            Display.AnimationInterval = 50;
        }

        public bool IsLedActive
        {
            get 
            {
                return _isLedActive;
            }
            set 
            {
                _isLedActive = value;
                updateColors();
            }
        }
        
        public Color ActiveColor
        {
            get 
            { 
                return _ledActiveColor;
            }
            set
            {
                _ledActiveColor = value;
                updateColors();
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            updateColors();

        }

        private void updateColors()
        {
            PathGradientFill innerRimFill = Styles[Constants.Styles.StdFill].Fill as PathGradientFill;
            if (innerRimFill != null)
            {
                Color inactiveColor = Color.FromArgb(255, (int)(_ledActiveColor.R * 0.2F), (int)(_ledActiveColor.G * 0.2F), (int)(_ledActiveColor.B * 0.2F));
                innerRimFill.EndColor = _isLedActive ? _ledActiveColor : inactiveColor;
            }
            Styles[Constants.Styles.StdFill].Fill = innerRimFill;
        }

        PathPoint[] PathPoints8 =    {
                                 new PathPoint(75.00F, 59.61114F, PointType.Start), 
                                 new PathPoint(75.00F, 65.90102F, PointType.Line), 
                                 new PathPoint(70.29893F, 71.00000F, PointType.Special), 
                                 new PathPoint(64.50004F, 71.00000F), 
                                 new PathPoint(58.70100F, 71.00000F, PointType.Line), 
                                 new PathPoint(54.00000F, 65.90102F, PointType.Special), 
                                 new PathPoint(54.00000F, 59.61114F), 
                                 new PathPoint(54.00000F, 53.32114F, PointType.Line), 
                                 new PathPoint(58.70100F, 48.22219F, PointType.Special), 
                                 new PathPoint(64.50004F, 48.22219F), 
                                 new PathPoint(70.29893F, 48.22219F, PointType.Line), 
                                 new PathPoint(75.00000F, 53.32114F, PointType.Special), 
                                 new PathPoint(75.00000F, 59.61114F, PointType.End, true), 
                                 new PathPoint(73.46336F, 59.61114F, PointType.Start), 
                                 new PathPoint(73.46336F, 64.98055F, PointType.Line), 
                                 new PathPoint(69.45041F, 69.33337F, PointType.Special), 
                                 new PathPoint(64.50004F, 69.33337F), 
                                 new PathPoint(59.54964F, 69.33337F, PointType.Line), 
                                 new PathPoint(55.53658F, 64.98055F, PointType.Special), 
                                 new PathPoint(55.53658F, 59.61114F), 
                                 new PathPoint(55.53658F, 54.24167F, PointType.Line), 
                                 new PathPoint(59.54964F, 49.88885F, PointType.Special), 
                                 new PathPoint(64.50004F, 49.88885F), 
                                 new PathPoint(69.45041F, 49.88885F, PointType.Line), 
                                 new PathPoint(73.46336F, 54.24167F, PointType.Special), 
                                 new PathPoint(73.46336F, 59.61114F, PointType.End, true)};

        PathPoint[] PathPoints9 =    {
                                 new PathPoint(74.59028F, 59.44445F, PointType.Start), 
                                 new PathPoint(74.59028F, 65.58094F, PointType.Line), 
                                 new PathPoint(70.00387F, 70.55555F, PointType.Special), 
                                 new PathPoint(64.34635F, 70.55555F), 
                                 new PathPoint(58.68877F, 70.55555F, PointType.Line), 
                                 new PathPoint(54.10252F, 65.58094F, PointType.Special), 
                                 new PathPoint(54.10252F, 59.44445F), 
                                 new PathPoint(54.10252F, 53.30798F, PointType.Line), 
                                 new PathPoint(58.68877F, 48.33330F, PointType.Special), 
                                 new PathPoint(64.34635F, 48.33330F), 
                                 new PathPoint(70.00387F, 48.33330F, PointType.Line), 
                                 new PathPoint(74.59028F, 53.30798F, PointType.Special), 
                                 new PathPoint(74.59028F, 59.44445F, PointType.End, true), 
                                 new PathPoint(73.25850F, 59.49999F, PointType.Start), 
                                 new PathPoint(73.25850F, 64.80806F, PointType.Line), 
                                 new PathPoint(69.29136F, 69.11104F, PointType.Special), 
                                 new PathPoint(64.39763F, 69.11104F), 
                                 new PathPoint(59.50381F, 69.11104F, PointType.Line), 
                                 new PathPoint(55.53662F, 64.80806F, PointType.Special), 
                                 new PathPoint(55.53662F, 59.49999F), 
                                 new PathPoint(55.53662F, 54.19191F, PointType.Line), 
                                 new PathPoint(59.50381F, 49.88880F, PointType.Special), 
                                 new PathPoint(64.39763F, 49.88880F), 
                                 new PathPoint(69.29136F, 49.88880F, PointType.Line), 
                                 new PathPoint(73.25850F, 54.19191F, PointType.Special), 
                                 new PathPoint(73.25850F, 59.49999F, PointType.End, true)};

        PathPoint[] PathPoints15 =    {
                                 new PathPoint(62.53990F, 50.27846F, PointType.Start), 
                                 new PathPoint(62.29752F, 48.22499F), 
                                 new PathPoint(63.47430F, 48.00000F, PointType.Line), 
                                 new PathPoint(64.67847F, 48.00000F, PointType.Special),  
                                 new PathPoint(65.85521F, 48.22499F), 
                                 new PathPoint(65.61301F, 50.27846F), 
                                 new PathPoint(62.53990F, 50.27846F, PointType.Close, true)};

        PathPoint[] PathPoints18 =    {
                                 new PathPoint(73.56591F, 59.44445F, PointType.Start), 
                                 new PathPoint(73.56591F, 64.96733F, PointType.Line), 
                                 new PathPoint(69.43811F, 69.44442F, PointType.Special), 
                                 new PathPoint(64.34639F, 69.44442F), 
                                 new PathPoint(59.25463F, 69.44442F, PointType.Line), 
                                 new PathPoint(55.12683F, 64.96733F, PointType.Special), 
                                 new PathPoint(55.12683F, 59.44445F), 
                                 new PathPoint(55.12683F, 53.92159F, PointType.Line), 
                                 new PathPoint(59.25463F, 49.44446F, PointType.Special), 
                                 new PathPoint(64.34639F, 49.44446F), 
                                 new PathPoint(69.43811F, 49.44446F, PointType.Line), 
                                 new PathPoint(73.56591F, 53.92159F, PointType.Special), 
                                 new PathPoint(73.56591F, 59.44445F, PointType.End, true), 
                                 new PathPoint(73.05367F, 59.44445F, PointType.Start), 
                                 new PathPoint(73.05367F, 64.66052F, PointType.Line), 
                                 new PathPoint(69.15527F, 68.88891F, PointType.Special), 
                                 new PathPoint(64.34639F, 68.88891F), 
                                 new PathPoint(59.53746F, 68.88891F, PointType.Line), 
                                 new PathPoint(55.63903F, 64.66052F, PointType.Special), 
                                 new PathPoint(55.63903F, 59.44445F), 
                                 new PathPoint(55.63903F, 54.22837F, PointType.Line), 
                                 new PathPoint(59.53746F, 49.99999F, PointType.Special), 
                                 new PathPoint(64.34639F, 49.99999F), 
                                 new PathPoint(69.15527F, 49.99999F, PointType.Line), 
                                 new PathPoint(73.05367F, 54.22837F, PointType.Special), 
                                 new PathPoint(73.05367F, 59.44445F, PointType.End, true)};

        PathPoint[] PathPoints21 =    {
                                 new PathPoint(59.10423F, 52.19432F, PointType.Start), 
                                 new PathPoint(59.10423F, 62.19453F, PointType.Line), 
                                 new PathPoint(62.66203F, 82.19432F, PointType.Special), 
                                 new PathPoint(59.10423F, 82.19432F), 
                                 new PathPoint(55.54643F, 82.19432F, PointType.Line), 
                                 new PathPoint(52.66203F, 68.76307F, PointType.Special), 
                                 new PathPoint(52.66203F, 52.19432F), 
                                 new PathPoint(52.66203F, 35.62596F, PointType.Line), 
                                 new PathPoint(55.54643F, 22.19436F, PointType.Special), 
                                 new PathPoint(59.10423F, 22.19436F), 
                                 new PathPoint(62.66203F, 22.19436F, PointType.Line), 
                                 new PathPoint(59.10423F, 35.62596F, PointType.Special), 
                                 new PathPoint(59.10423F, 52.19432F, PointType.End, true)};

        private void InitializeComponent()
        {
                this.shadow = new Path();
                this.outerRim = new Path();
                this.arc1 = new Arc();
                this.closeButton = new Path();
                this.innerRim = new Path();
                this.lowerRightResize = new Arc();
                this.face = new Ellipse();
                this.rimShine = new Path();
                this.faceShine = new Pie();
                this.pie1 = new Pie();
                this.group1 = new Group();
                ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
                // 
                // shadow0
                // 
                this.shadow.DrawAction = ShapeDrawAction.Fill;
                PathGradientFill gradientLocal0 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Angular);
                gradientLocal0.BlendFocus = 1;
                gradientLocal0.FocusScaling = new Scaling(0.92F, 0.92F);
                gradientLocal0.Quality = Prodige.Drawing.Styles.PathGradientQuality.Best;
                gradientLocal0.StartOpacity = 0;
                gradientLocal0.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
                this.shadow.Fill = gradientLocal0;
                this.shadow.PathPoints.AddRange(PathPoints8);
                // 
                // outerRim9
                // 
                this.outerRim.DrawAction = ShapeDrawAction.Fill;
                this.outerRim.PathPoints.AddRange(PathPoints9);
                this.outerRim.Style = Constants.Styles.DarkFill;
                // 
                // arc12
                // 
                this.arc1.DrawAction = ShapeDrawAction.Fill;
                this.arc1.Location = new Vector(54.10252F, 48.33330F);
                this.arc1.Size = new FSize(20.48782F, 22.22233F);
                this.arc1.StartAngle = 90F;
                this.arc1.Style = Constants.Styles.Invisible;
                this.arc1.WindowOperation = Prodige.Drawing.WindowOperation.Move;
                // 
                // closeButton14
                // 
                this.closeButton.DrawAction = ShapeDrawAction.Fill;
                this.closeButton.PathPoints.AddRange(PathPoints15);
                this.closeButton.Style = Constants.Styles.Blanket;
                this.closeButton.WindowOperation = Prodige.Drawing.WindowOperation.Delete;
                // 
                // innerRim17
                // 
                this.innerRim.DrawAction = ShapeDrawAction.Fill;
                PathGradientFill gradientLocal1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Angular);
                gradientLocal1.Bounds = new FRectangle(-0.0099999997F, -0.0099999997F, 1.02F, 1.02F);
                gradientLocal1.FocusPoint = new Vector(0.65F, 0.65F);
                gradientLocal1.FocusScaling = new Scaling(0.86F, 0.86F);
                gradientLocal1.PathType = Prodige.Drawing.Styles.PathType.Focus;
                this.innerRim.Fill = gradientLocal1;
                this.innerRim.PathPoints.AddRange(PathPoints18);
                this.innerRim.Style = Constants.Styles.DarkFill;
                // 
                // lowerRightResize19
                // 
                this.lowerRightResize.DrawAction = ShapeDrawAction.Fill;
                this.lowerRightResize.Location = new Vector(54.10252F, 48.33330F);
                this.lowerRightResize.Size = new FSize(20.48782F, 22.22233F);
                this.lowerRightResize.StartAngle = 0F;
                this.lowerRightResize.Style = Constants.Styles.Invisible;
                this.lowerRightResize.WindowOperation = Prodige.Drawing.WindowOperation.ResizeLowerRight;
                // 
                // face20
                // 
                this.face.DrawAction = ShapeDrawAction.Fill;
                this.face.Location = new Vector(55.53658F, 49.88885F);
                this.face.Size = new FSize(17.72194F, 19.22234F);
                this.face.Style = Constants.Styles.StdFill;
                // 
                // rimShine21
                // 
                this.rimShine.DrawAction = ShapeDrawAction.Fill;
                PathGradientFill gradientLocal2 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Angular);                
                gradientLocal2.BlendFocus = 1;
                gradientLocal2.EndColor = System.Drawing.Color.FromArgb(255, 255, 255);
                gradientLocal2.FocusPoint = new Vector(0.3F, 0.5F);
                gradientLocal2.FocusScaling = new Scaling(0.05F, 0.3F);
                gradientLocal2.Quality = Prodige.Drawing.Styles.PathGradientQuality.Default;
                gradientLocal2.StartOpacity = 0;
                this.rimShine.Fill = gradientLocal2;
                this.rimShine.PathPoints.AddRange(PathPoints21);
                this.rimShine.Rotation = 47.32557F;
                this.rimShine.Scaling = new Scaling(0.1068634F, 0.1065115F);
                this.rimShine.Shearing = 0.08135954F;
                // 
                // faceShine22
                // 
                this.faceShine.DrawAction = ShapeDrawAction.Fill;
                PathGradientFill gradientFillLocal3 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Angular);
                gradientFillLocal3.BlendFocus = 1;
                gradientFillLocal3.Bounds = new Prodige.Drawing.FRectangle(-0.5F, 0F, 1F, 1.0F);
                gradientFillLocal3.EndColor = System.Drawing.Color.FromArgb(255, 255, 255);
                gradientFillLocal3.FocusPoint = new Prodige.Drawing.Vector(-0.1F, 0.5F);
                gradientFillLocal3.FocusScaling = new Prodige.Drawing.Scaling(0.04F, 0.04F);
                gradientFillLocal3.PathType = Prodige.Drawing.Styles.PathType.Focus;
                gradientFillLocal3.Quality = Prodige.Drawing.Styles.PathGradientQuality.Default;
                gradientFillLocal3.StartOpacity = 0F;
                this.faceShine.Fill = gradientFillLocal3;
                this.faceShine.Location = new Vector(23.66481F, -4.006302F);
                this.faceShine.Rotation = 47.32557F;
                this.faceShine.Scaling = new Scaling(0.1068634F, 0.1065115F);
                this.faceShine.Shearing = 0.08135954F;
                this.faceShine.Size = new FSize(75.00000F, 120.00000F);
                this.faceShine.StartAngle = 90.00000F;
                this.faceShine.SweepAngle = 180.00000F;
                this.faceShine.Visible = false;

                // 
                // pie123
                // 
                this.pie1.DrawAction = ShapeDrawAction.Fill;
                PathGradientFill gradientFillLocal4 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Angular);
                gradientFillLocal4.BlendFocus = 1;
                gradientFillLocal4.Bounds = new Prodige.Drawing.FRectangle(-0.5F, 0F, 1F, 1.0F);
                gradientFillLocal4.EndColor = System.Drawing.Color.FromArgb(255, 255, 255);
                gradientFillLocal4.FocusPoint = new Prodige.Drawing.Vector(-0.1F, 0.5F);
                gradientFillLocal4.FocusScaling = new Prodige.Drawing.Scaling(0.04F, 0.04F);
                gradientFillLocal4.PathType = Prodige.Drawing.Styles.PathType.Focus;
                gradientFillLocal4.Quality = Prodige.Drawing.Styles.PathGradientQuality.Default;
                gradientFillLocal4.StartOpacity = 0;
                this.pie1.Fill = gradientFillLocal4;
                this.pie1.Location = new Vector(23.66481F, -4.006302F);
                this.pie1.Rotation = 47.32557F;
                this.pie1.Scaling = new Scaling(0.1068634F, 0.1065115F);
                this.pie1.Shearing = 0.08135954F;
                this.pie1.Size = new FSize(75.00000F, 120.00000F);
                this.pie1.StartAngle = 90.00000F;
                this.pie1.SweepAngle = 180.00000F;
                // 
                // group1
                // 
                this.group1.Elements.AddRange(new Element[] 
                {
                    this.shadow,
                    this.outerRim,
                    this.arc1,
                    this.closeButton,
                    this.innerRim,
                    this.lowerRightResize,
                    this.face,
                    this.rimShine,
                    this.faceShine,
                    this.pie1
                });
                this.group1.TransformationReference = new TransformationReference(TransformationReferenceType.BoundsCenter);
                // 
                // DarkFill
                // 
                PathGradientFill gradientFillLocal5 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Angular);
                gradientFillLocal5.BlendFocus = 0.0F;
                gradientFillLocal5.BlendFocusScale = 1.0F;
                gradientFillLocal5.Bounds = new FRectangle(-0.0099999997F, -0.0099999997F, 1.02F, 1.02F);
                gradientFillLocal5.EndColor = System.Drawing.Color.Black;
                gradientFillLocal5.FocusPoint = new Vector(0.39F, 0.39F);
                gradientFillLocal5.FocusScaling = new Scaling(0.82F, 0.82F);
                gradientFillLocal5.PathType = Prodige.Drawing.Styles.PathType.Focus;
                gradientFillLocal5.Quality = Prodige.Drawing.Styles.PathGradientQuality.Default;
                gradientFillLocal5.StartColor = System.Drawing.Color.Silver;
                // 
                // StdFill
                // 
                PathGradientFill gradientFillLocal6 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Angular);
                gradientFillLocal6.BlendFocus = 1;
                gradientFillLocal6.Bounds = new FRectangle(-0.04F, -0.04F, 1.1F, 1.1F);
                gradientFillLocal6.EndColor = System.Drawing.Color.Red;
                gradientFillLocal6.FocusPoint = new Vector(0.6F, 0.6F);
                gradientFillLocal6.Quality = Prodige.Drawing.Styles.PathGradientQuality.Default;
                gradientFillLocal6.StartColor = System.Drawing.Color.FromArgb(54, 54, 78);

                this.Elements.AddRange(new Element[] 
                {
                    this.group1
                });
                this.Styles.Add(new Style(Constants.Styles.DarkFill, null, gradientFillLocal5, null, null));
                this.Styles.Add(new Style(Constants.Styles.Invisible, null, new SolidFill(0F), null, null));
                this.Styles.Add(new Style(Constants.Styles.Blanket, null, new SolidFill(0), null, null));
                this.Styles.Add(new Style(Constants.Styles.StdFill, null, gradientFillLocal6, null, null));
                ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
