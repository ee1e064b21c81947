using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class Obderen4215ChipDashboardPicture
    {
        #region Element Declarations

        // Variable declarations for controls generated in design surface
        Rectangle rectangle9;
        Rectangle rectangle1;
        Rectangle rectangle2;
        Rectangle rectangle7;
        PointText pointText10;
        Rectangle rectangle8;
        LEDAndLabel ledGpio1In;
        LEDAndLabel ledGpio2In;
        LEDAndLabel ledGPI1;
        LEDAndLabel ledGPI2;
        LEDAndLabel ledCmp1;
        LEDAndLabel ledCmp2;
        LEDAndLabel ledCmp3;
        LEDAndLabel ledCmp4;
        LEDAndLabel ledCmp5;
        LEDAndLabel ledCmp6;
        LEDAndLabel ledWP;
        LEDAndLabel ledGpio3In;
        Group group1;
        PointText pointText16;
        VirtualLED ledAlertPin;
        PointText pointText18;
        VirtualLED ledGpio1;
        PointText pointText27;
        FaultIndicatorRectangle indicatorFETShort;
        PointText pointText13;
        VirtualLED ledFetsOn;
        PointText pointText25;
        VirtualLED ledOnPin;
        PointText pointText26;
        VirtualLED ledPBad;
        PointText pointText1;
        FaultIndicatorRectangle indicatorOV;
        FaultIndicatorRectangle indicatorUV;
        PointText pointText2;
        Linear_logo linear_logo2;
        Group group3;
        PointText pointText3;
        Rectangle rectangle3;
        PointText lblSource;
        Rectangle rectSource;
        Rectangle rectangle5;
        PointText pointText5;
        Rectangle rectSense;
        Rectangle rectangle10;
        PointText pointText6;
        Rectangle rectAdin;
        FaultIndicatorRectangle indicatorLatchedShort;
        FaultIndicatorRectangle indicatorLatchedOC;
        FaultIndicatorRectangle indicatorLatchedOV;
        FaultIndicatorRectangle indicatorLatchedUV;
        PointText pointText4;
        PointText pointText7;
        Rectangle rectangle4;
        Rectangle rectangle6;
        Rectangle rectangle11;
        Rectangle rectangle12;
        FaultIndicatorRectangle indicatorOC;
        // End of variable declarations

        #endregion

        private void InitializeComponent()
        {
            #region Element Initialization

            //NOTE: The following code is required for Designer support.
            LinearGradientFill linearGradientFill1 = new LinearGradientFill();
            PathGradientFill pathGradientFill1 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.TwoColors);
            TextAppearance textAppearance1 = new TextAppearance();
            TextAppearance textAppearance2 = new TextAppearance();
            TextAppearance textAppearance3 = new TextAppearance();
            TextAppearance textAppearance4 = new TextAppearance();
            TextAppearance textAppearance5 = new TextAppearance();
            TextAppearance textAppearance6 = new TextAppearance();
            TextAppearance textAppearance7 = new TextAppearance();
            TextAppearance textAppearance8 = new TextAppearance();
            TextAppearance textAppearance9 = new TextAppearance();
            TextAppearance textAppearance10 = new TextAppearance();
            TextAppearance textAppearance11 = new TextAppearance();
            TextAppearance textAppearance12 = new TextAppearance();
            TextAppearance textAppearance13 = new TextAppearance();
            TextAppearance textAppearance14 = new TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            PathGradientFill pathGradientFill2 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.TwoColors);
            PathGradientFill pathGradientFill3 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.TwoColors);
            Stroke stroke1 = new Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220))))));
            TextAppearance textAppearance15 = new TextAppearance();
            TextAppearance textAppearance16 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance17 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance18 = new TextAppearance(System.Drawing.Color.White);
            TextAppearance textAppearance19 = new TextAppearance();
            TextAppearance textAppearance20 = new TextAppearance();
            TextAppearance textAppearance21 = new TextAppearance();
            TextAppearance textAppearance22 = new TextAppearance();
            TextAppearance textAppearance23 = new TextAppearance();
            TextAppearance textAppearance24 = new TextAppearance();
            PathGradientFill pathGradientFill4 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.TwoColors);
            PathGradientFill pathGradientFill5 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.TwoColors);
            rectangle9 = new Rectangle();
            rectangle1 = new Rectangle();
            rectangle2 = new Rectangle();
            rectangle7 = new Rectangle();
            pointText10 = new PointText();
            rectangle8 = new Rectangle();
            ledGpio1In = new LEDAndLabel();
            ledGpio2In = new LEDAndLabel();
            ledGPI1 = new LEDAndLabel();
            ledGPI2 = new LEDAndLabel();
            ledCmp1 = new LEDAndLabel();
            ledCmp2 = new LEDAndLabel();
            ledCmp3 = new LEDAndLabel();
            ledCmp4 = new LEDAndLabel();
            ledCmp5 = new LEDAndLabel();
            ledCmp6 = new LEDAndLabel();
            ledWP = new LEDAndLabel();
            ledGpio3In = new LEDAndLabel();
            group1 = new Group();
            pointText16 = new PointText();
            ledAlertPin = new VirtualLED();
            pointText18 = new PointText();
            ledGpio1 = new VirtualLED();
            pointText27 = new PointText();
            indicatorFETShort = new FaultIndicatorRectangle();
            pointText13 = new PointText();
            ledFetsOn = new VirtualLED();
            pointText25 = new PointText();
            ledOnPin = new VirtualLED();
            pointText26 = new PointText();
            ledPBad = new VirtualLED();
            pointText1 = new PointText();
            indicatorOV = new FaultIndicatorRectangle();
            indicatorUV = new FaultIndicatorRectangle();
            indicatorOC = new FaultIndicatorRectangle();
            pointText2 = new PointText();
            linear_logo2 = new Linear_logo();
            group3 = new Group();
            pointText3 = new PointText();
            rectangle3 = new Rectangle();
            lblSource = new PointText();
            rectSource = new Rectangle();
            rectangle5 = new Rectangle();
            pointText5 = new PointText();
            rectSense = new Rectangle();
            rectangle10 = new Rectangle();
            pointText6 = new PointText();
            rectAdin = new Rectangle();
            indicatorLatchedShort = new FaultIndicatorRectangle();
            indicatorLatchedOC = new FaultIndicatorRectangle();
            indicatorLatchedOV = new FaultIndicatorRectangle();
            indicatorLatchedUV = new FaultIndicatorRectangle();
            pointText4 = new PointText();
            pointText7 = new PointText();
            rectangle4 = new Rectangle();
            rectangle6 = new Rectangle();
            rectangle11 = new Rectangle();
            rectangle12 = new Rectangle();
            ((System.ComponentModel.ISupportInitialize)(ledGpio1In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledGpio2In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledGPI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledGPI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledWP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledGpio3In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledAlertPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledGpio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledFetsOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledOnPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledPBad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(linear_logo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            rectangle9.CornerRadii = new Radii(10F);
            linearGradientFill1.Angle = 235F;
            linearGradientFill1.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill1.StartColor = System.Drawing.Color.DarkGray;
            rectangle9.Fill = linearGradientFill1;
            rectangle9.Location = new Vector(29F, -15.25F);
            rectangle9.Size = new FSize(550F, 286F);
            rectangle1.CornerRadii = new Radii(10F);
            pathGradientFill1.BlendFocus = 0F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.EndOpacity = 0.5450981F;
            pathGradientFill1.FocusPoint = new Vector(0.100706F, 0.2929936F);
            pathGradientFill1.PathType = Prodige.Drawing.Styles.PathType.RectangleEdges;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill1.StartOpacity = 0.9764706F;
            rectangle1.Fill = pathGradientFill1;
            rectangle1.Location = new Vector(40F, -11F);
            rectangle1.Size = new FSize(442.5F, 277F);
            rectangle2.CornerRadii = new Radii(10F);
            rectangle2.Location = new Vector(268F, 185.2887F);
            rectangle2.Size = new FSize(82.95041F, 31.7113F);
            rectangle2.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(409692);
            rectangle2.Visible = false;
            rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            rectangle7.Location = new Vector(276F, 218.7835F);
            rectangle7.Size = new FSize(106F, 14.2165F);
            rectangle7.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(409712);
            textAppearance1.Size = 8F;
            rectangle7.TextAppearance = textAppearance1;
            rectangle7.Visible = false;
            pointText10.Location = new Vector(330.7679F, 1F);
            pointText10.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(409740);
            textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
            pointText10.TextAppearance = textAppearance2;
            rectangle8.CornerRadii = new Radii(10F);
            rectangle8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            rectangle8.Location = new Vector(257F, 13F);
            rectangle8.Size = new FSize(145F, 238F);
            ledGpio1In.ActiveColor = System.Drawing.Color.Red;
            ledGpio1In.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledGpio1In.BackgroundRectColor = System.Drawing.Color.Gray;
            ledGpio1In.ChangeBackgroundColors = false;
            ledGpio1In.ExpandWhenAround = false;
            ledGpio1In.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledGpio1In.IsLedActive = false;
            ledGpio1In.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409764);
            ledGpio1In.Location = new Vector(384F, 59.6488F);
            ledGpio1In.ShowLed = true;
            ledGpio1In.Size = new FSize(158F, 18.88293F);
            ledGpio1In.UseBackgroundRect = false;
            ledGpio2In.ActiveColor = System.Drawing.Color.Red;
            ledGpio2In.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledGpio2In.BackgroundRectColor = System.Drawing.Color.Gray;
            ledGpio2In.ChangeBackgroundColors = false;
            ledGpio2In.ExpandWhenAround = false;
            ledGpio2In.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledGpio2In.IsLedActive = false;
            ledGpio2In.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409778);
            ledGpio2In.Location = new Vector(384F, 40.76587F);
            ledGpio2In.ShowLed = true;
            ledGpio2In.Size = new FSize(158F, 18.88293F);
            ledGpio2In.UseBackgroundRect = false;
            ledGPI1.ActiveColor = System.Drawing.Color.Lime;
            ledGPI1.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledGPI1.BackgroundRectColor = System.Drawing.Color.Gray;
            ledGPI1.ChangeBackgroundColors = false;
            ledGPI1.ExpandWhenAround = false;
            ledGPI1.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledGPI1.IsLedActive = false;
            ledGPI1.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409792);
            ledGPI1.Location = new Vector(259F, 45.88293F);
            ledGPI1.ShowLed = true;
            ledGPI1.Size = new FSize(158F, 18.88293F);
            ledGPI1.UseBackgroundRect = false;
            ledGPI2.ActiveColor = System.Drawing.Color.Lime;
            ledGPI2.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledGPI2.BackgroundRectColor = System.Drawing.Color.Gray;
            ledGPI2.ChangeBackgroundColors = false;
            ledGPI2.ExpandWhenAround = false;
            ledGPI2.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledGPI2.IsLedActive = false;
            ledGPI2.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409804);
            ledGPI2.Location = new Vector(259F, 27F);
            ledGPI2.ShowLed = true;
            ledGPI2.Size = new FSize(158F, 18.88293F);
            ledGPI2.UseBackgroundRect = false;
            ledCmp1.ActiveColor = System.Drawing.Color.Lime;
            ledCmp1.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledCmp1.BackgroundRectColor = System.Drawing.Color.Gray;
            ledCmp1.ChangeBackgroundColors = false;
            ledCmp1.ExpandWhenAround = false;
            ledCmp1.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledCmp1.IsLedActive = false;
            ledCmp1.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409816);
            ledCmp1.Location = new Vector(384F, 204.8293F);
            ledCmp1.ShowLed = true;
            ledCmp1.Size = new FSize(158F, 18.88293F);
            ledCmp1.UseBackgroundRect = false;
            ledCmp2.ActiveColor = System.Drawing.Color.Lime;
            ledCmp2.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledCmp2.BackgroundRectColor = System.Drawing.Color.Gray;
            ledCmp2.ChangeBackgroundColors = false;
            ledCmp2.ExpandWhenAround = false;
            ledCmp2.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledCmp2.IsLedActive = false;
            ledCmp2.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409828);
            ledCmp2.Location = new Vector(384F, 185.9463F);
            ledCmp2.ShowLed = true;
            ledCmp2.Size = new FSize(158F, 18.88293F);
            ledCmp2.UseBackgroundRect = false;
            ledCmp3.ActiveColor = System.Drawing.Color.Lime;
            ledCmp3.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledCmp3.BackgroundRectColor = System.Drawing.Color.Gray;
            ledCmp3.ChangeBackgroundColors = false;
            ledCmp3.ExpandWhenAround = false;
            ledCmp3.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledCmp3.IsLedActive = false;
            ledCmp3.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409840);
            ledCmp3.Location = new Vector(384F, 167.0634F);
            ledCmp3.ShowLed = true;
            ledCmp3.Size = new FSize(158F, 18.88293F);
            ledCmp3.UseBackgroundRect = false;
            ledCmp4.ActiveColor = System.Drawing.Color.Lime;
            ledCmp4.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledCmp4.BackgroundRectColor = System.Drawing.Color.Gray;
            ledCmp4.ChangeBackgroundColors = false;
            ledCmp4.ExpandWhenAround = false;
            ledCmp4.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledCmp4.IsLedActive = false;
            ledCmp4.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409852);
            ledCmp4.Location = new Vector(384F, 148.1805F);
            ledCmp4.ShowLed = true;
            ledCmp4.Size = new FSize(158F, 18.88293F);
            ledCmp4.UseBackgroundRect = false;
            ledCmp5.ActiveColor = System.Drawing.Color.Lime;
            ledCmp5.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledCmp5.BackgroundRectColor = System.Drawing.Color.Gray;
            ledCmp5.ChangeBackgroundColors = false;
            ledCmp5.ExpandWhenAround = false;
            ledCmp5.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledCmp5.IsLedActive = false;
            ledCmp5.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409864);
            ledCmp5.Location = new Vector(384F, 129.2975F);
            ledCmp5.ShowLed = true;
            ledCmp5.Size = new FSize(158F, 18.88293F);
            ledCmp5.UseBackgroundRect = false;
            ledCmp6.ActiveColor = System.Drawing.Color.Lime;
            ledCmp6.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledCmp6.BackgroundRectColor = System.Drawing.Color.Gray;
            ledCmp6.ChangeBackgroundColors = false;
            ledCmp6.ExpandWhenAround = false;
            ledCmp6.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledCmp6.IsLedActive = false;
            ledCmp6.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409876);
            ledCmp6.Location = new Vector(384F, 110.4146F);
            ledCmp6.ShowLed = true;
            ledCmp6.Size = new FSize(158F, 18.88293F);
            ledCmp6.UseBackgroundRect = false;
            ledWP.ActiveColor = System.Drawing.Color.Red;
            ledWP.ActiveText = null;
            ledWP.BackgroundRectColor = System.Drawing.Color.Gray;
            ledWP.ChangeBackgroundColors = false;
            ledWP.ExpandWhenAround = false;
            ledWP.InactiveText = null;
            ledWP.IsLedActive = false;
            ledWP.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(124864);
            ledWP.Location = new Vector(259F, 27F);
            ledWP.ShowLed = true;
            ledWP.Size = new FSize(158F, 18.88293F);
            ledWP.UseBackgroundRect = false;
            ledWP.Visible = false;
            ledGpio3In.ActiveColor = System.Drawing.Color.Red;
            ledGpio3In.ActiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73010);
            ledGpio3In.BackgroundRectColor = System.Drawing.Color.Gray;
            ledGpio3In.ChangeBackgroundColors = false;
            ledGpio3In.ExpandWhenAround = false;
            ledGpio3In.InactiveText = OBDEREN.PRINOMEX.Protection.StringPool.Get(73016);
            ledGpio3In.IsLedActive = false;
            ledGpio3In.Label = OBDEREN.PRINOMEX.Protection.StringPool.Get(409888);
            ledGpio3In.Location = new Vector(384F, 21.88293F);
            ledGpio3In.ShowLed = true;
            ledGpio3In.Size = new FSize(158F, 18.88293F);
            ledGpio3In.UseBackgroundRect = false;
            group1.Elements.AddRange(new Element[] {
            rectangle2,
            rectangle7,
            pointText10,
            rectangle8,
            ledGpio1In,
            ledGpio2In,
            ledGPI1,
            ledGPI2,
            ledCmp1,
            ledCmp2,
            ledCmp3,
            ledCmp4,
            ledCmp5,
            ledCmp6,
            ledWP,
            ledGpio3In});
            group1.Visible = false;
            pointText16.Location = new Vector(485.688F, 8.619997F);
            pointText16.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(201172);
            textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText16.TextAppearance = textAppearance3;
            ledAlertPin.ActiveColor = System.Drawing.Color.Red;
            ledAlertPin.IsLedActive = false;
            ledAlertPin.Location = new Vector(458.1201F, -4.480003F);
            pointText18.Location = new Vector(485.688F, 185.04F);
            pointText18.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(193032);
            textAppearance4.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance4.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText18.TextAppearance = textAppearance4;
            ledGpio1.ActiveColor = System.Drawing.Color.Lime;
            ledGpio1.IsLedActive = false;
            ledGpio1.Location = new Vector(458.1201F, 171.44F);
            pointText27.Location = new Vector(51.44785F, 143.04F);
            pointText27.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493562);
            textAppearance5.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance5.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText27.TextAppearance = textAppearance5;
            indicatorFETShort.ActiveBackColor = System.Drawing.Color.Red;
            indicatorFETShort.Fill = new SolidFill(System.Drawing.Color.White);
            indicatorFETShort.IsActive = false;
            indicatorFETShort.Location = new Vector(124F, 123F);
            indicatorFETShort.Size = new FSize(35.13464F, 58.87999F);
            indicatorFETShort.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(410126);
            textAppearance6.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance6.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance6.Size = 8F;
            textAppearance6.Vertical = true;
            indicatorFETShort.TextAppearance = textAppearance6;
            pointText13.Location = new Vector(82.688F, 182.22F);
            pointText13.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(98100);
            textAppearance7.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance7.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText13.TextAppearance = textAppearance7;
            ledFetsOn.ActiveColor = System.Drawing.Color.Lime;
            ledFetsOn.IsLedActive = false;
            ledFetsOn.Location = new Vector(55.12012F, 169.12F);
            pointText25.Location = new Vector(485.688F, 157.02F);
            pointText25.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493588);
            textAppearance8.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance8.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText25.TextAppearance = textAppearance8;
            ledOnPin.ActiveColor = System.Drawing.Color.Lime;
            ledOnPin.IsLedActive = false;
            ledOnPin.Location = new Vector(458.1201F, 143.92F);
            pointText26.Location = new Vector(485.688F, 34.42F);
            pointText26.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493596);
            textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance9.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText26.TextAppearance = textAppearance9;
            ledPBad.ActiveColor = System.Drawing.Color.Red;
            ledPBad.IsLedActive = false;
            ledPBad.Location = new Vector(458.1201F, 21.31998F);
            pointText1.Location = new Vector(50.88794F, 36.88F);
            pointText1.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493614);
            textAppearance10.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance10.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText1.TextAppearance = textAppearance10;
            indicatorOV.ActiveBackColor = System.Drawing.Color.Red;
            indicatorOV.Fill = new SolidFill(System.Drawing.Color.White);
            indicatorOV.IsActive = false;
            indicatorOV.Location = new Vector(124F, 16.88F);
            indicatorOV.Size = new FSize(35.25974F, 38.12F);
            indicatorOV.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(410100);
            textAppearance11.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance11.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance11.Size = 8F;
            indicatorOV.TextAppearance = textAppearance11;
            indicatorUV.ActiveBackColor = System.Drawing.Color.Red;
            indicatorUV.Fill = new SolidFill(System.Drawing.Color.White);
            indicatorUV.IsActive = false;
            indicatorUV.Location = new Vector(124F, 55.88F);
            indicatorUV.Size = new FSize(35.25974F, 38.12F);
            indicatorUV.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(410108);
            textAppearance12.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance12.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance12.Size = 8F;
            indicatorUV.TextAppearance = textAppearance12;
            indicatorOC.ActiveBackColor = System.Drawing.Color.Red;
            indicatorOC.Fill = new SolidFill(System.Drawing.Color.White);
            indicatorOC.IsActive = false;
            indicatorOC.Location = new Vector(124F, 181F);
            indicatorOC.Size = new FSize(35.13464F, 58.87999F);
            indicatorOC.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(410140);
            textAppearance13.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance13.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance13.Size = 8F;
            textAppearance13.Vertical = true;
            indicatorOC.TextAppearance = textAppearance13;
            pointText2.Location = new Vector(404.5002F, 230.9483F);
            pointText2.Scaling = new Scaling(1.431038F, 1.431038F);
            pointText2.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493644);
            textAppearance14.FillVisible = true;
            textAppearance14.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance14.Stroke = new Stroke(new SolidFill(((float)(0.2431373f))));
            textAppearance14.StrokeVisible = true;
            pointText2.TextAppearance = textAppearance14;
            pathGradientFill2.EndColor = System.Drawing.Color.White;
            pathGradientFill2.FocusPoint = new Vector(0.4153439F, 0.178344F);
            pathGradientFill2.PathType = Prodige.Drawing.Styles.PathType.RectangleEdges;
            pathGradientFill2.StartColor = System.Drawing.Color.Black;
            linear_logo2.Fill = pathGradientFill2;
            linear_logo2.Location = new Vector(341F, 200.8964F);
            pathGradientFill3.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill3.EndOpacity = 0.2666667F;
            pathGradientFill3.FocusPoint = new Vector(0.4153439F, 0.178344F);
            pathGradientFill3.PathType = Prodige.Drawing.Styles.PathType.RectangleEdges;
            pathGradientFill3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill3.StartOpacity = 0.2666667F;
            linear_logo2.LogoFill = pathGradientFill3;
            linear_logo2.Size = new FSize(127F, 60.10357F);
            stroke1.Width = 1F;
            linear_logo2.Stroke = stroke1;
            group3.Elements.AddRange(new Element[] {
            pointText2,
            linear_logo2});
            pointText3.Location = new Vector(329.8879F, 30.88F);
            pointText3.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493664);
            textAppearance15.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance15.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText3.TextAppearance = textAppearance15;
            rectangle3.Fill = new SolidFill(((System.Drawing.Color)(System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))))));
            rectangle3.Location = new Vector(259F, 42F);
            rectangle3.Size = new FSize(190F, 46F);
            lblSource.Location = new Vector(264.8879F, 45.88F);
            lblSource.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493470);
            textAppearance16.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance16.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            textAppearance16.VerticalAlignment = System.Drawing.StringAlignment.Near;
            lblSource.TextAppearance = textAppearance16;
            rectSource.Fill = new SolidFill(((System.Drawing.Color)(System.Drawing.Color.Black)));
            rectSource.Location = new Vector(348F, 45F);
            rectSource.Size = new FSize(98.00001F, 40F);
            rectSource.Stroke = new Stroke(((System.Drawing.Color)(System.Drawing.Color.LightGray)));
            rectSource.TextAppearance = new TextAppearance(System.Drawing.Color.Lime);
            rectangle5.Fill = new SolidFill(((System.Drawing.Color)(System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))))));
            rectangle5.Location = new Vector(259F, 95F);
            rectangle5.Size = new FSize(190F, 46F);
            pointText5.Location = new Vector(265.8879F, 107.88F);
            pointText5.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(202704);
            textAppearance17.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance17.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText5.TextAppearance = textAppearance17;
            rectSense.Fill = new SolidFill(((System.Drawing.Color)(System.Drawing.Color.Black)));
            rectSense.Location = new Vector(348F, 98F);
            rectSense.Size = new FSize(98.00001F, 40F);
            rectSense.Stroke = new Stroke(((System.Drawing.Color)(System.Drawing.Color.LightGray)));
            rectSense.TextAppearance = new TextAppearance(System.Drawing.Color.Lime);
            rectangle10.Fill = new SolidFill(((System.Drawing.Color)(System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64))))))));
            rectangle10.Location = new Vector(259F, 148F);
            rectangle10.Size = new FSize(190F, 46F);
            pointText6.Location = new Vector(265.8879F, 160.88F);
            pointText6.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(200932);
            textAppearance18.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance18.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText6.TextAppearance = textAppearance18;
            rectAdin.Fill = new SolidFill(((System.Drawing.Color)(System.Drawing.Color.Black)));
            rectAdin.Location = new Vector(348F, 151F);
            rectAdin.Size = new FSize(98.00001F, 40F);
            rectAdin.Stroke = new Stroke(((System.Drawing.Color)(System.Drawing.Color.LightGray)));
            rectAdin.TextAppearance = new TextAppearance(System.Drawing.Color.Lime);
            indicatorLatchedShort.ActiveBackColor = System.Drawing.Color.Red;
            indicatorLatchedShort.Fill = new SolidFill(System.Drawing.Color.White);
            indicatorLatchedShort.IsActive = false;
            indicatorLatchedShort.Location = new Vector(184F, 124F);
            indicatorLatchedShort.Size = new FSize(35.13464F, 58.87999F);
            indicatorLatchedShort.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(410126);
            textAppearance19.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance19.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance19.Size = 8F;
            textAppearance19.Vertical = true;
            indicatorLatchedShort.TextAppearance = textAppearance19;
            indicatorLatchedOC.ActiveBackColor = System.Drawing.Color.Red;
            indicatorLatchedOC.Fill = new SolidFill(System.Drawing.Color.White);
            indicatorLatchedOC.IsActive = false;
            indicatorLatchedOC.Location = new Vector(184F, 182F);
            indicatorLatchedOC.Size = new FSize(35.13464F, 58.87999F);
            indicatorLatchedOC.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(410140);
            textAppearance20.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance20.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance20.Size = 8F;
            textAppearance20.Vertical = true;
            indicatorLatchedOC.TextAppearance = textAppearance20;
            indicatorLatchedOV.ActiveBackColor = System.Drawing.Color.Red;
            indicatorLatchedOV.Fill = new SolidFill(System.Drawing.Color.White);
            indicatorLatchedOV.IsActive = false;
            indicatorLatchedOV.Location = new Vector(184F, 16.88F);
            indicatorLatchedOV.Size = new FSize(35.25974F, 38.12F);
            indicatorLatchedOV.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(410100);
            textAppearance21.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance21.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance21.Size = 8F;
            indicatorLatchedOV.TextAppearance = textAppearance21;
            indicatorLatchedUV.ActiveBackColor = System.Drawing.Color.Red;
            indicatorLatchedUV.Fill = new SolidFill(System.Drawing.Color.White);
            indicatorLatchedUV.IsActive = false;
            indicatorLatchedUV.Location = new Vector(184F, 55.88F);
            indicatorLatchedUV.Size = new FSize(35.25974F, 38.12F);
            indicatorLatchedUV.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(410108);
            textAppearance22.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance22.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance22.Size = 8F;
            indicatorLatchedUV.TextAppearance = textAppearance22;
            pointText4.Location = new Vector(116.3879F, 4.380005F);
            pointText4.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493676);
            textAppearance23.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance23.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText4.TextAppearance = textAppearance23;
            pointText7.Location = new Vector(175.3879F, 4.380005F);
            pointText7.Text = OBDEREN.PRINOMEX.Protection.StringPool.Get(493688);
            textAppearance24.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance24.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            pointText7.TextAppearance = textAppearance24;
            rectangle4.CornerRadii = new Radii(10F);
            pathGradientFill4.BlendFocus = 0F;
            pathGradientFill4.BlendFocusScale = 1F;
            pathGradientFill4.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill4.EndOpacity = 0.5450981F;
            pathGradientFill4.FocusPoint = new Vector(0.100706F, 0.2929936F);
            pathGradientFill4.PathType = Prodige.Drawing.Styles.PathType.RectangleEdges;
            pathGradientFill4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill4.StartOpacity = 0.9764706F;
            rectangle4.Fill = pathGradientFill4;
            rectangle4.Location = new Vector(45F, 13F);
            rectangle4.Size = new FSize(209.625F, 91F);
            rectangle6.CornerRadii = new Radii(10F);
            pathGradientFill5.BlendFocus = 0F;
            pathGradientFill5.BlendFocusScale = 1F;
            pathGradientFill5.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill5.EndOpacity = 0.5450981F;
            pathGradientFill5.FocusPoint = new Vector(0.100706F, 0.2929936F);
            pathGradientFill5.PathType = Prodige.Drawing.Styles.PathType.RectangleEdges;
            pathGradientFill5.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill5.StartOpacity = 0.9764706F;
            rectangle6.Fill = pathGradientFill5;
            rectangle6.Location = new Vector(45F, 117F);
            rectangle6.Size = new FSize(210F, 135F);
            rectangle11.CornerRadii = new Radii(10F);
            rectangle11.Fill = new SolidFill(((System.Drawing.Color)(System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))))));
            rectangle11.Location = new Vector(172F, -9F);
            rectangle11.Size = new FSize(78F, 265.75F);
            rectangle12.CornerRadii = new Radii(10F);
            rectangle12.Fill = new SolidFill(((System.Drawing.Color)(System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))))));
            rectangle12.Location = new Vector(113F, -9F);
            rectangle12.Size = new FSize(53.75F, 265.75F);
            Elements.AddRange(new Element[] {
            rectangle9,
            rectangle1,
            rectangle6,
            rectangle4,
            rectangle12,
            rectangle11,
            group1,
            pointText16,
            ledAlertPin,
            pointText18,
            ledGpio1,
            pointText27,
            indicatorFETShort,
            pointText13,
            ledFetsOn,
            pointText25,
            ledOnPin,
            pointText26,
            ledPBad,
            pointText1,
            indicatorOV,
            indicatorUV,
            indicatorOC,
            group3,
            pointText3,
            rectangle3,
            lblSource,
            rectSource,
            rectangle5,
            pointText5,
            rectSense,
            rectangle10,
            pointText6,
            rectAdin,
            indicatorLatchedShort,
            indicatorLatchedOC,
            indicatorLatchedOV,
            indicatorLatchedUV,
            pointText4,
            pointText7});
            ((System.ComponentModel.ISupportInitialize)(ledGpio1In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledGpio2In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledGPI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledGPI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledCmp6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledWP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledGpio3In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledAlertPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledGpio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledFetsOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledOnPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledPBad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(linear_logo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            #endregion
        }
    }
}
