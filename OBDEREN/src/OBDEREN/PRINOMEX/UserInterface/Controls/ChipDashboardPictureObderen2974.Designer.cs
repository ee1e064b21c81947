using System.Drawing;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.ComponentModel;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class ChipDashboardPictureObderen2974
    {
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle1;
        private Linear_logo linear_logo1;
        private Polyline polyline1;
        private Polyline polyline2;
        private LEDAndLabel ledControl0;
        private LEDAndLabel ledControl1;
        private LEDAndLabel ledAlertB;
        private LEDAndLabel ledPowerGood;
        private LEDAndLabel ledFaultB01;
        private LEDAndLabel ledFaultB00;
        private Polyline polyline4;
        private Polyline polyline5;
        private Polyline polyline6;
        private PointText pointText1;
        private FaultSummaryIndicator faultSummaryIndicator1;
        private LEDAndLabel ledControl2;
        private LEDAndLabel ledControl3;
        private ScaleOnHoverVI lblVI0;
        private ScaleOnHoverVI lblVI1;
        private ScaleOnHoverVI lblVI2;
        private ScaleOnHoverVI lblVI3;
        private LEDAndLabel ledVoen0;
        private LEDAndLabel ledVoen1;
        private LEDAndLabel ledVoen2;
        private LEDAndLabel ledVoen3;
        private Prodige.Drawing.Rectangle rectangle3;
        private PointText pointText11;
        private Linear_logo linear_logo2;
        private Group group3;
        private ScaleOnHoverVI scaleOnHoverVI1;
        private Polyline polyline3;
        private Polyline polyline7;
        private Polyline polyline8;

        

        #region Prodige Designer code

        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill19 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill22 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.TextAppearance textAppearance17 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill23 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.TextAppearance textAppearance18 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill20 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill21 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.Stroke stroke17 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220))))));
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill22 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill23 = new Prodige.Drawing.Styles.PathGradientFill(((Prodige.Drawing.Styles.GradientType)(1)));
            Prodige.Drawing.Styles.Stroke stroke18 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220))))));
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.polyline1 = new Prodige.Drawing.Polyline();
            this.polyline2 = new Prodige.Drawing.Polyline();
            this.polyline4 = new Prodige.Drawing.Polyline();
            this.polyline5 = new Prodige.Drawing.Polyline();
            this.polyline6 = new Prodige.Drawing.Polyline();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.pointText11 = new Prodige.Drawing.PointText();
            this.group3 = new Prodige.Drawing.Group();
            this.linear_logo2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
            this.polyline3 = new Prodige.Drawing.Polyline();
            this.polyline7 = new Prodige.Drawing.Polyline();
            this.polyline8 = new Prodige.Drawing.Polyline();
            this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
            this.ledControl0 = new LEDAndLabel();
            this.ledControl1 = new LEDAndLabel();
            this.ledAlertB = new LEDAndLabel();
            this.ledPowerGood = new LEDAndLabel();
            this.ledFaultB01 = new LEDAndLabel();
            this.ledFaultB00 = new LEDAndLabel();
            this.faultSummaryIndicator1 = new FaultSummaryIndicator();
            this.ledControl2 = new LEDAndLabel();
            this.ledControl3 = new LEDAndLabel();
            this.lblVI1 = new ScaleOnHoverVI();
            this.lblVI2 = new ScaleOnHoverVI();
            this.lblVI3 = new ScaleOnHoverVI();
            this.ledVoen0 = new LEDAndLabel();
            this.ledVoen1 = new LEDAndLabel();
            this.ledVoen2 = new LEDAndLabel();
            this.ledVoen3 = new LEDAndLabel();
            this.lblVI0 = new ScaleOnHoverVI();
            this.scaleOnHoverVI1 = new ScaleOnHoverVI();
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerGood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledFaultB01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledFaultB00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faultSummaryIndicator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleOnHoverVI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            pathGradientFill19.BlendFocus = 0F;
            pathGradientFill19.BlendFocusScale = 1F;
            pathGradientFill19.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill19.EndOpacity = 0.5450981F;
            pathGradientFill19.FocusPoint = new Prodige.Drawing.Vector(0.100706F, 0.2929936F);
            pathGradientFill19.PathType = ((Prodige.Drawing.Styles.PathType)(1));
            pathGradientFill19.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill19.StartOpacity = 0.9764706F;
            this.rectangle2.Fill = pathGradientFill19;
            this.rectangle2.Location = new Prodige.Drawing.Vector(3F, -17F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(446F, 284F);
            // 
            // rectangle1
            // 
            linearGradientFill22.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill22.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle1.Fill = linearGradientFill22;
            this.rectangle1.Location = new Prodige.Drawing.Vector(87.9879F, 56.86139F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(210.2984F, 201.1386F);
            this.rectangle1.Click += new Prodige.Drawing.InputEventHandler(this.rectangle1_Click);
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(79F, 207.7723F),
            new Prodige.Drawing.Vector(86.80646F, 207.7723F)});
            // 
            // polyline2
            // 
            this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(79F, 229.0693F),
            new Prodige.Drawing.Vector(86.80646F, 229.0693F)});
            // 
            // polyline4
            // 
            this.polyline4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(90.89113F, 52.43069F),
            new Prodige.Drawing.Vector(122.8911F, 52.43069F)});
            this.polyline4.Rotation = 90F;
            this.polyline4.Scaling = new Prodige.Drawing.Scaling(0.2769184F, 1F);
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(118.0645F, 52.43069F),
            new Prodige.Drawing.Vector(150.0645F, 52.43069F)});
            this.polyline5.Rotation = 90F;
            this.polyline5.Scaling = new Prodige.Drawing.Scaling(0.2769185F, 1F);
            // 
            // polyline6
            // 
            this.polyline6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline6.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(138.1492F, 52.43069F),
            new Prodige.Drawing.Vector(170.1492F, 52.43069F)});
            this.polyline6.Rotation = 90F;
            this.polyline6.Scaling = new Prodige.Drawing.Scaling(0.2769184F, 1F);
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(252F, 72.297F);
            this.pointText1.Text = "OBDEREN";
            textAppearance17.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText1.TextAppearance = textAppearance17;
            // 
            // rectangle3
            // 
            linearGradientFill23.Angle = 0F;
            linearGradientFill23.BlendFactors.AddRange(new Prodige.Drawing.Styles.BlendFactor[] {
            new Prodige.Drawing.Styles.BlendFactor(0F, 0F),
            new Prodige.Drawing.Styles.BlendFactor(0.687F, 0.924F),
            new Prodige.Drawing.Styles.BlendFactor(0.786F, 1F),
            new Prodige.Drawing.Styles.BlendFactor(1F, 1F)});
            linearGradientFill23.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            linearGradientFill23.EndOpacity = 0F;
            linearGradientFill23.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            linearGradientFill23.StartOpacity = 0.8117647F;
            this.rectangle3.Fill = linearGradientFill23;
            this.rectangle3.Location = new Prodige.Drawing.Vector(89F, 214F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(208F, 45.875F);
            this.rectangle3.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0F));
            this.rectangle3.Visible = false;
            // 
            // pointText11
            // 
            this.pointText11.Location = new Prodige.Drawing.Vector(255.2039F, 235.5F);
            this.pointText11.Scaling = new Prodige.Drawing.Scaling(0.9285715F, 0.9285715F);
            this.pointText11.Text = "Technology";
            textAppearance18.FillVisible = true;
            textAppearance18.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance18.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.2431373F));
            textAppearance18.StrokeVisible = true;
            this.pointText11.TextAppearance = textAppearance18;
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText11,
            this.linear_logo2});
            // 
            // linear_logo2
            // 
            pathGradientFill20.EndColor = System.Drawing.Color.White;
            pathGradientFill20.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
            pathGradientFill20.PathType = ((Prodige.Drawing.Styles.PathType)(1));
            pathGradientFill20.StartColor = System.Drawing.Color.Black;
            this.linear_logo2.Fill = pathGradientFill20;
            this.linear_logo2.Location = new Prodige.Drawing.Vector(214F, 216F);
            pathGradientFill21.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill21.EndOpacity = 0.2666667F;
            pathGradientFill21.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
            pathGradientFill21.PathType = ((Prodige.Drawing.Styles.PathType)(1));
            pathGradientFill21.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill21.StartOpacity = 0.2666667F;
            this.linear_logo2.LogoFill = pathGradientFill21;
            this.linear_logo2.Size = new Prodige.Drawing.FSize(82.40776F, 39F);
            stroke17.Width = 1F;
            this.linear_logo2.Stroke = stroke17;
            // 
            // polyline3
            // 
            this.polyline3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline3.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(89F, 81F),
            new Prodige.Drawing.Vector(48F, 81F),
            new Prodige.Drawing.Vector(45F, 81F),
            new Prodige.Drawing.Vector(45F, 41F)});
            // 
            // polyline7
            // 
            this.polyline7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline7.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(79F, 167.7723F),
            new Prodige.Drawing.Vector(86.80646F, 167.7723F)});
            // 
            // polyline8
            // 
            this.polyline8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.polyline8.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(79F, 189.0693F),
            new Prodige.Drawing.Vector(86.80646F, 189.0693F)});
            // 
            // linear_logo1
            // 
            pathGradientFill22.EndColor = System.Drawing.Color.White;
            pathGradientFill22.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
            pathGradientFill22.PathType = ((Prodige.Drawing.Styles.PathType)(1));
            pathGradientFill22.StartColor = System.Drawing.Color.Black;
            this.linear_logo1.Fill = pathGradientFill22;
            this.linear_logo1.Location = new Prodige.Drawing.Vector(104.3903F, 120F);
            pathGradientFill23.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill23.EndOpacity = 0.2666667F;
            pathGradientFill23.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
            pathGradientFill23.PathType = ((Prodige.Drawing.Styles.PathType)(1));
            pathGradientFill23.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill23.StartOpacity = 0.2666667F;
            this.linear_logo1.LogoFill = pathGradientFill23;
            this.linear_logo1.Size = new Prodige.Drawing.FSize(177.4936F, 84F);
            stroke18.Width = 1F;
            this.linear_logo1.Stroke = stroke18;
            this.linear_logo1.Visible = false;
            // 
            // ledControl0
            // 
            this.ledControl0.ActiveColor = System.Drawing.Color.Lime;
            this.ledControl0.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledControl0.ChangeBackgroundColors = false;
            this.ledControl0.ExpandWhenAround = false;
            this.ledControl0.IsLedActive = false;
            this.ledControl0.Label = "Control 0";
            this.ledControl0.Location = new Prodige.Drawing.Vector(87.9879F, 159.4901F);
            this.ledControl0.ShowLed = true;
            this.ledControl0.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
            this.ledControl0.UseBackgroundRect = false;
            // 
            // ledControl1
            // 
            this.ledControl1.ActiveColor = System.Drawing.Color.Lime;
            this.ledControl1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledControl1.ChangeBackgroundColors = false;
            this.ledControl1.ExpandWhenAround = false;
            this.ledControl1.IsLedActive = false;
            this.ledControl1.Label = "Control 1";
            this.ledControl1.Location = new Prodige.Drawing.Vector(87.9879F, 180.7871F);
            this.ledControl1.ShowLed = true;
            this.ledControl1.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
            this.ledControl1.UseBackgroundRect = false;
            // 
            // ledAlertB
            // 
            this.ledAlertB.ActiveColor = System.Drawing.Color.Red;
            this.ledAlertB.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledAlertB.ChangeBackgroundColors = false;
            this.ledAlertB.ExpandWhenAround = false;
            this.ledAlertB.IsLedActive = true;
            this.ledAlertB.Label = "AlertB";
            this.ledAlertB.Location = new Prodige.Drawing.Vector(99.64708F, 156.7201F);
            this.ledAlertB.Rotation = 90F;
            this.ledAlertB.Scaling = new Prodige.Drawing.Scaling(12.82215F, 1.944144F);
            this.ledAlertB.ShowLed = true;
            this.ledAlertB.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
            this.ledAlertB.UseBackgroundRect = false;
            // 
            // ledPowerGood
            // 
            this.ledPowerGood.ActiveColor = System.Drawing.Color.Lime;
            this.ledPowerGood.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledPowerGood.ChangeBackgroundColors = false;
            this.ledPowerGood.ExpandWhenAround = false;
            this.ledPowerGood.IsLedActive = false;
            this.ledPowerGood.Label = "Power Good";
            this.ledPowerGood.Location = new Prodige.Drawing.Vector(96.39936F, 154.007F);
            this.ledPowerGood.Rotation = 90F;
            this.ledPowerGood.Scaling = new Prodige.Drawing.Scaling(1.106883F, 1.106884F);
            this.ledPowerGood.ShowLed = true;
            this.ledPowerGood.Size = new Prodige.Drawing.FSize(190.2013F, 20.77908F);
            this.ledPowerGood.UseBackgroundRect = false;
            // 
            // ledFaultB01
            // 
            this.ledFaultB01.ActiveColor = System.Drawing.Color.Red;
            this.ledFaultB01.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledFaultB01.ChangeBackgroundColors = false;
            this.ledFaultB01.ExpandWhenAround = false;
            this.ledFaultB01.IsLedActive = false;
            this.ledFaultB01.Label = "FaultB1";
            this.ledFaultB01.Location = new Prodige.Drawing.Vector(146.8515F, 115.7201F);
            this.ledFaultB01.Rotation = 90F;
            this.ledFaultB01.Scaling = new Prodige.Drawing.Scaling(7.738417F, 1.181452F);
            this.ledFaultB01.ShowLed = true;
            this.ledFaultB01.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
            this.ledFaultB01.UseBackgroundRect = false;
            // 
            // ledFaultB00
            // 
            this.ledFaultB00.ActiveColor = System.Drawing.Color.Red;
            this.ledFaultB00.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledFaultB00.ChangeBackgroundColors = false;
            this.ledFaultB00.ExpandWhenAround = false;
            this.ledFaultB00.IsLedActive = false;
            this.ledFaultB00.Label = "FaultB0";
            this.ledFaultB00.Location = new Prodige.Drawing.Vector(126.5366F, 115.7201F);
            this.ledFaultB00.Rotation = 90F;
            this.ledFaultB00.Scaling = new Prodige.Drawing.Scaling(7.738415F, 1.181452F);
            this.ledFaultB00.ShowLed = true;
            this.ledFaultB00.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
            this.ledFaultB00.UseBackgroundRect = false;
            // 
            // faultSummaryIndicator1
            // 
            this.faultSummaryIndicator1.Location = new Prodige.Drawing.Vector(24F, 220F);
            this.faultSummaryIndicator1.Visible = false;
            // 
            // ledControl2
            // 
            this.ledControl2.ActiveColor = System.Drawing.Color.Lime;
            this.ledControl2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledControl2.ChangeBackgroundColors = false;
            this.ledControl2.ExpandWhenAround = false;
            this.ledControl2.IsLedActive = false;
            this.ledControl2.Label = "Control 2";
            this.ledControl2.Location = new Prodige.Drawing.Vector(87.9879F, 199.4901F);
            this.ledControl2.ShowLed = true;
            this.ledControl2.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
            this.ledControl2.UseBackgroundRect = false;
            // 
            // ledControl3
            // 
            this.ledControl3.ActiveColor = System.Drawing.Color.Lime;
            this.ledControl3.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledControl3.ChangeBackgroundColors = false;
            this.ledControl3.ExpandWhenAround = false;
            this.ledControl3.IsLedActive = false;
            this.ledControl3.Label = "Control 3";
            this.ledControl3.Location = new Prodige.Drawing.Vector(87.9879F, 220.7871F);
            this.ledControl3.ShowLed = true;
            this.ledControl3.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
            this.ledControl3.UseBackgroundRect = false;
            // 
            // lblVI1
            // 
            this.lblVI1.ExpandWhenAround = true;
            this.lblVI1.Label = "Has Channel 1 VI doubleFor VI";
            this.lblVI1.Location = new Prodige.Drawing.Vector(284F, 96F);
            this.lblVI1.ScalingFactor = 1.4F;
            this.lblVI1.ShowI = true;
            this.lblVI1.ShowT = true;
            this.lblVI1.ShowV = true;
            this.lblVI1.Size = new Prodige.Drawing.FSize(159.9143F, 87F);
            // 
            // lblVI2
            // 
            this.lblVI2.ExpandWhenAround = true;
            this.lblVI2.Label = "Chan1 VI display here";
            this.lblVI2.Location = new Prodige.Drawing.Vector(285F, 134F);
            this.lblVI2.ScalingFactor = 1.4F;
            this.lblVI2.ShowI = true;
            this.lblVI2.ShowT = true;
            this.lblVI2.ShowV = true;
            this.lblVI2.Size = new Prodige.Drawing.FSize(159.9143F, 87F);
            // 
            // lblVI3
            // 
            this.lblVI3.ExpandWhenAround = true;
            this.lblVI3.Label = "Chan3 VI display here2";
            this.lblVI3.Location = new Prodige.Drawing.Vector(285F, 172F);
            this.lblVI3.ScalingFactor = 1.4F;
            this.lblVI3.ShowI = true;
            this.lblVI3.ShowT = true;
            this.lblVI3.ShowV = true;
            this.lblVI3.Size = new Prodige.Drawing.FSize(159.9143F, 87F);
            // 
            // ledVoen0
            // 
            this.ledVoen0.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen0.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledVoen0.ChangeBackgroundColors = false;
            this.ledVoen0.ExpandWhenAround = false;
            this.ledVoen0.IsLedActive = false;
            this.ledVoen0.Label = "Voen 0 Dbl";
            this.ledVoen0.Location = new Prodige.Drawing.Vector(228F, 84.99998F);
            this.ledVoen0.ShowLed = true;
            this.ledVoen0.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
            this.ledVoen0.UseBackgroundRect = false;
            // 
            // ledVoen1
            // 
            this.ledVoen1.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledVoen1.ChangeBackgroundColors = false;
            this.ledVoen1.ExpandWhenAround = false;
            this.ledVoen1.IsLedActive = false;
            this.ledVoen1.Label = "Voen 1 Dbl";
            this.ledVoen1.Location = new Prodige.Drawing.Vector(228F, 122F);
            this.ledVoen1.ShowLed = true;
            this.ledVoen1.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
            this.ledVoen1.UseBackgroundRect = false;
            // 
            // ledVoen2
            // 
            this.ledVoen2.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledVoen2.ChangeBackgroundColors = false;
            this.ledVoen2.ExpandWhenAround = false;
            this.ledVoen2.IsLedActive = false;
            this.ledVoen2.Label = "Voen 2 Dbl";
            this.ledVoen2.Location = new Prodige.Drawing.Vector(228F, 159F);
            this.ledVoen2.ShowLed = true;
            this.ledVoen2.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
            this.ledVoen2.UseBackgroundRect = false;
            // 
            // ledVoen3
            // 
            this.ledVoen3.ActiveColor = System.Drawing.Color.Lime;
            this.ledVoen3.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledVoen3.ChangeBackgroundColors = false;
            this.ledVoen3.ExpandWhenAround = false;
            this.ledVoen3.IsLedActive = false;
            this.ledVoen3.Label = "Voen 3 Dbl";
            this.ledVoen3.Location = new Prodige.Drawing.Vector(228F, 196F);
            this.ledVoen3.ShowLed = true;
            this.ledVoen3.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
            this.ledVoen3.UseBackgroundRect = false;
            // 
            // lblVI0
            // 
            this.lblVI0.ExpandWhenAround = true;
            this.lblVI0.Label = "Control 0 VI doubleFor VI";
            this.lblVI0.Location = new Prodige.Drawing.Vector(285F, 59F);
            this.lblVI0.ScalingFactor = 1.4F;
            this.lblVI0.ShowI = true;
            this.lblVI0.ShowT = true;
            this.lblVI0.ShowV = true;
            this.lblVI0.Size = new Prodige.Drawing.FSize(159.9143F, 87F);
            // 
            // scaleOnHoverVI1
            // 
            this.scaleOnHoverVI1.ExpandWhenAround = true;
            this.scaleOnHoverVI1.Label = "PRINODOR700 OBDEREN2974 VIN";
            this.scaleOnHoverVI1.Location = new Prodige.Drawing.Vector(16F, -1F);
            this.scaleOnHoverVI1.ScalingFactor = 1.3F;
            this.scaleOnHoverVI1.ShowI = false;
            this.scaleOnHoverVI1.ShowT = true;
            this.scaleOnHoverVI1.ShowV = true;
            this.scaleOnHoverVI1.Size = new Prodige.Drawing.FSize(152.5619F, 83F);
            // 
            // ChipDashboardPictureObderen2974
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle2,
            this.rectangle1,
            this.rectangle3,
            this.linear_logo1,
            this.polyline1,
            this.polyline2,
            this.ledControl0,
            this.ledControl1,
            this.ledAlertB,
            this.ledPowerGood,
            this.ledFaultB01,
            this.ledFaultB00,
            this.polyline4,
            this.polyline5,
            this.polyline6,
            this.pointText1,
            this.faultSummaryIndicator1,
            this.ledControl2,
            this.ledControl3,
            this.lblVI1,
            this.lblVI2,
            this.lblVI3,
            this.ledVoen0,
            this.ledVoen1,
            this.ledVoen2,
            this.ledVoen3,
            this.group3,
            this.lblVI0,
            this.polyline3,
            this.scaleOnHoverVI1,
            this.polyline7,
            this.polyline8});
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerGood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledFaultB01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledFaultB00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faultSummaryIndicator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledVoen3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleOnHoverVI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

    }
}
