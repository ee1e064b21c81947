using System.ComponentModel;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.UserInterface.Controls.electricity_meter;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    partial class Adm127XChipDashboardPicture
    {
        private Prodige.Drawing.Rectangle rectangle9;
        private Prodige.Drawing.Rectangle rectangle1;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle7;
        private PointText pointText10;
        private Prodige.Drawing.Rectangle rectangle8;
        private LEDAndLabel ledGpio1In;
        private LEDAndLabel ledGpio2In;
        private LEDAndLabel ledGPI1;
        private LEDAndLabel ledGPI2;
        private LEDAndLabel ledCmp1;
        private LEDAndLabel ledCmp2;
        private LEDAndLabel ledCmp3;
        private LEDAndLabel ledCmp4;
        private LEDAndLabel ledCmp5;
        private LEDAndLabel ledCmp6;
        private LEDAndLabel ledWP;
        private LEDAndLabel ledGpio3In;
        private Group group1;
        private PointText pointText16;
        private VirtualLED ledAlertPin;
        private PointText pointText17;
        private VirtualLED ledGpio2;
        private PointText pointText18;
        private VirtualLED ledGpio1;
        private FaultIndicatorRectangle indicatorFETBad;
        private PointText lblWriteProtectOverlay;
        private Prodige.Drawing.Rectangle rectangle15;
        private PointText pointText27;
        private FaultIndicatorRectangle indicatorFETShort;
        private PointText pointText12;
        private FaultIndicatorRectangle indicatorPowerAlarmHi;
        private FaultIndicatorRectangle indicatorPowerAlarmLo;
        private PointText pointText19;
        private PointText pointText21;
        private PointText pointText22;
        private PointText pointText23;
        private Prodige.Drawing.Rectangle rectangle3;
        private FaultIndicatorRectangle indicatorVSenseAlarmHi;
        private FaultIndicatorRectangle indicatorVSenseAlarmLo;
        private FaultIndicatorRectangle indicatorVGpioAlarmHi;
        private FaultIndicatorRectangle indicatorVGpioAlarmLo;
        private FaultIndicatorRectangle indicatorVSourceAlarmHi;
        private FaultIndicatorRectangle indicatorVSourceAlarmLo;
        private PointText pointText24;
        private VirtualLED ledGpio3;
        private PointText pointText13;
        private VirtualLED ledFetsOn;
        private PointText pointText25;
        private VirtualLED ledOnPin;
        private PointText pointText26;
        private VirtualLED ledPGood;
        private PointText pointText1;
        private Prodige.Drawing.Rectangle rectangle4;
        private FaultIndicatorRectangle indicatorOV;
        private FaultIndicatorRectangle indicatorUV;
        private electricity_meter.Picture1 energyMeter;
        private TelemetryStatusDial inputDial;
        private TelemetryStatusDial vgpioDIal;
        private TelemetryStatusDial vsenseDial;
        private TelemetryStatusDial powerDial;
        private TelemetryStatusDial vsourceDial;
        private Group group2;
        private FaultIndicatorRectangle indicatorOC;

        private void InitializeComponent()
        {
            LinearGradientFill linearGradientFill1 = new LinearGradientFill();
            PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Bell);
            TextAppearance textAppearance1 = new TextAppearance();
            TextAppearance textAppearance2 = new TextAppearance();
            TextAppearance textAppearance3 = new TextAppearance();
            TextAppearance textAppearance4 = new TextAppearance();
            TextAppearance textAppearance5 = new TextAppearance();
            TextAppearance textAppearance6 = new TextAppearance(System.Drawing.Color.FromArgb(92, 255, 0, 0));
            TextAppearance textAppearance7 = new TextAppearance();
            TextAppearance textAppearance8 = new TextAppearance();
            TextAppearance textAppearance9 = new TextAppearance();
            TextAppearance textAppearance10 = new TextAppearance();
            TextAppearance textAppearance11 = new TextAppearance();
            TextAppearance textAppearance12 = new TextAppearance();
            TextAppearance textAppearance13 = new TextAppearance();
            TextAppearance textAppearance14 = new TextAppearance();
            TextAppearance textAppearance15 = new TextAppearance();
            TextAppearance textAppearance16 = new TextAppearance();
            TextAppearance textAppearance17 = new TextAppearance();
            TextAppearance textAppearance18 = new TextAppearance();
            TextAppearance textAppearance19 = new TextAppearance();
            TextAppearance textAppearance20 = new TextAppearance();
            TextAppearance textAppearance21 = new TextAppearance();
            TextAppearance textAppearance22 = new TextAppearance();
            TextAppearance textAppearance23 = new TextAppearance();
            TextAppearance textAppearance24 = new TextAppearance();
            TextAppearance textAppearance25 = new TextAppearance();
            TextAppearance textAppearance26 = new TextAppearance();
            TextAppearance textAppearance27 = new TextAppearance();
            TextAppearance textAppearance28 = new TextAppearance();
            TextAppearance textAppearance29 = new TextAppearance();
            TextAppearance textAppearance30 = new TextAppearance();
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle7 = new Prodige.Drawing.Rectangle();
            this.pointText10 = new PointText();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.group1 = new Group();
            this.ledGpio1In = new LEDAndLabel();
            this.ledGpio2In = new LEDAndLabel();
            this.ledGPI1 = new LEDAndLabel();
            this.ledGPI2 = new LEDAndLabel();
            this.ledCmp1 = new LEDAndLabel();
            this.ledCmp2 = new LEDAndLabel();
            this.ledCmp3 = new LEDAndLabel();
            this.ledCmp4 = new LEDAndLabel();
            this.ledCmp5 = new LEDAndLabel();
            this.ledCmp6 = new LEDAndLabel();
            this.ledWP = new LEDAndLabel();
            this.ledGpio3In = new LEDAndLabel();
            this.pointText16 = new PointText();
            this.pointText17 = new PointText();
            this.pointText18 = new PointText();
            this.lblWriteProtectOverlay = new PointText();
            this.rectangle15 = new Prodige.Drawing.Rectangle();
            this.pointText27 = new PointText();
            this.pointText12 = new PointText();
            this.pointText19 = new PointText();
            this.pointText21 = new PointText();
            this.pointText22 = new PointText();
            this.pointText23 = new PointText();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.pointText24 = new PointText();
            this.pointText13 = new PointText();
            this.pointText25 = new PointText();
            this.pointText26 = new PointText();
            this.pointText1 = new PointText();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.group2 = new Group();
            this.indicatorVSourceAlarmHi = new FaultIndicatorRectangle();
            this.indicatorVSourceAlarmLo = new FaultIndicatorRectangle();
            this.indicatorVGpioAlarmHi = new FaultIndicatorRectangle();
            this.indicatorVGpioAlarmLo = new FaultIndicatorRectangle();
            this.indicatorVSenseAlarmHi = new FaultIndicatorRectangle();
            this.indicatorVSenseAlarmLo = new FaultIndicatorRectangle();
            this.indicatorPowerAlarmHi = new FaultIndicatorRectangle();
            this.indicatorPowerAlarmLo = new FaultIndicatorRectangle();
            this.indicatorOV = new FaultIndicatorRectangle();
            this.indicatorUV = new FaultIndicatorRectangle();
            this.ledAlertPin = new VirtualLED();
            this.ledGpio2 = new VirtualLED();
            this.ledGpio1 = new VirtualLED();
            this.indicatorFETBad = new FaultIndicatorRectangle();
            this.indicatorFETShort = new FaultIndicatorRectangle();
            this.ledGpio3 = new VirtualLED();
            this.ledFetsOn = new VirtualLED();
            this.ledOnPin = new VirtualLED();
            this.ledPGood = new VirtualLED();
            this.indicatorOC = new FaultIndicatorRectangle();
            this.energyMeter = new electricity_meter.Picture1();
            this.inputDial = new TelemetryStatusDial();
            this.vgpioDIal = new TelemetryStatusDial();
            this.vsourceDial = new TelemetryStatusDial();
            this.vsenseDial = new TelemetryStatusDial();
            this.powerDial = new TelemetryStatusDial();
            ((ISupportInitialize)(this.ledGpio1In)).BeginInit();
            ((ISupportInitialize)(this.ledGpio2In)).BeginInit();
            ((ISupportInitialize)(this.ledGPI1)).BeginInit();
            ((ISupportInitialize)(this.ledGPI2)).BeginInit();
            ((ISupportInitialize)(this.ledCmp1)).BeginInit();
            ((ISupportInitialize)(this.ledCmp2)).BeginInit();
            ((ISupportInitialize)(this.ledCmp3)).BeginInit();
            ((ISupportInitialize)(this.ledCmp4)).BeginInit();
            ((ISupportInitialize)(this.ledCmp5)).BeginInit();
            ((ISupportInitialize)(this.ledCmp6)).BeginInit();
            ((ISupportInitialize)(this.ledWP)).BeginInit();
            ((ISupportInitialize)(this.ledGpio3In)).BeginInit();
            ((ISupportInitialize)(this.ledAlertPin)).BeginInit();
            ((ISupportInitialize)(this.ledGpio2)).BeginInit();
            ((ISupportInitialize)(this.ledGpio1)).BeginInit();
            ((ISupportInitialize)(this.ledGpio3)).BeginInit();
            ((ISupportInitialize)(this.ledFetsOn)).BeginInit();
            ((ISupportInitialize)(this.ledOnPin)).BeginInit();
            ((ISupportInitialize)(this.ledPGood)).BeginInit();
            ((ISupportInitialize)(this.energyMeter)).BeginInit();
            ((ISupportInitialize)(this.inputDial)).BeginInit();
            ((ISupportInitialize)(this.vgpioDIal)).BeginInit();
            ((ISupportInitialize)(this.vsourceDial)).BeginInit();
            ((ISupportInitialize)(this.vsenseDial)).BeginInit();
            ((ISupportInitialize)(this.powerDial)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle9
            // 
            this.rectangle9.CornerRadii = new Radii(10F);
            linearGradientFill1.Angle = 235F;
            linearGradientFill1.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill1.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle9.Fill = linearGradientFill1;
            this.rectangle9.Location = new Vector(62F, 194F);
            this.rectangle9.Size = new FSize(76F, 109F);
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Radii(10F);
            pathGradientFill1.BlendFocus = 0F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(139, 128, 0, 0);
            pathGradientFill1.EndOpacity = 0.5450981F;
            pathGradientFill1.FocusPoint = new Vector(0.100706F, 0.2929936F);
            pathGradientFill1.PathType = PathType.Ellipse;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(249, 231, 207, 207);
            pathGradientFill1.StartOpacity = 0.9764706F;
            this.rectangle1.Fill = pathGradientFill1;
            this.rectangle1.Location = new Vector(40F, -11F);
            this.rectangle1.Size = new FSize(442.5F, 277F);
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Radii(10F);
            this.rectangle2.Location = new Vector(268F, 185.2887F);
            this.rectangle2.Size = new FSize(82.95041F, 31.7113F);
            this.rectangle2.Text = "";
            this.rectangle2.Visible = false;
            // 
            // rectangle7
            // 
            this.rectangle7.DrawAction = ShapeDrawAction.Edge;
            this.rectangle7.Location = new Vector(276F, 218.7835F);
            this.rectangle7.Size = new FSize(106F, 14.2165F);
            this.rectangle7.Text = "";
            textAppearance1.Size = 8F;
            this.rectangle7.TextAppearance = textAppearance1;
            this.rectangle7.Visible = false;
            // 
            // pointText10
            // 
            this.pointText10.Location = new Vector(330.7679F, 1F);
            this.pointText10.Text = "";
            textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText10.TextAppearance = textAppearance2;
            // 
            // rectangle8
            // 
            this.rectangle8.CornerRadii = new Radii(10F);
            this.rectangle8.DrawAction = ShapeDrawAction.Edge;
            this.rectangle8.Location = new Vector(257F, 13F);
            this.rectangle8.Size = new FSize(145F, 238F);
            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Element[] {
            this.rectangle2,
            this.rectangle7,
            this.pointText10,
            this.rectangle8,
            this.ledGpio1In,
            this.ledGpio2In,
            this.ledGPI1,
            this.ledGPI2,
            this.ledCmp1,
            this.ledCmp2,
            this.ledCmp3,
            this.ledCmp4,
            this.ledCmp5,
            this.ledCmp6,
            this.ledWP,
            this.ledGpio3In});
            this.group1.Visible = false;
            // 
            // ledGpio1In
            // 
            this.ledGpio1In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio1In.ActiveText = "";
            this.ledGpio1In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio1In.ChangeBackgroundColors = false;
            this.ledGpio1In.ExpandWhenAround = false;
            this.ledGpio1In.InactiveText = "";
            this.ledGpio1In.IsLedActive = false;
            this.ledGpio1In.Label = "";
            this.ledGpio1In.Location = new Vector(384F, 59.6488F);
            this.ledGpio1In.ShowLed = true;
            this.ledGpio1In.Size = new FSize(158F, 18.88293F);
            this.ledGpio1In.UseBackgroundRect = false;
            // 
            // ledGpio2In
            // 
            this.ledGpio2In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio2In.ActiveText = "";
            this.ledGpio2In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio2In.ChangeBackgroundColors = false;
            this.ledGpio2In.ExpandWhenAround = false;
            this.ledGpio2In.InactiveText = "";
            this.ledGpio2In.IsLedActive = false;
            this.ledGpio2In.Label = "";
            this.ledGpio2In.Location = new Vector(384F, 40.76587F);
            this.ledGpio2In.ShowLed = true;
            this.ledGpio2In.Size = new FSize(158F, 18.88293F);
            this.ledGpio2In.UseBackgroundRect = false;
            // 
            // ledGPI1
            // 
            this.ledGPI1.ActiveColor = System.Drawing.Color.Lime;
            this.ledGPI1.ActiveText = "";
            this.ledGPI1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGPI1.ChangeBackgroundColors = false;
            this.ledGPI1.ExpandWhenAround = false;
            this.ledGPI1.InactiveText = "";
            this.ledGPI1.IsLedActive = false;
            this.ledGPI1.Label = "";
            this.ledGPI1.Location = new Vector(259F, 45.88293F);
            this.ledGPI1.ShowLed = true;
            this.ledGPI1.Size = new FSize(158F, 18.88293F);
            this.ledGPI1.UseBackgroundRect = false;
            // 
            // ledGPI2
            // 
            this.ledGPI2.ActiveColor = System.Drawing.Color.Lime;
            this.ledGPI2.ActiveText = "";
            this.ledGPI2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGPI2.ChangeBackgroundColors = false;
            this.ledGPI2.ExpandWhenAround = false;
            this.ledGPI2.InactiveText = "";
            this.ledGPI2.IsLedActive = false;
            this.ledGPI2.Label = "";
            this.ledGPI2.Location = new Vector(259F, 27F);
            this.ledGPI2.ShowLed = true;
            this.ledGPI2.Size = new FSize(158F, 18.88293F);
            this.ledGPI2.UseBackgroundRect = false;
            // 
            // ledCmp1
            // 
            this.ledCmp1.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp1.ActiveText = "";
            this.ledCmp1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp1.ChangeBackgroundColors = false;
            this.ledCmp1.ExpandWhenAround = false;
            this.ledCmp1.InactiveText = "";
            this.ledCmp1.IsLedActive = false;
            this.ledCmp1.Label = "";
            this.ledCmp1.Location = new Vector(384F, 204.8293F);
            this.ledCmp1.ShowLed = true;
            this.ledCmp1.Size = new FSize(158F, 18.88293F);
            this.ledCmp1.UseBackgroundRect = false;
            // 
            // ledCmp2
            // 
            this.ledCmp2.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp2.ActiveText = "";
            this.ledCmp2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp2.ChangeBackgroundColors = false;
            this.ledCmp2.ExpandWhenAround = false;
            this.ledCmp2.InactiveText = "";
            this.ledCmp2.IsLedActive = false;
            this.ledCmp2.Label = "";
            this.ledCmp2.Location = new Vector(384F, 185.9463F);
            this.ledCmp2.ShowLed = true;
            this.ledCmp2.Size = new FSize(158F, 18.88293F);
            this.ledCmp2.UseBackgroundRect = false;
            // 
            // ledCmp3
            // 
            this.ledCmp3.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp3.ActiveText = "";
            this.ledCmp3.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp3.ChangeBackgroundColors = false;
            this.ledCmp3.ExpandWhenAround = false;
            this.ledCmp3.InactiveText = "";
            this.ledCmp3.IsLedActive = false;
            this.ledCmp3.Label = "";
            this.ledCmp3.Location = new Vector(384F, 167.0634F);
            this.ledCmp3.ShowLed = true;
            this.ledCmp3.Size = new FSize(158F, 18.88293F);
            this.ledCmp3.UseBackgroundRect = false;
            // 
            // ledCmp4
            // 
            this.ledCmp4.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp4.ActiveText = "";
            this.ledCmp4.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp4.ChangeBackgroundColors = false;
            this.ledCmp4.ExpandWhenAround = false;
            this.ledCmp4.InactiveText = "";
            this.ledCmp4.IsLedActive = false;
            this.ledCmp4.Label = "";
            this.ledCmp4.Location = new Vector(384F, 148.1805F);
            this.ledCmp4.ShowLed = true;
            this.ledCmp4.Size = new FSize(158F, 18.88293F);
            this.ledCmp4.UseBackgroundRect = false;
            // 
            // ledCmp5
            // 
            this.ledCmp5.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp5.ActiveText = "";
            this.ledCmp5.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp5.ChangeBackgroundColors = false;
            this.ledCmp5.ExpandWhenAround = false;
            this.ledCmp5.InactiveText = "";
            this.ledCmp5.IsLedActive = false;
            this.ledCmp5.Label = "";
            this.ledCmp5.Location = new Vector(384F, 129.2975F);
            this.ledCmp5.ShowLed = true;
            this.ledCmp5.Size = new FSize(158F, 18.88293F);
            this.ledCmp5.UseBackgroundRect = false;
            // 
            // ledCmp6
            // 
            this.ledCmp6.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp6.ActiveText = "";
            this.ledCmp6.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp6.ChangeBackgroundColors = false;
            this.ledCmp6.ExpandWhenAround = false;
            this.ledCmp6.InactiveText = "";
            this.ledCmp6.IsLedActive = false;
            this.ledCmp6.Label = "";
            this.ledCmp6.Location = new Vector(384F, 110.4146F);
            this.ledCmp6.ShowLed = true;
            this.ledCmp6.Size = new FSize(158F, 18.88293F);
            this.ledCmp6.UseBackgroundRect = false;
            // 
            // ledWP
            // 
            this.ledWP.ActiveColor = System.Drawing.Color.Red;
            this.ledWP.ActiveText = null;
            this.ledWP.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledWP.ChangeBackgroundColors = false;
            this.ledWP.ExpandWhenAround = false;
            this.ledWP.InactiveText = null;
            this.ledWP.IsLedActive = false;
            this.ledWP.Label = "";
            this.ledWP.Location = new Vector(259F, 27F);
            this.ledWP.ShowLed = true;
            this.ledWP.Size = new FSize(158F, 18.88293F);
            this.ledWP.UseBackgroundRect = false;
            this.ledWP.Visible = false;
            // 
            // ledGpio3In
            // 
            this.ledGpio3In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio3In.ActiveText = "";
            this.ledGpio3In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio3In.ChangeBackgroundColors = false;
            this.ledGpio3In.ExpandWhenAround = false;
            this.ledGpio3In.InactiveText = "";
            this.ledGpio3In.IsLedActive = false;
            this.ledGpio3In.Label = "";
            this.ledGpio3In.Location = new Vector(384F, 21.88293F);
            this.ledGpio3In.ShowLed = true;
            this.ledGpio3In.Size = new FSize(158F, 18.88293F);
            this.ledGpio3In.UseBackgroundRect = false;
            // 
            // pointText16
            // 
            this.pointText16.Location = new Vector(485.688F, 8.619997F);
            this.pointText16.Text = "";
            textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText16.TextAppearance = textAppearance3;
            // 
            // pointText17
            // 
            this.pointText17.Location = new Vector(485.688F, 215.04F);
            this.pointText17.Text = "";
            textAppearance4.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance4.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText17.TextAppearance = textAppearance4;
            // 
            // pointText18
            // 
            this.pointText18.Location = new Vector(485.688F, 185.04F);
            this.pointText18.Text = "";
            textAppearance5.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance5.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText18.TextAppearance = textAppearance5;
            // 
            // lblWriteProtectOverlay
            // 
            this.lblWriteProtectOverlay.Location = new Vector(95.74744F, 256.3805F);
            this.lblWriteProtectOverlay.Rotation = 330F;
            this.lblWriteProtectOverlay.Text = "";
            textAppearance6.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance6.Size = 36F;
            this.lblWriteProtectOverlay.TextAppearance = textAppearance6;
            this.lblWriteProtectOverlay.Visible = false;
            // 
            // rectangle15
            // 
            this.rectangle15.CornerRadii = new Radii(10F);
            this.rectangle15.DrawAction = ShapeDrawAction.Edge;
            this.rectangle15.Location = new Vector(343F, 56F);
            this.rectangle15.Size = new FSize(95.8999F, 56.84003F);
            // 
            // pointText27
            // 
            this.pointText27.Location = new Vector(348.4479F, 48.04001F);
            this.pointText27.Scaling = new Scaling(0.9F, 0.9F);
            this.pointText27.Text = "";
            textAppearance7.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance7.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText27.TextAppearance = textAppearance7;
            // 
            // pointText12
            // 
            this.pointText12.Location = new Vector(96.71057F, 235.882F);
            this.pointText12.Text = "";
            textAppearance8.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance8.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText12.TextAppearance = textAppearance8;
            // 
            // pointText19
            // 
            this.pointText19.Location = new Vector(104.6693F, 245.2463F);
            this.pointText19.Text = "";
            textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance9.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance9.Size = 9F;
            this.pointText19.TextAppearance = textAppearance9;
            // 
            // pointText21
            // 
            this.pointText21.Location = new Vector(104.6693F, 253.0205F);
            this.pointText21.Text = "";
            textAppearance10.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance10.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance10.Size = 9F;
            this.pointText21.TextAppearance = textAppearance10;
            // 
            // pointText22
            // 
            this.pointText22.Location = new Vector(104.6693F, 260.7948F);
            this.pointText22.Text = "";
            textAppearance11.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance11.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance11.Size = 9F;
            this.pointText22.TextAppearance = textAppearance11;
            // 
            // pointText23
            // 
            this.pointText23.Location = new Vector(104.4871F, 268.569F);
            this.pointText23.Text = "";
            textAppearance12.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance12.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance12.Size = 9F;
            this.pointText23.TextAppearance = textAppearance12;
            // 
            // rectangle3
            // 
            this.rectangle3.CornerRadii = new Radii(10F);
            this.rectangle3.DrawAction = ShapeDrawAction.Edge;
            this.rectangle3.Location = new Vector(91.67407F, 238.3158F);
            this.rectangle3.Size = new FSize(22.95371F, 34.48955F);
            // 
            // pointText24
            // 
            this.pointText24.Location = new Vector(485.688F, 246.56F);
            this.pointText24.Text = "";
            textAppearance13.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance13.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText24.TextAppearance = textAppearance13;
            // 
            // pointText13
            // 
            this.pointText13.Location = new Vector(485.688F, 74.21999F);
            this.pointText13.Text = "";
            textAppearance14.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance14.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText13.TextAppearance = textAppearance14;
            // 
            // pointText25
            // 
            this.pointText25.Location = new Vector(485.688F, 47.02F);
            this.pointText25.Text = "";
            textAppearance15.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance15.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText25.TextAppearance = textAppearance15;
            // 
            // pointText26
            // 
            this.pointText26.Location = new Vector(485.688F, 101.42F);
            this.pointText26.Text = "";
            textAppearance16.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance16.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText26.TextAppearance = textAppearance16;
            // 
            // pointText1
            // 
            this.pointText1.Location = new Vector(95.00269F, 205.6744F);
            this.pointText1.Text = "";
            textAppearance17.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance17.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText1.TextAppearance = textAppearance17;
            // 
            // rectangle4
            // 
            this.rectangle4.CornerRadii = new Radii(10F);
            this.rectangle4.DrawAction = ShapeDrawAction.Edge;
            this.rectangle4.Location = new Vector(96.01489F, 208.1082F);
            this.rectangle4.Size = new FSize(14.20089F, 14.22532F);
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Element[] {
            this.rectangle9,
            this.lblWriteProtectOverlay,
            this.pointText12,
            this.pointText19,
            this.pointText21,
            this.pointText22,
            this.pointText23,
            this.rectangle3,
            this.indicatorVSourceAlarmHi,
            this.indicatorVSourceAlarmLo,
            this.indicatorVGpioAlarmHi,
            this.indicatorVGpioAlarmLo,
            this.indicatorVSenseAlarmHi,
            this.indicatorVSenseAlarmLo,
            this.indicatorPowerAlarmHi,
            this.indicatorPowerAlarmLo,
            this.pointText1,
            this.rectangle4,
            this.indicatorOV,
            this.indicatorUV});
            this.group2.Visible = false;
            // 
            // indicatorVSourceAlarmHi
            // 
            this.indicatorVSourceAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSourceAlarmHi.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorVSourceAlarmHi.IsActive = false;
            this.indicatorVSourceAlarmHi.Location = new Vector(108.2319F, 265.1526F);
            this.indicatorVSourceAlarmHi.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorVSourceAlarmHi.Text = "";
            textAppearance18.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance18.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance18.Size = 6F;
            this.indicatorVSourceAlarmHi.TextAppearance = textAppearance18;
            // 
            // indicatorVSourceAlarmLo
            // 
            this.indicatorVSourceAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSourceAlarmLo.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorVSourceAlarmLo.IsActive = false;
            this.indicatorVSourceAlarmLo.Location = new Vector(105.2432F, 265.1526F);
            this.indicatorVSourceAlarmLo.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorVSourceAlarmLo.Text = "";
            textAppearance19.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance19.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance19.Size = 6F;
            this.indicatorVSourceAlarmLo.TextAppearance = textAppearance19;
            // 
            // indicatorVGpioAlarmHi
            // 
            this.indicatorVGpioAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVGpioAlarmHi.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorVGpioAlarmHi.IsActive = false;
            this.indicatorVGpioAlarmHi.Location = new Vector(108.2319F, 257.3784F);
            this.indicatorVGpioAlarmHi.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorVGpioAlarmHi.Text = "";
            textAppearance20.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance20.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance20.Size = 6F;
            this.indicatorVGpioAlarmHi.TextAppearance = textAppearance20;
            // 
            // indicatorVGpioAlarmLo
            // 
            this.indicatorVGpioAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVGpioAlarmLo.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorVGpioAlarmLo.IsActive = false;
            this.indicatorVGpioAlarmLo.Location = new Vector(105.2432F, 257.3784F);
            this.indicatorVGpioAlarmLo.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorVGpioAlarmLo.Text = "";
            textAppearance21.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance21.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance21.Size = 6F;
            this.indicatorVGpioAlarmLo.TextAppearance = textAppearance21;
            // 
            // indicatorVSenseAlarmHi
            // 
            this.indicatorVSenseAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSenseAlarmHi.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorVSenseAlarmHi.IsActive = false;
            this.indicatorVSenseAlarmHi.Location = new Vector(108.2319F, 249.6041F);
            this.indicatorVSenseAlarmHi.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorVSenseAlarmHi.Text = "";
            textAppearance22.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance22.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance22.Size = 6F;
            this.indicatorVSenseAlarmHi.TextAppearance = textAppearance22;
            // 
            // indicatorVSenseAlarmLo
            // 
            this.indicatorVSenseAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSenseAlarmLo.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorVSenseAlarmLo.IsActive = false;
            this.indicatorVSenseAlarmLo.Location = new Vector(105.2432F, 249.6041F);
            this.indicatorVSenseAlarmLo.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorVSenseAlarmLo.Text = "";
            textAppearance23.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance23.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance23.Size = 6F;
            this.indicatorVSenseAlarmLo.TextAppearance = textAppearance23;
            // 
            // indicatorPowerAlarmHi
            // 
            this.indicatorPowerAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorPowerAlarmHi.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorPowerAlarmHi.IsActive = false;
            this.indicatorPowerAlarmHi.Location = new Vector(108.2319F, 241.8298F);
            this.indicatorPowerAlarmHi.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorPowerAlarmHi.Text = "";
            textAppearance24.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance24.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance24.Size = 6F;
            this.indicatorPowerAlarmHi.TextAppearance = textAppearance24;
            // 
            // indicatorPowerAlarmLo
            // 
            this.indicatorPowerAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorPowerAlarmLo.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorPowerAlarmLo.IsActive = false;
            this.indicatorPowerAlarmLo.Location = new Vector(105.2432F, 241.8298F);
            this.indicatorPowerAlarmLo.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorPowerAlarmLo.Text = "";
            textAppearance25.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance25.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance25.Size = 6F;
            this.indicatorPowerAlarmLo.TextAppearance = textAppearance25;
            // 
            // indicatorOV
            // 
            this.indicatorOV.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorOV.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorOV.IsActive = false;
            this.indicatorOV.Location = new Vector(103.4556F, 211.2057F);
            this.indicatorOV.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorOV.Text = "";
            textAppearance26.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance26.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance26.Size = 6F;
            this.indicatorOV.TextAppearance = textAppearance26;
            // 
            // indicatorUV
            // 
            this.indicatorUV.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorUV.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorUV.IsActive = false;
            this.indicatorUV.Location = new Vector(100.4668F, 211.2057F);
            this.indicatorUV.Size = new FSize(2.988764F, 6.832836F);
            this.indicatorUV.Text = "";
            textAppearance27.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance27.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance27.Size = 6F;
            this.indicatorUV.TextAppearance = textAppearance27;
            // 
            // ledAlertPin
            // 
            this.ledAlertPin.ActiveColor = System.Drawing.Color.Red;
            this.ledAlertPin.IsLedActive = false;
            this.ledAlertPin.Location = new Vector(458.1201F, -4.480003F);
            // 
            // ledGpio2
            // 
            this.ledGpio2.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio2.IsLedActive = false;
            this.ledGpio2.Location = new Vector(458.1201F, 201.44F);
            // 
            // ledGpio1
            // 
            this.ledGpio1.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio1.IsLedActive = false;
            this.ledGpio1.Location = new Vector(458.1201F, 171.44F);
            // 
            // indicatorFETBad
            // 
            this.indicatorFETBad.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorFETBad.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorFETBad.IsActive = false;
            this.indicatorFETBad.Location = new Vector(360F, 64.88F);
            this.indicatorFETBad.Size = new FSize(21F, 42F);
            this.indicatorFETBad.Text = "";
            textAppearance28.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance28.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance28.Size = 6F;
            textAppearance28.Vertical = true;
            this.indicatorFETBad.TextAppearance = textAppearance28;
            // 
            // indicatorFETShort
            // 
            this.indicatorFETShort.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorFETShort.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorFETShort.IsActive = false;
            this.indicatorFETShort.Location = new Vector(381F, 64.88F);
            this.indicatorFETShort.Size = new FSize(21F, 42F);
            this.indicatorFETShort.Text = "";
            textAppearance29.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance29.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance29.Size = 6F;
            textAppearance29.Vertical = true;
            this.indicatorFETShort.TextAppearance = textAppearance29;
            // 
            // ledGpio3
            // 
            this.ledGpio3.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio3.IsLedActive = false;
            this.ledGpio3.Location = new Vector(458.1201F, 232.96F);
            // 
            // ledFetsOn
            // 
            this.ledFetsOn.ActiveColor = System.Drawing.Color.Lime;
            this.ledFetsOn.IsLedActive = false;
            this.ledFetsOn.Location = new Vector(458.1201F, 61.11999F);
            // 
            // ledOnPin
            // 
            this.ledOnPin.ActiveColor = System.Drawing.Color.Lime;
            this.ledOnPin.IsLedActive = false;
            this.ledOnPin.Location = new Vector(458.1201F, 33.92F);
            // 
            // ledPGood
            // 
            this.ledPGood.ActiveColor = System.Drawing.Color.Lime;
            this.ledPGood.IsLedActive = false;
            this.ledPGood.Location = new Vector(458.1201F, 88.31998F);
            // 
            // indicatorOC
            // 
            this.indicatorOC.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorOC.Fill = new SolidFill(System.Drawing.Color.White);
            this.indicatorOC.IsActive = false;
            this.indicatorOC.Location = new Vector(401.5999F, 64.88F);
            this.indicatorOC.Size = new FSize(21F, 42F);
            this.indicatorOC.Text = "";
            textAppearance30.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance30.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance30.Size = 6F;
            textAppearance30.Vertical = true;
            this.indicatorOC.TextAppearance = textAppearance30;
            // 
            // energyMeter
            // 
            this.energyMeter.ExpandWhenAround = true;
            this.energyMeter.Joules = 0D;
            this.energyMeter.Location = new Vector(37.99996F, -32.53634F);
            this.energyMeter.ScalingFactor = 3F;
            this.energyMeter.Size = new FSize(122.0001F, 113.0363F);
            this.energyMeter.TransformationReference = new TransformationReference(TransformationReferenceType.Relative, 0.2F, 0.2F);
            this.energyMeter.Watts = 0D;
            // 
            // inputDial
            // 
            this.inputDial.DialValue = null;
            this.inputDial.ExpandWhenAround = true;
            this.inputDial.FloatValue = null;
            this.inputDial.HandSize = 8F;
            this.inputDial.Location = new Vector(54F, 95.00005F);
            this.inputDial.Max = 18F;
            this.inputDial.Min = 0F;
            this.inputDial.Ov = 12F;
            this.inputDial.OvLatched = false;
            this.inputDial.OvLive = false;
            this.inputDial.ScalingFactor = 2.3F;
            this.inputDial.ShowDiscreteDetents = true;
            this.inputDial.Size = new FSize(114.8818F, 120.045F);
            this.inputDial.Title = "";
            this.inputDial.TransformationReference = new TransformationReference(TransformationReferenceType.Relative, 0.2F, 0.5F);
            this.inputDial.Uv = 6F;
            this.inputDial.UvLatched = false;
            this.inputDial.UvLive = false;
            this.inputDial.Click += new InputEventHandler(this.vsourceDial_Click);
            // 
            // vgpioDIal
            // 
            this.vgpioDIal.DialValue = null;
            this.vgpioDIal.ExpandWhenAround = true;
            this.vgpioDIal.FloatValue = null;
            this.vgpioDIal.HandSize = 35F;
            this.vgpioDIal.Location = new Vector(339F, 177.955F);
            this.vgpioDIal.Max = 18F;
            this.vgpioDIal.Min = 0F;
            this.vgpioDIal.Ov = 12F;
            this.vgpioDIal.OvLatched = false;
            this.vgpioDIal.OvLive = false;
            this.vgpioDIal.ScalingFactor = 2.3F;
            this.vgpioDIal.ShowDiscreteDetents = false;
            this.vgpioDIal.Size = new FSize(114.8818F, 120.045F);
            this.vgpioDIal.Title = "";
            this.vgpioDIal.TransformationReference = new TransformationReference(TransformationReferenceType.Relative, 0.8F, 0.5F);
            this.vgpioDIal.Uv = 6F;
            this.vgpioDIal.UvLatched = false;
            this.vgpioDIal.UvLive = false;
            this.vgpioDIal.Click += new InputEventHandler(this.vsourceDial_Click);
            // 
            // vsourceDial
            // 
            this.vsourceDial.DialValue = null;
            this.vsourceDial.ExpandWhenAround = true;
            this.vsourceDial.FloatValue = null;
            this.vsourceDial.HandSize = 35F;
            this.vsourceDial.Location = new Vector(192F, -1.044952F);
            this.vsourceDial.Max = 18F;
            this.vsourceDial.Min = 0F;
            this.vsourceDial.Ov = 12F;
            this.vsourceDial.OvLatched = false;
            this.vsourceDial.OvLive = false;
            this.vsourceDial.ScalingFactor = 2.3F;
            this.vsourceDial.ShowDiscreteDetents = false;
            this.vsourceDial.Size = new FSize(114.8818F, 120.045F);
            this.vsourceDial.Title = "";
            this.vsourceDial.TransformationReference = new TransformationReference(TransformationReferenceType.Relative, 0.4999999F, 0.2F);
            this.vsourceDial.Uv = 6F;
            this.vsourceDial.UvLatched = false;
            this.vsourceDial.UvLive = false;
            this.vsourceDial.Click += new InputEventHandler(this.vsourceDial_Click);
            // 
            // vsenseDial
            // 
            this.vsenseDial.DialValue = null;
            this.vsenseDial.ExpandWhenAround = true;
            this.vsenseDial.FloatValue = null;
            this.vsenseDial.HandSize = 35F;
            this.vsenseDial.Location = new Vector(192F, 95.00005F);
            this.vsenseDial.Max = 18F;
            this.vsenseDial.Min = 0F;
            this.vsenseDial.Ov = 12F;
            this.vsenseDial.OvLatched = false;
            this.vsenseDial.OvLive = false;
            this.vsenseDial.ScalingFactor = 2.3F;
            this.vsenseDial.ShowDiscreteDetents = false;
            this.vsenseDial.Size = new FSize(114.8818F, 120.045F);
            this.vsenseDial.Title = "";
            this.vsenseDial.Uv = 6F;
            this.vsenseDial.UvLatched = false;
            this.vsenseDial.UvLive = false;
            this.vsenseDial.Click += new InputEventHandler(this.vsourceDial_Click);
            // 
            // powerDial
            // 
            this.powerDial.DialValue = null;
            this.powerDial.ExpandWhenAround = true;
            this.powerDial.FloatValue = null;
            this.powerDial.HandSize = 35F;
            this.powerDial.Location = new Vector(192F, 191.045F);
            this.powerDial.Max = 18F;
            this.powerDial.Min = 0F;
            this.powerDial.Ov = 12F;
            this.powerDial.OvLatched = false;
            this.powerDial.OvLive = false;
            this.powerDial.ScalingFactor = 2.3F;
            this.powerDial.ShowDiscreteDetents = false;
            this.powerDial.Size = new FSize(114.8818F, 120.045F);
            this.powerDial.Title = "";
            this.powerDial.TransformationReference = new TransformationReference(TransformationReferenceType.Relative, 0.5F, 0.5F);
            this.powerDial.Uv = 6F;
            this.powerDial.UvLatched = false;
            this.powerDial.UvLive = false;
            this.powerDial.Click += new InputEventHandler(this.vsourceDial_Click);
            // 
            // Adm127XChipDashboardPicture
            // 
            this.Elements.AddRange(new Element[] {
            this.rectangle1,
            this.group1,
            this.pointText16,
            this.ledAlertPin,
            this.pointText17,
            this.ledGpio2,
            this.pointText18,
            this.ledGpio1,
            this.indicatorFETBad,
            this.rectangle15,
            this.pointText27,
            this.indicatorFETShort,
            this.pointText24,
            this.ledGpio3,
            this.pointText13,
            this.ledFetsOn,
            this.pointText25,
            this.ledOnPin,
            this.pointText26,
            this.ledPGood,
            this.indicatorOC,
            this.energyMeter,
            this.inputDial,
            this.vgpioDIal,
            this.vsourceDial,
            this.vsenseDial,
            this.powerDial,
            this.group2});
            ((ISupportInitialize)(this.ledGpio1In)).EndInit();
            ((ISupportInitialize)(this.ledGpio2In)).EndInit();
            ((ISupportInitialize)(this.ledGPI1)).EndInit();
            ((ISupportInitialize)(this.ledGPI2)).EndInit();
            ((ISupportInitialize)(this.ledCmp1)).EndInit();
            ((ISupportInitialize)(this.ledCmp2)).EndInit();
            ((ISupportInitialize)(this.ledCmp3)).EndInit();
            ((ISupportInitialize)(this.ledCmp4)).EndInit();
            ((ISupportInitialize)(this.ledCmp5)).EndInit();
            ((ISupportInitialize)(this.ledCmp6)).EndInit();
            ((ISupportInitialize)(this.ledWP)).EndInit();
            ((ISupportInitialize)(this.ledGpio3In)).EndInit();
            ((ISupportInitialize)(this.ledAlertPin)).EndInit();
            ((ISupportInitialize)(this.ledGpio2)).EndInit();
            ((ISupportInitialize)(this.ledGpio1)).EndInit();
            ((ISupportInitialize)(this.ledGpio3)).EndInit();
            ((ISupportInitialize)(this.ledFetsOn)).EndInit();
            ((ISupportInitialize)(this.ledOnPin)).EndInit();
            ((ISupportInitialize)(this.ledPGood)).EndInit();
            ((ISupportInitialize)(this.energyMeter)).EndInit();
            ((ISupportInitialize)(this.inputDial)).EndInit();
            ((ISupportInitialize)(this.vgpioDIal)).EndInit();
            ((ISupportInitialize)(this.vsourceDial)).EndInit();
            ((ISupportInitialize)(this.vsenseDial)).EndInit();
            ((ISupportInitialize)(this.powerDial)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
