/*
 * Builds a fixed demo board picture: a rounded gradient background, a faint logo, LED indicators,
 * numeric spinners, digital displays and bold labels, each placed at absolute coordinates. The
 * constructor runs InitializeComponent once, which creates every element, styles and positions it,
 * then adds all of them to Elements. Nothing in this class updates the elements after
 * construction.
 */
using OBDEREN.PRINOMEX.UserInterface.Properties;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Drawing;
using System.Drawing.Printing;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Fixed board drawing in picture units; sizes and locations are absolute, not relative to each
	/// other.
	/// </summary>
	public class Obderen2978DemoScreenPicture : Picture
	{
		/// <summary>
		/// Rounded board background, origin at (-18, 61), sized 839 by 400.
		/// </summary>
		private Prodige.Drawing.Rectangle rectangle2;
		/// <summary>
		/// Short horizontal ticks from x -26 to about -18.2 at y 420.77 and 442.07, just left of
		/// ledControl0 and ledControl1 at y 412.49 and 433.79.
		/// </summary>
		private Polyline polyline1;
		private Polyline polyline2;
		private LEDAndLabel ledControl0;
		private LEDAndLabel ledControl1;
		/// <summary>
		/// The only LED created active; it is rotated 90 degrees and stretched by Scaling 12.82 by
		/// 1.94.
		/// </summary>
		private LEDAndLabel ledAlertB;
		private LEDAndLabel ledPowerGood;
		/// <summary>
		/// The four fault LEDs share y 118.72 and sit about 20.3 apart, so left to right they run
		/// B00, B01, B10, B11 at x 28.5, 48.9, 69.2 and 89.5.
		/// </summary>
		private LEDAndLabel ledFaultB01;
		private LEDAndLabel ledFaultB00;
		private LEDAndLabel ledFaultB11;
		private LEDAndLabel ledFaultB10;
		private Polyline polyline4;
		private Polyline polyline5;
		private Polyline polyline6;
		private Polyline polyline7;
		private Polyline polyline8;
		/// <summary>
		/// Starts hidden, since setup sets Visible to false.
		/// </summary>
		private FaultSummaryIndicator faultSummaryIndicator1;
		private ButtonTest buttonTest4;
		private Linear_logo linear_logo1;
		/// <summary>
		/// Spinners share size 84.82 by 41.26 and step down by about 34 to 35, except a gap of
		/// about 45.8 between spinner 4 and spinner 5.
		/// </summary>
		private NumericSpinner numericSpinner1;
		private NumericSpinner numericSpinner2;
		private NumericSpinner numericSpinner3;
		private NumericSpinner numericSpinner4;
		private NumericSpinner numericSpinner5;
		private NumericSpinner numericSpinner6;
		private NumericSpinner numericSpinner7;
		private NumericSpinner numericSpinner8;
		private PointText pointText10;
		private PointText pointText11;
		private PointText pointText12;
		private PointText pointText13;
		/// <summary>
		/// Each odd LED is red at x 727.51 and the next even one is lime at x 697.71; each pair
		/// sits 2.29 below the display of the same row.
		/// </summary>
		private LEDAndLabel ledAndLabel1;
		private LEDAndLabel ledAndLabel2;
		private LEDAndLabel ledAndLabel3;
		private LEDAndLabel ledAndLabel4;
		private LEDAndLabel ledAndLabel5;
		private LEDAndLabel ledAndLabel6;
		private LEDAndLabel ledAndLabel7;
		private LEDAndLabel ledAndLabel8;
		private LEDAndLabel ledAndLabel9;
		private LEDAndLabel ledAndLabel10;
		private LEDAndLabel ledAndLabel11;
		private LEDAndLabel ledAndLabel12;
		private LEDAndLabel ledAndLabel13;
		private LEDAndLabel ledAndLabel14;
		private LEDAndLabel ledAndLabel15;
		private LEDAndLabel ledAndLabel16;
		/// <summary>
		/// Displays 1 to 8 share x 589.52 and step down by 34.39, with the same wider gap of 45.85
		/// between rows 4 and 5.
		/// </summary>
		private DigitalNumericDisplay digitalNumericDisplay1;
		private DigitalNumericDisplay digitalNumericDisplay2;
		private DigitalNumericDisplay digitalNumericDisplay3;
		private DigitalNumericDisplay digitalNumericDisplay4;
		private DigitalNumericDisplay digitalNumericDisplay5;
		private DigitalNumericDisplay digitalNumericDisplay6;
		private DigitalNumericDisplay digitalNumericDisplay7;
		private DigitalNumericDisplay digitalNumericDisplay8;
		private PointText pointText1;
		private DigitalNumericDisplay digitalNumericDisplay9;
		private PointText pointText2;
		private DigitalNumericDisplay digitalNumericDisplay10;

		public Obderen2978DemoScreenPicture()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Empty handler; no shown element is wired to it, so it currently never runs.
		/// </summary>
		private void rectangle1_Click(object sender, InputEventArgs e)
		{

		}

		/// <summary>
		/// Empty handler, likewise not wired by the shown setup.
		/// </summary>
		private void voens1_ChannelSelected(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Designer-style layout: every child gets BeginInit before any property is set and EndInit
		/// only after all are added to Elements, so controls never act on half-set state. Elements
		/// order is draw order; rectangle2 is added first so it stays behind everything else.
		/// </summary>
		private void InitializeComponent()
		{
			Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Ellipse);
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
			Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new Prodige.Drawing.Styles.LinearGradientFill();
			Prodige.Drawing.Styles.Stroke stroke1 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220))))));
			Prodige.Drawing.Styles.TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance4 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance5 = new Prodige.Drawing.Styles.TextAppearance();
			Prodige.Drawing.Styles.TextAppearance textAppearance6 = new Prodige.Drawing.Styles.TextAppearance();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
			this.polyline1 = new Prodige.Drawing.Polyline();
			this.polyline2 = new Prodige.Drawing.Polyline();
			this.ledControl0 = new LEDAndLabel();
			this.ledControl1 = new LEDAndLabel();
			this.ledAlertB = new LEDAndLabel();
			this.ledPowerGood = new LEDAndLabel();
			this.ledFaultB01 = new LEDAndLabel();
			this.ledFaultB00 = new LEDAndLabel();
			this.ledFaultB11 = new LEDAndLabel();
			this.ledFaultB10 = new LEDAndLabel();
			this.polyline4 = new Prodige.Drawing.Polyline();
			this.polyline5 = new Prodige.Drawing.Polyline();
			this.polyline6 = new Prodige.Drawing.Polyline();
			this.polyline7 = new Prodige.Drawing.Polyline();
			this.polyline8 = new Prodige.Drawing.Polyline();
			this.faultSummaryIndicator1 = new FaultSummaryIndicator();
			this.buttonTest4 = new ButtonTest();
			this.numericSpinner1 = new NumericSpinner();
			this.numericSpinner2 = new NumericSpinner();
			this.numericSpinner3 = new NumericSpinner();
			this.numericSpinner4 = new NumericSpinner();
			this.numericSpinner5 = new NumericSpinner();
			this.numericSpinner6 = new NumericSpinner();
			this.numericSpinner7 = new NumericSpinner();
			this.numericSpinner8 = new NumericSpinner();
			this.pointText10 = new Prodige.Drawing.PointText();
			this.pointText11 = new Prodige.Drawing.PointText();
			this.pointText12 = new Prodige.Drawing.PointText();
			this.pointText13 = new Prodige.Drawing.PointText();
			this.ledAndLabel1 = new LEDAndLabel();
			this.ledAndLabel2 = new LEDAndLabel();
			this.ledAndLabel3 = new LEDAndLabel();
			this.ledAndLabel4 = new LEDAndLabel();
			this.ledAndLabel5 = new LEDAndLabel();
			this.ledAndLabel6 = new LEDAndLabel();
			this.ledAndLabel7 = new LEDAndLabel();
			this.ledAndLabel8 = new LEDAndLabel();
			this.ledAndLabel9 = new LEDAndLabel();
			this.ledAndLabel10 = new LEDAndLabel();
			this.ledAndLabel11 = new LEDAndLabel();
			this.ledAndLabel12 = new LEDAndLabel();
			this.ledAndLabel13 = new LEDAndLabel();
			this.ledAndLabel14 = new LEDAndLabel();
			this.ledAndLabel15 = new LEDAndLabel();
			this.ledAndLabel16 = new LEDAndLabel();
			this.digitalNumericDisplay1 = new DigitalNumericDisplay();
			this.digitalNumericDisplay2 = new DigitalNumericDisplay();
			this.digitalNumericDisplay3 = new DigitalNumericDisplay();
			this.digitalNumericDisplay4 = new DigitalNumericDisplay();
			this.digitalNumericDisplay5 = new DigitalNumericDisplay();
			this.digitalNumericDisplay6 = new DigitalNumericDisplay();
			this.digitalNumericDisplay7 = new DigitalNumericDisplay();
			this.digitalNumericDisplay8 = new DigitalNumericDisplay();
			this.pointText1 = new Prodige.Drawing.PointText();
			this.digitalNumericDisplay9 = new DigitalNumericDisplay();
			this.pointText2 = new Prodige.Drawing.PointText();
			this.digitalNumericDisplay10 = new DigitalNumericDisplay();
			((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledControl0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPowerGood)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultB01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultB00)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultB11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultB10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.faultSummaryIndicator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTest4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
			pathGradientFill1.BlendFocus = 0F;
			pathGradientFill1.BlendFocusScale = 1F;
			pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			pathGradientFill1.EndOpacity = 0.5450981F;
			pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.100706F, 0.2929936F);
			pathGradientFill1.PathType = Prodige.Drawing.Styles.PathType.Blend;
			pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
			pathGradientFill1.StartOpacity = 0.9764706F;
			this.rectangle2.Fill = pathGradientFill1;
			this.rectangle2.Location = new Prodige.Drawing.Vector(-18F, 61F);
			this.rectangle2.Size = new Prodige.Drawing.FSize(839.0001F, 400F);
			linearGradientFill1.EndOpacity = 0.1294118F;
			linearGradientFill1.StartOpacity = 0.2313726F;
			this.linear_logo1.Fill = linearGradientFill1;
			this.linear_logo1.Location = new Prodige.Drawing.Vector(161F, 159F);
			linearGradientFill2.EndOpacity = 0.09411765F;
			linearGradientFill2.StartOpacity = 0F;
			this.linear_logo1.LogoFill = linearGradientFill2;
			this.linear_logo1.Size = new Prodige.Drawing.FSize(455.1344F, 215.3952F);
			stroke1.Width = 1F;
			this.linear_logo1.Stroke = stroke1;
			this.polyline1.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline1.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(-26F, 420.7723F),
            new Prodige.Drawing.Vector(-18.19354F, 420.7723F)});
			this.polyline2.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline2.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(-26F, 442.0693F),
            new Prodige.Drawing.Vector(-18.19354F, 442.0693F)});
			this.ledControl0.ActiveColor = System.Drawing.Color.Lime;
			this.ledControl0.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledControl0.ChangeBackgroundColors = false;
			this.ledControl0.ExpandWhenAround = false;
			this.ledControl0.IsLedActive = false;
			this.ledControl0.Label = Strings.GetString("sTextID310668");
			this.ledControl0.Location = new Prodige.Drawing.Vector(-17.0121F, 412.4901F);
			this.ledControl0.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
			this.ledControl0.UseBackgroundRect = false;
			this.ledControl1.ActiveColor = System.Drawing.Color.Lime;
			this.ledControl1.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledControl1.ChangeBackgroundColors = false;
			this.ledControl1.ExpandWhenAround = false;
			this.ledControl1.IsLedActive = false;
			this.ledControl1.Label = Strings.GetString("sTextID310674");
			this.ledControl1.Location = new Prodige.Drawing.Vector(-17.0121F, 433.787F);
			this.ledControl1.Size = new Prodige.Drawing.FSize(154.0121F, 16.12613F);
			this.ledControl1.UseBackgroundRect = false;
			this.ledAlertB.ActiveColor = System.Drawing.Color.Red;
			this.ledAlertB.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAlertB.ChangeBackgroundColors = false;
			this.ledAlertB.ExpandWhenAround = false;
			this.ledAlertB.IsLedActive = true;
			this.ledAlertB.Label = Strings.GetString("sTextID312190");
			this.ledAlertB.Location = new Prodige.Drawing.Vector(1.647074F, 159.7201F);
			this.ledAlertB.Rotation = 90F;
			this.ledAlertB.Scaling = new Prodige.Drawing.Scaling(12.82215F, 1.944144F);
			this.ledAlertB.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
			this.ledAlertB.UseBackgroundRect = false;
			this.ledPowerGood.ActiveColor = System.Drawing.Color.Lime;
			this.ledPowerGood.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledPowerGood.ChangeBackgroundColors = false;
			this.ledPowerGood.ExpandWhenAround = false;
			this.ledPowerGood.IsLedActive = false;
			this.ledPowerGood.Label = Strings.GetString("sTextID312270");
			this.ledPowerGood.Location = new Prodige.Drawing.Vector(670.119F, 63F);
			this.ledPowerGood.Size = new Prodige.Drawing.FSize(181.6099F, 16.32427F);
			this.ledPowerGood.UseBackgroundRect = false;
			this.ledFaultB01.ActiveColor = System.Drawing.Color.Red;
			this.ledFaultB01.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledFaultB01.ChangeBackgroundColors = false;
			this.ledFaultB01.ExpandWhenAround = false;
			this.ledFaultB01.IsLedActive = false;
			this.ledFaultB01.Label = Strings.GetString("sTextID367160");
			this.ledFaultB01.Location = new Prodige.Drawing.Vector(48.85152F, 118.7201F);
			this.ledFaultB01.Rotation = 90F;
			this.ledFaultB01.Scaling = new Prodige.Drawing.Scaling(7.738417F, 1.181452F);
			this.ledFaultB01.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
			this.ledFaultB01.UseBackgroundRect = false;
			this.ledFaultB00.ActiveColor = System.Drawing.Color.Red;
			this.ledFaultB00.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledFaultB00.ChangeBackgroundColors = false;
			this.ledFaultB00.ExpandWhenAround = false;
			this.ledFaultB00.IsLedActive = false;
			this.ledFaultB00.Label = Strings.GetString("sTextID367140");
			this.ledFaultB00.Location = new Prodige.Drawing.Vector(28.53663F, 118.72F);
			this.ledFaultB00.Rotation = 90F;
			this.ledFaultB00.Scaling = new Prodige.Drawing.Scaling(7.738415F, 1.181452F);
			this.ledFaultB00.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
			this.ledFaultB00.UseBackgroundRect = false;
			this.ledFaultB11.ActiveColor = System.Drawing.Color.Red;
			this.ledFaultB11.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledFaultB11.ChangeBackgroundColors = false;
			this.ledFaultB11.ExpandWhenAround = false;
			this.ledFaultB11.IsLedActive = false;
			this.ledFaultB11.Label = Strings.GetString("sTextID367118");
			this.ledFaultB11.Location = new Prodige.Drawing.Vector(89.481F, 118.7201F);
			this.ledFaultB11.Rotation = 90F;
			this.ledFaultB11.Scaling = new Prodige.Drawing.Scaling(7.738417F, 1.181451F);
			this.ledFaultB11.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
			this.ledFaultB11.UseBackgroundRect = false;
			this.ledFaultB10.ActiveColor = System.Drawing.Color.Red;
			this.ledFaultB10.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledFaultB10.ChangeBackgroundColors = false;
			this.ledFaultB10.ExpandWhenAround = false;
			this.ledFaultB10.IsLedActive = false;
			this.ledFaultB10.Label = Strings.GetString("sTextID367096");
			this.ledFaultB10.Location = new Prodige.Drawing.Vector(69.16621F, 118.72F);
			this.ledFaultB10.Rotation = 90F;
			this.ledFaultB10.Scaling = new Prodige.Drawing.Scaling(7.738417F, 1.181452F);
			this.ledFaultB10.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
			this.ledFaultB10.UseBackgroundRect = false;
			this.polyline4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline4.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(-7.108868F, 55.43069F),
            new Prodige.Drawing.Vector(24.89112F, 55.43069F)});
			this.polyline4.Rotation = 90F;
			this.polyline4.Scaling = new Prodige.Drawing.Scaling(0.2769184F, 1F);
			this.polyline5.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline5.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(20.06452F, 55.43069F),
            new Prodige.Drawing.Vector(52.06451F, 55.43069F)});
			this.polyline5.Rotation = 90F;
			this.polyline5.Scaling = new Prodige.Drawing.Scaling(0.2769185F, 1F);
			this.polyline6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline6.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(40.1492F, 55.43069F),
            new Prodige.Drawing.Vector(72.1492F, 55.43069F)});
			this.polyline6.Rotation = 90F;
			this.polyline6.Scaling = new Prodige.Drawing.Scaling(0.2769184F, 1F);
			this.polyline7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline7.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(60.2339F, 55.43069F),
            new Prodige.Drawing.Vector(92.23389F, 55.43069F)});
			this.polyline7.Rotation = 90F;
			this.polyline7.Scaling = new Prodige.Drawing.Scaling(0.2769184F, 1F);
			this.polyline8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
			this.polyline8.Points.AddRange(new Prodige.Drawing.Vector[] {
            new Prodige.Drawing.Vector(81.5F, 55.43069F),
            new Prodige.Drawing.Vector(113.5F, 55.43069F)});
			this.polyline8.Rotation = 90F;
			this.polyline8.Scaling = new Prodige.Drawing.Scaling(0.2769184F, 1F);
			this.faultSummaryIndicator1.Location = new Prodige.Drawing.Vector(24F, 224F);
			this.faultSummaryIndicator1.Visible = false;
			this.buttonTest4.ButtonText = Strings.GetString("sTextID347276");
			this.buttonTest4.Location = new Prodige.Drawing.Vector(6F, 4F);
			this.buttonTest4.NormalOpacity = 1F;
			this.numericSpinner1.Dragging = false;
			this.numericSpinner1.Focused = false;
			this.numericSpinner1.LabelText = "";
			this.numericSpinner1.Location = new Prodige.Drawing.Vector(511.0995F, 143.268F);
			this.numericSpinner1.Size = new Prodige.Drawing.FSize(84.82235F, 41.26493F);
			this.numericSpinner1.ValueText = Strings.GetString("sTextID341220");
			this.numericSpinner2.Dragging = false;
			this.numericSpinner2.Focused = false;
			this.numericSpinner2.LabelText = "";
			this.numericSpinner2.Location = new Prodige.Drawing.Vector(509.9532F, 178.8017F);
			this.numericSpinner2.Size = new Prodige.Drawing.FSize(84.82235F, 41.26493F);
			this.numericSpinner2.ValueText = Strings.GetString("sTextID341308");
			this.numericSpinner3.Dragging = false;
			this.numericSpinner3.Focused = false;
			this.numericSpinner3.LabelText = "";
			this.numericSpinner3.Location = new Prodige.Drawing.Vector(509.9532F, 214.3354F);
			this.numericSpinner3.Size = new Prodige.Drawing.FSize(84.82235F, 41.26493F);
			this.numericSpinner3.ValueText = Strings.GetString("sTextID433512");
			this.numericSpinner4.Dragging = false;
			this.numericSpinner4.Focused = false;
			this.numericSpinner4.LabelText = "";
			this.numericSpinner4.Location = new Prodige.Drawing.Vector(508.807F, 248.7228F);
			this.numericSpinner4.Size = new Prodige.Drawing.FSize(84.82235F, 41.26493F);
			this.numericSpinner4.ValueText = Strings.GetString("sTextID341220");
			this.numericSpinner5.Dragging = false;
			this.numericSpinner5.Focused = false;
			this.numericSpinner5.LabelText = "";
			this.numericSpinner5.Location = new Prodige.Drawing.Vector(508.807F, 294.5727F);
			this.numericSpinner5.Size = new Prodige.Drawing.FSize(84.82235F, 41.26493F);
			this.numericSpinner5.ValueText = Strings.GetString("sTextID341220");
			this.numericSpinner6.Dragging = false;
			this.numericSpinner6.Focused = false;
			this.numericSpinner6.LabelText = "";
			this.numericSpinner6.Location = new Prodige.Drawing.Vector(508.807F, 328.9602F);
			this.numericSpinner6.Size = new Prodige.Drawing.FSize(84.82235F, 41.26493F);
			this.numericSpinner6.ValueText = Strings.GetString("sTextID341220");
			this.numericSpinner7.Dragging = false;
			this.numericSpinner7.Focused = false;
			this.numericSpinner7.LabelText = "";
			this.numericSpinner7.Location = new Prodige.Drawing.Vector(508.807F, 364.4939F);
			this.numericSpinner7.Size = new Prodige.Drawing.FSize(84.82235F, 41.26493F);
			this.numericSpinner7.ValueText = Strings.GetString("sTextID341220");
			this.numericSpinner8.Dragging = false;
			this.numericSpinner8.Focused = false;
			this.numericSpinner8.LabelText = "";
			this.numericSpinner8.Location = new Prodige.Drawing.Vector(508.807F, 397.7351F);
			this.numericSpinner8.Size = new Prodige.Drawing.FSize(84.82235F, 41.26493F);
			this.numericSpinner8.ValueText = Strings.GetString("sTextID341220");
			this.pointText10.Location = new Prodige.Drawing.Vector(540.902F, 138.683F);
			this.pointText10.Text = Strings.GetString("sTextID433524");
			textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText10.TextAppearance = textAppearance1;
			this.pointText11.Location = new Prodige.Drawing.Vector(647.5031F, 139.8293F);
			this.pointText11.Text = Strings.GetString("sTextID357344");
			textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText11.TextAppearance = textAppearance2;
			this.pointText12.Location = new Prodige.Drawing.Vector(708.2543F, 121.4893F);
			this.pointText12.Rotation = 268.9191F;
			this.pointText12.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999999F);
			this.pointText12.Text = Strings.GetString("sTextID433536");
			textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText12.TextAppearance = textAppearance3;
			this.pointText13.Location = new Prodige.Drawing.Vector(738.0567F, 111.173F);
			this.pointText13.Rotation = 268.9191F;
			this.pointText13.Scaling = new Prodige.Drawing.Scaling(1F, 0.9999999F);
			this.pointText13.Text = Strings.GetString("sTextID407116");
			textAppearance4.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText13.TextAppearance = textAppearance4;
			this.ledAndLabel1.ActiveColor = System.Drawing.Color.Red;
			this.ledAndLabel1.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel1.ChangeBackgroundColors = false;
			this.ledAndLabel1.ExpandWhenAround = false;
			this.ledAndLabel1.IsLedActive = false;
			this.ledAndLabel1.Label = "";
			this.ledAndLabel1.Location = new Prodige.Drawing.Vector(727.5098F, 155.8767F);
			this.ledAndLabel1.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel1.UseBackgroundRect = false;
			this.ledAndLabel2.ActiveColor = System.Drawing.Color.Lime;
			this.ledAndLabel2.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel2.ChangeBackgroundColors = false;
			this.ledAndLabel2.ExpandWhenAround = false;
			this.ledAndLabel2.IsLedActive = false;
			this.ledAndLabel2.Label = "";
			this.ledAndLabel2.Location = new Prodige.Drawing.Vector(697.7073F, 155.8767F);
			this.ledAndLabel2.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel2.UseBackgroundRect = false;
			this.ledAndLabel3.ActiveColor = System.Drawing.Color.Red;
			this.ledAndLabel3.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel3.ChangeBackgroundColors = false;
			this.ledAndLabel3.ExpandWhenAround = false;
			this.ledAndLabel3.IsLedActive = false;
			this.ledAndLabel3.Label = "";
			this.ledAndLabel3.Location = new Prodige.Drawing.Vector(727.5097F, 190.2642F);
			this.ledAndLabel3.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel3.UseBackgroundRect = false;
			this.ledAndLabel4.ActiveColor = System.Drawing.Color.Lime;
			this.ledAndLabel4.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel4.ChangeBackgroundColors = false;
			this.ledAndLabel4.ExpandWhenAround = false;
			this.ledAndLabel4.IsLedActive = false;
			this.ledAndLabel4.Label = "";
			this.ledAndLabel4.Location = new Prodige.Drawing.Vector(697.7073F, 190.2642F);
			this.ledAndLabel4.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel4.UseBackgroundRect = false;
			this.ledAndLabel5.ActiveColor = System.Drawing.Color.Red;
			this.ledAndLabel5.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel5.ChangeBackgroundColors = false;
			this.ledAndLabel5.ExpandWhenAround = false;
			this.ledAndLabel5.IsLedActive = false;
			this.ledAndLabel5.Label = "";
			this.ledAndLabel5.Location = new Prodige.Drawing.Vector(727.5097F, 224.6516F);
			this.ledAndLabel5.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel5.UseBackgroundRect = false;
			this.ledAndLabel6.ActiveColor = System.Drawing.Color.Lime;
			this.ledAndLabel6.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel6.ChangeBackgroundColors = false;
			this.ledAndLabel6.ExpandWhenAround = false;
			this.ledAndLabel6.IsLedActive = false;
			this.ledAndLabel6.Label = "";
			this.ledAndLabel6.Location = new Prodige.Drawing.Vector(697.7073F, 224.6516F);
			this.ledAndLabel6.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel6.UseBackgroundRect = false;
			this.ledAndLabel7.ActiveColor = System.Drawing.Color.Red;
			this.ledAndLabel7.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel7.ChangeBackgroundColors = false;
			this.ledAndLabel7.ExpandWhenAround = false;
			this.ledAndLabel7.IsLedActive = false;
			this.ledAndLabel7.Label = "";
			this.ledAndLabel7.Location = new Prodige.Drawing.Vector(727.5097F, 259.0391F);
			this.ledAndLabel7.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel7.UseBackgroundRect = false;
			this.ledAndLabel8.ActiveColor = System.Drawing.Color.Lime;
			this.ledAndLabel8.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel8.ChangeBackgroundColors = false;
			this.ledAndLabel8.ExpandWhenAround = false;
			this.ledAndLabel8.IsLedActive = false;
			this.ledAndLabel8.Label = "";
			this.ledAndLabel8.Location = new Prodige.Drawing.Vector(697.7073F, 259.0391F);
			this.ledAndLabel8.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel8.UseBackgroundRect = false;
			this.ledAndLabel9.ActiveColor = System.Drawing.Color.Red;
			this.ledAndLabel9.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel9.ChangeBackgroundColors = false;
			this.ledAndLabel9.ExpandWhenAround = false;
			this.ledAndLabel9.IsLedActive = false;
			this.ledAndLabel9.Label = "";
			this.ledAndLabel9.Location = new Prodige.Drawing.Vector(727.5097F, 304.889F);
			this.ledAndLabel9.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel9.UseBackgroundRect = false;
			this.ledAndLabel10.ActiveColor = System.Drawing.Color.Lime;
			this.ledAndLabel10.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel10.ChangeBackgroundColors = false;
			this.ledAndLabel10.ExpandWhenAround = false;
			this.ledAndLabel10.IsLedActive = false;
			this.ledAndLabel10.Label = "";
			this.ledAndLabel10.Location = new Prodige.Drawing.Vector(697.7073F, 304.889F);
			this.ledAndLabel10.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel10.UseBackgroundRect = false;
			this.ledAndLabel11.ActiveColor = System.Drawing.Color.Red;
			this.ledAndLabel11.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel11.ChangeBackgroundColors = false;
			this.ledAndLabel11.ExpandWhenAround = false;
			this.ledAndLabel11.IsLedActive = false;
			this.ledAndLabel11.Label = "";
			this.ledAndLabel11.Location = new Prodige.Drawing.Vector(727.5097F, 339.2764F);
			this.ledAndLabel11.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel11.UseBackgroundRect = false;
			this.ledAndLabel12.ActiveColor = System.Drawing.Color.Lime;
			this.ledAndLabel12.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel12.ChangeBackgroundColors = false;
			this.ledAndLabel12.ExpandWhenAround = false;
			this.ledAndLabel12.IsLedActive = false;
			this.ledAndLabel12.Label = "";
			this.ledAndLabel12.Location = new Prodige.Drawing.Vector(697.7073F, 339.2764F);
			this.ledAndLabel12.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel12.UseBackgroundRect = false;
			this.ledAndLabel13.ActiveColor = System.Drawing.Color.Red;
			this.ledAndLabel13.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel13.ChangeBackgroundColors = false;
			this.ledAndLabel13.ExpandWhenAround = false;
			this.ledAndLabel13.IsLedActive = false;
			this.ledAndLabel13.Label = "";
			this.ledAndLabel13.Location = new Prodige.Drawing.Vector(727.5097F, 373.6638F);
			this.ledAndLabel13.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel13.UseBackgroundRect = false;
			this.ledAndLabel14.ActiveColor = System.Drawing.Color.Lime;
			this.ledAndLabel14.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel14.ChangeBackgroundColors = false;
			this.ledAndLabel14.ExpandWhenAround = false;
			this.ledAndLabel14.IsLedActive = false;
			this.ledAndLabel14.Label = "";
			this.ledAndLabel14.Location = new Prodige.Drawing.Vector(697.7073F, 373.6638F);
			this.ledAndLabel14.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel14.UseBackgroundRect = false;
			this.ledAndLabel15.ActiveColor = System.Drawing.Color.Red;
			this.ledAndLabel15.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel15.ChangeBackgroundColors = false;
			this.ledAndLabel15.ExpandWhenAround = false;
			this.ledAndLabel15.IsLedActive = false;
			this.ledAndLabel15.Label = "";
			this.ledAndLabel15.Location = new Prodige.Drawing.Vector(727.5097F, 408.0513F);
			this.ledAndLabel15.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel15.UseBackgroundRect = false;
			this.ledAndLabel16.ActiveColor = System.Drawing.Color.Lime;
			this.ledAndLabel16.BackgroundRectColor = System.Drawing.Color.Gray;
			this.ledAndLabel16.ChangeBackgroundColors = false;
			this.ledAndLabel16.ExpandWhenAround = false;
			this.ledAndLabel16.IsLedActive = false;
			this.ledAndLabel16.Label = "";
			this.ledAndLabel16.Location = new Prodige.Drawing.Vector(697.7073F, 408.0513F);
			this.ledAndLabel16.Size = new Prodige.Drawing.FSize(206.0452F, 22.92496F);
			this.ledAndLabel16.UseBackgroundRect = false;
			this.digitalNumericDisplay1.Location = new Prodige.Drawing.Vector(589.5165F, 153.5842F);
			this.digitalNumericDisplay1.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.digitalNumericDisplay2.Location = new Prodige.Drawing.Vector(589.5165F, 187.9717F);
			this.digitalNumericDisplay2.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.digitalNumericDisplay3.Location = new Prodige.Drawing.Vector(589.5165F, 222.3591F);
			this.digitalNumericDisplay3.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.digitalNumericDisplay4.Location = new Prodige.Drawing.Vector(589.5165F, 256.7466F);
			this.digitalNumericDisplay4.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.digitalNumericDisplay5.Location = new Prodige.Drawing.Vector(589.5165F, 302.5965F);
			this.digitalNumericDisplay5.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.digitalNumericDisplay6.Location = new Prodige.Drawing.Vector(589.5165F, 336.9839F);
			this.digitalNumericDisplay6.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.digitalNumericDisplay7.Location = new Prodige.Drawing.Vector(589.5165F, 371.3714F);
			this.digitalNumericDisplay7.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.digitalNumericDisplay8.Location = new Prodige.Drawing.Vector(589.5165F, 405.7588F);
			this.digitalNumericDisplay8.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.pointText1.Location = new Prodige.Drawing.Vector(26.50311F, 184.8293F);
			this.pointText1.Text = Strings.GetString("sTextID310882");
			textAppearance5.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText1.TextAppearance = textAppearance5;
			this.digitalNumericDisplay9.Location = new Prodige.Drawing.Vector(54.51645F, 166.5842F);
			this.digitalNumericDisplay9.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.pointText2.Location = new Prodige.Drawing.Vector(20.50311F, 212.8293F);
			this.pointText2.Text = Strings.GetString("sTextID309638");
			textAppearance6.FontStyle = System.Drawing.FontStyle.Bold;
			this.pointText2.TextAppearance = textAppearance6;
			this.digitalNumericDisplay10.Location = new Prodige.Drawing.Vector(53.51648F, 198.5842F);
			this.digitalNumericDisplay10.Size = new Prodige.Drawing.FSize(102.6903F, 27.27712F);
			this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle2,
            this.linear_logo1,
            this.polyline1,
            this.polyline2,
            this.ledControl0,
            this.ledControl1,
            this.ledAlertB,
            this.ledPowerGood,
            this.ledFaultB01,
            this.ledFaultB00,
            this.ledFaultB11,
            this.ledFaultB10,
            this.polyline4,
            this.polyline5,
            this.polyline6,
            this.polyline7,
            this.polyline8,
            this.faultSummaryIndicator1,
            this.buttonTest4,
            this.numericSpinner1,
            this.numericSpinner2,
            this.numericSpinner3,
            this.numericSpinner4,
            this.numericSpinner5,
            this.numericSpinner6,
            this.numericSpinner7,
            this.numericSpinner8,
            this.pointText10,
            this.pointText11,
            this.pointText12,
            this.pointText13,
            this.ledAndLabel1,
            this.ledAndLabel2,
            this.ledAndLabel3,
            this.ledAndLabel4,
            this.ledAndLabel5,
            this.ledAndLabel6,
            this.ledAndLabel7,
            this.ledAndLabel8,
            this.ledAndLabel9,
            this.ledAndLabel10,
            this.ledAndLabel11,
            this.ledAndLabel12,
            this.ledAndLabel13,
            this.ledAndLabel14,
            this.ledAndLabel15,
            this.ledAndLabel16,
            this.digitalNumericDisplay1,
            this.digitalNumericDisplay2,
            this.digitalNumericDisplay3,
            this.digitalNumericDisplay4,
            this.digitalNumericDisplay5,
            this.digitalNumericDisplay6,
            this.digitalNumericDisplay7,
            this.digitalNumericDisplay8,
            this.pointText1,
            this.digitalNumericDisplay9,
            this.pointText2,
            this.digitalNumericDisplay10});
			((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledControl0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPowerGood)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultB01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultB00)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultB11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledFaultB10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.faultSummaryIndicator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonTest4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSpinner8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledAndLabel16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.digitalNumericDisplay10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
