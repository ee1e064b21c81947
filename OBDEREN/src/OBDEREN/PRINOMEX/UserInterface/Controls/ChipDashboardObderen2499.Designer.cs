namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class ChipDashboardObderen2499
    {
        #region Prodige Drawing generated code

        /// <summary>
        /// Required method for Prodige Drawing.  
        /// Do not use the code editor to modify this method.
        /// </summary>
        private void InitializeComponent()
        { 
            this.rectangle2 = new Prodige.Drawing.Rectangle(); 
            this.rectangle1 = new Prodige.Drawing.Rectangle(); 
            this.pointText11 = new Prodige.Drawing.PointText(); 
            this.linear_logo2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo(); 
            this.group3= new Prodige.Drawing.Group();
            
            ((System.ComponentModel.ISupportInitialize) (this.linear_logo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            
            
            
            // rectangle2
            //
            
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F); 
            pathGradientFill1.BlendFocus = 0F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.EndOpacity = 0.5450981F;
            Prodige.Drawing.Vector vector3 = new Prodige.Drawing.Vector(0.100706F, 0.2929936F); 
            pathGradientFill1.FocusPoint = vector3;
            pathGradientFill1.PathType = Prodige.Drawing.Styles.PathType.Ellipse;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill1.StartOpacity = 0.9764706F;
            this.rectangle2.Fill = pathGradientFill1; 
            Prodige.Drawing.Vector vector4 = new Prodige.Drawing.Vector(1F, -35F); 
            this.rectangle2.Location = vector4; 
            Prodige.Drawing.FSize fSize2 = new Prodige.Drawing.FSize(446F, 284F); 
            this.rectangle2.Size = fSize2; 
            // 
            // rectangle1
            // 
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new Prodige.Drawing.Styles.LinearGradientFill();

            linearGradientFill2.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill2.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle1.Fill = linearGradientFill2;

            Prodige.Drawing.Vector vector5 = new Prodige.Drawing.Vector(91.98792F, -21.13861F); 
            this.rectangle1.Location = vector5; 
            Prodige.Drawing.FSize fSize3 = new Prodige.Drawing.FSize(265.0121F, 258.1386F); 
            this.rectangle1.Size = fSize3; 
            // 
            // pointText11
            // 
            Prodige.Drawing.Vector vector6 = new Prodige.Drawing.Vector(302.7089F, 208.1238F);
            this.pointText11.Location = vector6; 
            Prodige.Drawing.Scaling scaling5 = new Prodige.Drawing.Scaling(1.17016F, 1.191716F);
            this.pointText11.Scaling = scaling5;
            this.pointText11.Text = lJ0JeNlhA6HyY5T4sa.kQIDpGJZohJ3hwkQOM.eHKWi70hB(442460);
            Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))))); 
            textAppearance1.FillVisible = true; 
            textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;

            textAppearance1.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.2431373F));
            textAppearance1.StrokeVisible = true;
            this.pointText11.TextAppearance = textAppearance1; 
            // 
            // linear_logo2
            // 
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial); 
            pathGradientFill2.EndColor = System.Drawing.Color.White; 
            Prodige.Drawing.Vector vector7 = new Prodige.Drawing.Vector(0.4153439F, 0.178344F); 
            pathGradientFill2.FocusPoint = vector7; 
            pathGradientFill2.PathType = Prodige.Drawing.Styles.PathType.Ellipse; 
            pathGradientFill2.StartColor = System.Drawing.Color.Black; 
            this.linear_logo2.Fill = pathGradientFill2; 
            Prodige.Drawing.Vector vector8 = new Prodige.Drawing.Vector(250.7848F, 183.0978F);
            this.linear_logo2.Location = vector8;
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill3 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial); 
            pathGradientFill3.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))); 
            pathGradientFill3.EndOpacity = 0.2666667F; 
            Prodige.Drawing.Vector vector9 = new Prodige.Drawing.Vector(0.4153439F, 0.178344F); 
            pathGradientFill3.FocusPoint = vector9; 
            pathGradientFill3.PathType = Prodige.Drawing.Styles.PathType.Ellipse; 
            pathGradientFill3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))); 
            pathGradientFill3.StartOpacity = 0.2666667F; 
            this.linear_logo2.LogoFill = pathGradientFill3; 
            Prodige.Drawing.FSize fSize5 = new Prodige.Drawing.FSize(103.8479F, 50.05208F);

            this.linear_logo2.Size = fSize5;

            Prodige.Drawing.Styles.Stroke strokeVar = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))))); 
            strokeVar.Width = 1F; 
            this.linear_logo2.Stroke = strokeVar; 
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] { this.pointText11, this.linear_logo2}); 
            //
            // ChipDashboardObderen2499
            //
            this.Elements.AddRange(new Prodige.Drawing.Element[] { this.rectangle2, this.rectangle1, group3 });

            ((System.ComponentModel.ISupportInitialize)(this.linear_logo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        private Prodige.Drawing.Rectangle rectangle2; 
        private Prodige.Drawing.Rectangle rectangle1; 
        private Prodige.Drawing.PointText pointText11; 
        private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo linear_logo2; 
        private Prodige.Drawing.Group group3;

        #endregion
    }
}
