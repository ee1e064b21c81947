namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    partial class InteractiveComparatorPolarity
    {
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
            Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill3 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill4 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.SigmaBell);
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill5 = new Prodige.Drawing.Styles.PathGradientFill();
            this.body = new Prodige.Drawing.Rectangle();
            this.displayShadow = new Prodige.Drawing.Rectangle();
            this.displayShine = new Prodige.Drawing.Rectangle();
            this.displayGroup = new Prodige.Drawing.Group();
            this.comparator4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.comparator();
            this.polyline24 = new Prodige.Drawing.Polyline();
            this.polyline25 = new Prodige.Drawing.Polyline();
            this.polyline26 = new Prodige.Drawing.Polyline();
            this.dropdownBody = new Prodige.Drawing.Rectangle();
            this.dropdownShadow = new Prodige.Drawing.Rectangle();
            this.dropdownShine = new Prodige.Drawing.Rectangle();
            this.groupDropdownArrow = new Prodige.Drawing.Group();
            this.dropdownTriangle = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Triangle();
            this.comparatorPolarityDropdown1 = new OBDEREN.PRINOMEX.UserInterface.Controls.ComparatorPolarityDropdown();
            ((System.ComponentModel.ISupportInitialize)(this.comparator4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropdownTriangle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comparatorPolarityDropdown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // body
            // 
            this.body.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.body.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.body.Location = new Prodige.Drawing.Vector(50F, 5.4375F);
            this.body.Size = new Prodige.Drawing.FSize(49F, 37.5625F);
            this.body.Style = "moveOpAmpProdInnerStyle";
            textAppearance1.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance1.Trimming = System.Drawing.StringTrimming.None;
            textAppearance1.VerticalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance1.Wrap = false;
            this.body.TextAppearance = textAppearance1;
            // 
            // displayShadow
            // 
            this.displayShadow.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.displayShadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill1.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill1.EndOpacity = 0F;
            pathGradientFill1.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
            pathGradientFill1.Quality = Prodige.Drawing.Styles.PathGradientQuality.Highest;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            pathGradientFill1.StartOpacity = 0.7764706F;
            this.displayShadow.Fill = pathGradientFill1;
            this.displayShadow.Location = new Prodige.Drawing.Vector(50F, 5.4375F);
            this.displayShadow.Size = new Prodige.Drawing.FSize(49F, 37.5625F);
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
            this.displayShine.Location = new Prodige.Drawing.Vector(51.02085F, 7.315626F);
            this.displayShine.Size = new Prodige.Drawing.FSize(46.95835F, 8.451557F);
            // 
            // displayGroup
            // 
            this.displayGroup.Elements.Add(this.body);
            this.displayGroup.Elements.Add(this.displayShadow);
            this.displayGroup.Elements.Add(this.displayShine);
            this.displayGroup.WindowOperation = Prodige.Drawing.WindowOperation.HandleOverflow;
            // 
            // comparator4
            // 
            this.comparator4.Location = new Prodige.Drawing.Vector(45F, 12F);
            this.comparator4.Size = new Prodige.Drawing.FSize(47F, 26.1111F);
            this.comparator4.Style = "moveableConcreteInnerStyle";
            // 
            // polyline24
            // 
            this.polyline24.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline24.Points.Add(new Prodige.Drawing.Vector(21F, 26F));
            this.polyline24.Points.Add(new Prodige.Drawing.Vector(45F, 26F));
            this.polyline24.Style = "style10";
            // 
            // polyline25
            // 
            this.polyline25.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline25.Points.Add(new Prodige.Drawing.Vector(32F, 21.5F));
            this.polyline25.Points.Add(new Prodige.Drawing.Vector(58F, 21.5F));
            this.polyline25.Rotation = 90F;
            this.polyline25.Scaling = new Prodige.Drawing.Scaling(0.3461539F, 1F);
            this.polyline25.Style = "style10";
            // 
            // polyline26
            // 
            this.polyline26.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline26.Points.Add(new Prodige.Drawing.Vector(35F, 33F));
            this.polyline26.Points.Add(new Prodige.Drawing.Vector(53F, 33F));
            this.polyline26.Style = "style10";
            // 
            // dropdownBody
            // 
            this.dropdownBody.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.dropdownBody.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            this.dropdownBody.Location = new Prodige.Drawing.Vector(66F, 27F);
            this.dropdownBody.Size = new Prodige.Drawing.FSize(38F, 30F);
            this.dropdownBody.Style = "moveOpAmpProdInnerStyle";
            textAppearance2.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance2.Trimming = System.Drawing.StringTrimming.None;
            textAppearance2.VerticalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance2.Wrap = false;
            this.dropdownBody.TextAppearance = textAppearance2;
            // 
            // dropdownShadow
            // 
            this.dropdownShadow.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.dropdownShadow.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill3.Bounds = new Prodige.Drawing.FRectangle(-0.01F, -0.01F, 1.02F, 1.02F);
            pathGradientFill3.EndOpacity = 0F;
            pathGradientFill3.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0.75F);
            pathGradientFill3.Quality = Prodige.Drawing.Styles.PathGradientQuality.Highest;
            pathGradientFill3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            pathGradientFill3.StartOpacity = 0.7764706F;
            this.dropdownShadow.Fill = pathGradientFill3;
            this.dropdownShadow.Location = new Prodige.Drawing.Vector(66F, 27F);
            this.dropdownShadow.Size = new Prodige.Drawing.FSize(38F, 30F);
            // 
            // dropdownShine
            // 
            this.dropdownShine.CornerRadii = new Prodige.Drawing.Radii(10F, 5F);
            this.dropdownShine.DrawAction = Prodige.Drawing.ShapeDrawAction.Fill;
            pathGradientFill4.BlendFocus = 0F;
            pathGradientFill4.EndOpacity = 0F;
            pathGradientFill4.FocusPoint = new Prodige.Drawing.Vector(0.5F, 0.3F);
            pathGradientFill4.FocusScaling = new Prodige.Drawing.Scaling(0.91F, 0F);
            pathGradientFill4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill4.StartOpacity = 0.9411765F;
            pathGradientFill4.WrapMode = System.Drawing.Drawing2D.WrapMode.Clamp;
            this.dropdownShine.Fill = pathGradientFill4;
            this.dropdownShine.Location = new Prodige.Drawing.Vector(66.7916F, 28.50004F);
            this.dropdownShine.Size = new Prodige.Drawing.FSize(36.41666F, 6.750009F);
            // 
            // groupDropdownArrow
            // 
            this.groupDropdownArrow.Elements.Add(this.dropdownBody);
            this.groupDropdownArrow.Elements.Add(this.dropdownShadow);
            this.groupDropdownArrow.Elements.Add(this.dropdownShine);
            this.groupDropdownArrow.Visible = false;
            this.groupDropdownArrow.WindowOperation = Prodige.Drawing.WindowOperation.HandleOverflow;
            // 
            // dropdownTriangle
            // 
            pathGradientFill5.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill5.EndOpacity = 0.227451F;
            pathGradientFill5.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill5.StartOpacity = 0.2235294F;
            this.dropdownTriangle.Fill = pathGradientFill5;
            this.dropdownTriangle.Location = new Prodige.Drawing.Vector(46.64276F, -2.100006F);
            this.dropdownTriangle.Rotation = 90F;
            this.dropdownTriangle.Scaling = new Prodige.Drawing.Scaling(0.2828571F, 0.3160693F);
            this.dropdownTriangle.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.3058824F));
            this.dropdownTriangle.Visible = false;
            // 
            // comparatorPolarityDropdown1
            // 
            this.comparatorPolarityDropdown1.Location = new Prodige.Drawing.Vector(54F, 11F);
            this.comparatorPolarityDropdown1.Visible = false;
            // 
            // InteractiveComparatorPolarity
            // 
            this.Elements.Add(this.displayGroup);
            this.Elements.Add(this.comparator4);
            this.Elements.Add(this.polyline24);
            this.Elements.Add(this.polyline25);
            this.Elements.Add(this.polyline26);
            this.Elements.Add(this.groupDropdownArrow);
            this.Elements.Add(this.dropdownTriangle);
            this.Elements.Add(this.comparatorPolarityDropdown1);
            this.Styles.Add(new Prodige.Drawing.Styles.Style("moveableConcreteInnerStyle", null, new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))))), null, null));
            this.Styles.Add(new Prodige.Drawing.Styles.Style("style10"));
            this.ThemeReferences.Add(BaseThemes.Reference);
            this.Click += new Prodige.Drawing.InputEventHandler(this.InteractiveComparatorPolarity_Click);
            ((System.ComponentModel.ISupportInitialize)(this.comparator4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropdownTriangle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comparatorPolarityDropdown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
