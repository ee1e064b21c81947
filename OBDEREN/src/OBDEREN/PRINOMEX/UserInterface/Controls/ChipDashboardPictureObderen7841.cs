/*
 * Draws a fixed-layout dashboard for one chip and refreshes it only when asked.
 * InitializeComponent builds every shape, LED and readout once and nests them all in mainGroup,
 * the picture's only top-level element. UpdateChipStatus is the single entry point for new data:
 * it looks up the chip's property bags through the registry, fills the two voltage/current
 * readouts, then decodes the status word and hands it to SetStatusValues to drive the three LEDs
 * and the device-type label. Moving or resizing goes through SetBoundsCore, which measures against
 * the background rectangle and moves and scales mainGroup as a whole.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using static ChipDashboard;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using OBDEREN.PRINOMEX.Engine;
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Dashboard picture for one chip. The output readout comes from page 0, while input,
    /// temperature and status come from the chip-level bag.
    /// </summary>
    public class ChipDashboardPictureObderen7841 : Picture, IChipDashboardPicture, IChipObserver
    {
        /// <summary>
        /// Indexed readouts for output values; UpdateChipStatus writes only entry 0, so extra
        /// entries would stay blank unless that method is changed to index them.
        /// </summary>
        private List<ScaleOnHoverVI> _viDisplays;
        /// <summary>
        /// Assigned on every UpdateChipStatus call and null before the first one, so
        /// SetStatusValues must not be called before UpdateChipStatus has run once.
        /// </summary>
        private IChip _chip;
        private Stopwatch sw;
        private Prodige.Drawing.Rectangle rectangle1;
        private Symbols.Linear_logo linear_logo1;
        private LEDAndLabel ledAlertB;
        private VirtualLED ledPowerGood0;
        private PointText pointText2;
        private LEDAndLabel ledAndLabel1;
        private PointText pointText1;
        private LEDAndLabel ledAndLabel2;
        private PointText pointText3;
        private Polyline polyline5;
        private VirtualLED ledOn0;
        private Prodige.Drawing.Rectangle rectangle2;
        private PointText pointText5;
        private PointText pointText10;
        private LEDAndLabel ledAndLabel11;
        private LEDAndLabel ledAndLabel10;
        private PointText pointText9;
        private LEDAndLabel ledAndLabel13;
        private PointText pointText12;
        private PointText pointText7;
        private PointText pointText11;
        private Prodige.Drawing.Rectangle rectangle3;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle5;
        private Group group2;
        private ScaleOnHoverVI lblVI0;
        private ScaleOnHoverVI scaleOnHoverVI1;
        private Polyline polyline1;
        /// <summary>
        /// Parent of every element except itself; SetBoundsCore moves and scales only this group,
        /// and the children follow it.
        /// </summary>
        private Group mainGroup;
        private PointText pointText4;
        private PointText pointText6;

        public ChipDashboardPictureObderen7841()
        {
            this._viDisplays = new List<ScaleOnHoverVI>();
            this.InitializeComponent();
            // Rebuilt after InitializeComponent because lblVI0 is null until then. Entry 0 is the
            // output readout that UpdateChipStatus fills.
            this._viDisplays = new List<ScaleOnHoverVI>(new ScaleOnHoverVI[] { this.lblVI0 });
        }

        /// <summary>
        /// The setter ignores its value, so the getter always returns true.
        /// </summary>
        public bool EnableGradientDisplay
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public void SetStatusValues(StatusWord statusWord)
        {
            // Each green LED is lit for the healthy state, so the raw "power not good" and "off"
            // flags are negated before use.
            this.ledPowerGood0.IsLedActive = !statusWord.PowerNotGood;
            // The alert LED lights on any fault or warning bit, not only on faults.
            this.ledAlertB.IsLedActive = statusWord.AnyFaults || statusWord.AnyWarns;
            this.ledOn0.IsLedActive = !statusWord.Off;
            string str = this._chip.DeviceType.ToString().ToUpper();
            // The device type string must be at least 3 characters long, or Substring throws.
            this.pointText11.Text = str.Substring(0, 3) + str.Substring(3);
        }

        public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip)
        {
            if (this.sw == null)
            {
                this.sw = new Stopwatch();
            }
            this.sw.Reset();
            this.sw.Start();

            // The registry is resolved from the object factory on each call, and both the chip bag
            // and the page bag come from it.
            var propertyRegistry = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            var chipBag = propertyRegistry.GetChipBag(chip);
            // This must be stored before SetStatusValues runs, because that method reads the
            // device type from _chip.
            this._chip = chip;
            var index = 0;
            // Output readings and the unit names come from the first device page, so DevicePages
            // must hold at least one page.
            var pageBag = propertyRegistry.GetPageBag(chip.DevicePages[0].PageRef);
            var vOut = pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT_DIRECT_OBDEREN7841.Name).FloatVal;
            var iOut = pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT_DIRECT_OBDEREN7841.Name).FloatVal;

            // index is always 0 here, so this targets lblVI0, the readout placed at the right of
            // the picture.
            this._viDisplays[index].Voltage = vOut;
            this._viDisplays[index].Current = iOut;
            // The voltage unit is fixed, while the current unit is taken from the page bag so it
            // follows whatever that bag reports.
            this._viDisplays[index].VoltageUnitName = "V";
            this._viDisplays[index].CurrentUnitName = pageBag.Obderen7841_IoutUnitName;

            float vIn = (float) chipBag.GetFieldValue(CltPmbusCommand.READ_VIN_DIRECT_OBDEREN7841.Name).FloatVal;
            var iIn = (float) chipBag.GetFieldValue(CltPmbusCommand.READ_IIN_DIRECT_OBDEREN7841.Name).FloatVal;
            var temp = chipBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_DIRECT_OBDEREN7841.Name).FloatVal;

            this.scaleOnHoverVI1.Voltage = vIn;
            this.scaleOnHoverVI1.Current = iIn;
            this.scaleOnHoverVI1.Temp = temp;
            // The input current unit is read from the page bag, like the output unit, although the
            // input reading itself comes from the chip bag.
            this.scaleOnHoverVI1.CurrentUnitName = pageBag.Obderen7841_IinUnitName;
            // MFR_CONFIG is read from the page bag as a value pair, and its temperature-mode field
            // is compared with the internal-sensor setting.
            var isInternal = pageBag.GetFieldValuePair(CltPmbusCommand.MFR_CONFIG_OBDEREN7841.Name).CurrentValue.MfrConfigObderen7841Value.TEMP_MODE == CltObderen7841MfrConfigDataValue.eTempSelect.Internal;
            var tempUnit = isInternal ? "°C" : "°C";
            this.scaleOnHoverVI1.TempUnitName = tempUnit;

            // STATUS_WORD is read from the chip bag as one whole word and decoded by
            // StatusWord.Create, and only then are the LEDs and label set.
            var statusWordRaw = chipBag.GetFieldValue(CltPmbusCommand.STATUS_WORD.Name).CurrentValue.WordValue.EntireWord;
            this.SetStatusValues(StatusWord.Create(statusWordRaw));
        }

        /// <summary>
        /// Observer notifications are ignored. The display changes only when UpdateChipStatus is
        /// called.
        /// </summary>
        public void OnlineChanged(Guid chipId, bool online)
        {
        }

        public void Found(Guid chipId)
        {
        }

        public void Lost(Guid chipId)
        {
        }

        public void ConnectionStateChanged(Guid chipId, eChipConnectionState state)
        {
        }

        public void RegistersChanged(Guid chipId)
        {
        }

        protected override FRectangle GetBoundsCore()
        {
            // The rounded background rectangle defines the picture's bounds, not the union of all
            // elements.
            return this.rectangle2.Bounds;
        }

        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
            // Returning false for unchanged bounds skips the move and rescale entirely.
            if (newBounds == this.rectangle2.Bounds)
            {
                return false;
            }
            // The offset is taken from rectangle2 before mainGroup moves. Moving first would make
            // the offset zero.
            Vector vector = newBounds.Location - this.rectangle2.Location;
            // For example, new bounds at (16,13) against rectangle2 at (6,3) shift mainGroup by
            // (10,10).
            this.mainGroup.Location += vector;
            // Ratio of the new size to the current background size. For example, 864x274 against
            // 432x274 gives a factor of 2 wide and 1 high.
            FSize size = new FSize(newBounds.Size.Width / this.rectangle2.Size.Width, newBounds.Size.Height / this.rectangle2.Size.Height);
            // rectangle2 sits inside mainGroup, so scaling the group also rescales rectangle2.
            // This keeps GetBoundsCore equal to the bounds just set.
            this.mainGroup.Size = new FSize(this.mainGroup.Size.Width * size.Width, this.mainGroup.Size.Height * size.Height);
            return true;
        }

        private void rectangle1_Click(object sender, InputEventArgs e)
        {
        }

        private void voens1_ChannelSelected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the element tree in three phases: create every element, set fills, positions and
        /// sizes between BeginInit and EndInit, then add them all to mainGroup in list order with
        /// rectangle2 first. group2 bundles rectangle5 and the two status LEDs under antialiased,
        /// gamma-corrected rendering. Only lblVI0, scaleOnHoverVI1, the LEDs and pointText11 are
        /// written at run time. The placeholder texts here are empty, and many are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            LinearGradientFill rectangle1Fill = new LinearGradientFill();
            TextAppearance pointText2Appearance = new TextAppearance(Color.Black);
            TextAppearance pointText1Appearance = new TextAppearance();
            TextAppearance pointText3Appearance = new TextAppearance();
            PathGradientFill rectangle2Fill = new PathGradientFill(GradientType.Bell);
            TextAppearance pointText5Appearance = new TextAppearance();
            TextAppearance pointText10Appearance = new TextAppearance();
            TextAppearance pointText9Appearance = new TextAppearance();
            TextAppearance pointText12Appearance = new TextAppearance();
            TextAppearance pointText7Appearance = new TextAppearance();
            TextAppearance pointText11Appearance = new TextAppearance(Color.FromArgb(109, 255, 255, 255));
            LinearGradientFill rectangle3Fill = new LinearGradientFill();
            LinearGradientFill rectangle4Fill = new LinearGradientFill();
            RenderAppearance group2RenderAppearance = new RenderAppearance();
            TextAppearance ledOn0Appearance = new TextAppearance();
            PathGradientFill logoFill = new PathGradientFill(GradientType.Bell);
            PathGradientFill logoInnerFill = new PathGradientFill(GradientType.Bell);
            Stroke logoStroke = new Stroke(Color.FromArgb(116, 220, 220, 220));
            TextAppearance pointText4Appearance = new TextAppearance(Color.FromArgb(255, 255, 255));
            TextAppearance pointText6Appearance = new TextAppearance(Color.FromArgb(255, 255, 255));
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.pointText2 = new PointText();
            this.pointText1 = new PointText();
            this.pointText3 = new PointText();
            this.polyline5 = new Polyline();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.pointText5 = new PointText();
            this.pointText10 = new PointText();
            this.pointText9 = new PointText();
            this.pointText12 = new PointText();
            this.pointText7 = new PointText();
            this.pointText11 = new PointText();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.group2 = new Group();
            this.ledPowerGood0 = new VirtualLED();
            this.ledOn0 = new VirtualLED();
            this.linear_logo1 = new Symbols.Linear_logo();
            this.polyline1 = new Polyline();
            this.ledAlertB = new LEDAndLabel();
            this.ledAndLabel1 = new LEDAndLabel();
            this.ledAndLabel2 = new LEDAndLabel();
            this.ledAndLabel11 = new LEDAndLabel();
            this.ledAndLabel10 = new LEDAndLabel();
            this.ledAndLabel13 = new LEDAndLabel();
            this.lblVI0 = new ScaleOnHoverVI();
            this.scaleOnHoverVI1 = new ScaleOnHoverVI();
            this.mainGroup = new Group();
            this.pointText4 = new PointText();
            this.pointText6 = new PointText();
            ((ISupportInitialize)this.ledPowerGood0).BeginInit();
            ((ISupportInitialize)this.ledOn0).BeginInit();
            ((ISupportInitialize)this.linear_logo1).BeginInit();
            ((ISupportInitialize)this.ledAlertB).BeginInit();
            ((ISupportInitialize)this.ledAndLabel1).BeginInit();
            ((ISupportInitialize)this.ledAndLabel2).BeginInit();
            ((ISupportInitialize)this.ledAndLabel11).BeginInit();
            ((ISupportInitialize)this.ledAndLabel10).BeginInit();
            ((ISupportInitialize)this.ledAndLabel13).BeginInit();
            ((ISupportInitialize)this.lblVI0).BeginInit();
            ((ISupportInitialize)this.scaleOnHoverVI1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // rectangle1
            // 
            rectangle1Fill.EndColor = Color.Gainsboro;
            rectangle1Fill.StartColor = Color.DarkGray;
            this.rectangle1.Fill = rectangle1Fill;
            this.rectangle1.Location = new Vector(85.98792f, 62.86139f);
            this.rectangle1.Size = new FSize(205.0121f, 201.1386f);
            // 
            // pointText2
            // 
            this.pointText2.Location = new Vector(172f, 105.4901f);
            this.pointText2.Text = "";
            pointText2Appearance.FontStyle = System.Drawing.FontStyle.Bold;
            pointText2Appearance.HorizontalAlignment = StringAlignment.Far;
            this.pointText2.TextAppearance = pointText2Appearance;
            this.pointText2.TransformationReference = new TransformationReference(TransformationReferenceType.MiddleRight);
            // 
            // pointText1
            // 
            this.pointText1.Location = new Vector(246.3237f, 109f);
            this.pointText1.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText1.Text = "";
            pointText1Appearance.HorizontalAlignment = StringAlignment.Far;
            this.pointText1.TextAppearance = pointText1Appearance;
            this.pointText1.Visible = false;
            // 
            // pointText3
            // 
            this.pointText3.Location = new Vector(246.3237f, 124f);
            this.pointText3.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText3.Text = "";
            pointText3Appearance.HorizontalAlignment = StringAlignment.Far;
            this.pointText3.TextAppearance = pointText3Appearance;
            this.pointText3.Visible = false;
            // 
            // polyline5
            // 
            this.polyline5.DrawAction = ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Vector[] { new Vector(77f, 75.77228f), new Vector(84.80646f, 75.77228f) });
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Radii(10f);
            rectangle2Fill.BlendFocus = 0f;
            rectangle2Fill.BlendFocusScale = 1f;
            rectangle2Fill.EndColor = Color.FromArgb(139, 128, 0, 0);
            rectangle2Fill.EndOpacity = 0.5450981f;
            rectangle2Fill.FocusPoint = new Vector(0.100706f, 0.2929936f);
            rectangle2Fill.PathType = PathType.Ellipse;
            rectangle2Fill.StartColor = Color.FromArgb(249, 231, 207, 207);
            rectangle2Fill.StartOpacity = 0.9764706f;
            this.rectangle2.Fill = rectangle2Fill;
            this.rectangle2.Location = new Vector(6f, 3f);
            this.rectangle2.Size = new FSize(432f, 274f);
            // 
            // pointText5
            // 
            this.pointText5.Location = new Vector(145f, 122.4901f);
            this.pointText5.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText5.Text = "";
            pointText5Appearance.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText5.TextAppearance = pointText5Appearance;
            this.pointText5.Visible = false;
            // 
            // pointText10
            // 
            this.pointText10.Location = new Vector(246.3237f, 141f);
            this.pointText10.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText10.Text = "";
            pointText10Appearance.HorizontalAlignment = StringAlignment.Far;
            this.pointText10.TextAppearance = pointText10Appearance;
            this.pointText10.Visible = false;
            // 
            // pointText9
            // 
            this.pointText9.Location = new Vector(132.3237f, 141f);
            this.pointText9.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText9.Text = "";
            pointText9Appearance.HorizontalAlignment = StringAlignment.Far;
            this.pointText9.TextAppearance = pointText9Appearance;
            this.pointText9.Visible = false;
            // 
            // pointText12
            // 
            this.pointText12.Location = new Vector(132.3237f, 156f);
            this.pointText12.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText12.Text = "";
            pointText12Appearance.HorizontalAlignment = StringAlignment.Far;
            this.pointText12.TextAppearance = pointText12Appearance;
            this.pointText12.Visible = false;
            // 
            // pointText7
            // 
            this.pointText7.Location = new Vector(194.3237f, 263f);
            this.pointText7.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText7.Text = "";
            pointText7Appearance.HorizontalAlignment = StringAlignment.Far;
            this.pointText7.TextAppearance = pointText7Appearance;
            this.pointText7.Visible = false;
            // 
            // pointText11
            // 
            this.pointText11.Location = new Vector(188.7191f, 225.5f);
            this.pointText11.Scaling = new Scaling(1.857143f, 1.857143f);
            this.pointText11.Text = "";
            pointText11Appearance.FillVisible = true;
            pointText11Appearance.FontStyle = System.Drawing.FontStyle.Bold;
            pointText11Appearance.Stroke = new Stroke(new SolidFill(0.2431373f));
            pointText11Appearance.StrokeVisible = true;
            this.pointText11.TextAppearance = pointText11Appearance;
            // 
            // rectangle3
            // 
            rectangle3Fill.Angle = 0f;
            rectangle3Fill.BlendFactors.AddRange(new BlendFactor[] { new BlendFactor(0f, 0f), new BlendFactor(0.687f, 0.924f), new BlendFactor(0.786f, 1f), new BlendFactor(1f, 1f) });
            rectangle3Fill.EndColor = Color.FromArgb(0, 64, 64, 64);
            rectangle3Fill.EndOpacity = 0f;
            rectangle3Fill.StartColor = Color.FromArgb(207, 0, 0, 0);
            rectangle3Fill.StartOpacity = 0.8117647f;
            this.rectangle3.Fill = rectangle3Fill;
            this.rectangle3.Location = new Vector(86f, 180f);
            this.rectangle3.Size = new FSize(204.0001f, 84.875f);
            this.rectangle3.Stroke = new Stroke(new SolidFill(0f));
            // 
            // rectangle4
            // 
            rectangle4Fill.Angle = 24f;
            rectangle4Fill.BlendFactors.AddRange(new BlendFactor[] { new BlendFactor(0f, 0f), new BlendFactor(0.43f, 0f), new BlendFactor(0.48f, 0.496f), new BlendFactor(0.5f, 1f), new BlendFactor(0.52f, 0.321f), new BlendFactor(0.55f, 0f), new BlendFactor(1f, 0f) });
            rectangle4Fill.EndColor = Color.FromArgb(0, 192, 0);
            rectangle4Fill.StartColor = Color.FromArgb(0, 0, 192, 0);
            rectangle4Fill.StartOpacity = 0f;
            this.rectangle4.Fill = rectangle4Fill;
            this.rectangle4.Location = new Vector(106f, 214f);
            this.rectangle4.Size = new FSize(74.00002f, 51f);
            this.rectangle4.Stroke = new Stroke(new SolidFill(0f));
            this.rectangle4.Visible = false;
            // 
            // rectangle5
            // 
            this.rectangle5.CornerRadii = new Radii(10f);
            this.rectangle5.Fill = new SolidFill(Color.FromArgb(128, 128, 128));
            this.rectangle5.Location = new Vector(209.875f, 53.00002f);
            this.rectangle5.Rotation = 90f;
            this.rectangle5.Scaling = new Scaling(1.876541f, 1.382352f);
            this.rectangle5.Size = new FSize(20.25f, 68f);
            this.rectangle5.Stroke = new Stroke(Color.FromArgb(64, 64, 64));
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Element[] { this.rectangle5, this.ledPowerGood0, this.ledOn0 });
            group2RenderAppearance.CompositingQuality = CompositingQuality.GammaCorrected;
            group2RenderAppearance.PixelOffsetMode = PixelOffsetMode.Half;
            group2RenderAppearance.SmoothingMode = SmoothingMode.AntiAlias;
            this.group2.RenderAppearance = group2RenderAppearance;
            // 
            // ledPowerGood0
            // 
            this.ledPowerGood0.ActiveColor = Color.Lime;
            this.ledPowerGood0.IsLedActive = false;
            this.ledPowerGood0.Location = new Vector(226.7592f, 70.6506f);
            this.ledPowerGood0.Rotation = 90f;
            this.ledPowerGood0.Size = new FSize(30f, 30f);
            // 
            // ledOn0
            // 
            this.ledOn0.ActiveColor = Color.Lime;
            this.ledOn0.IsLedActive = false;
            this.ledOn0.Location = new Vector(179.6523f, 71.27565f);
            this.ledOn0.Rotation = 90f;
            this.ledOn0.Size = new FSize(30f, 30f);
            ledOn0Appearance.HorizontalAlignment = StringAlignment.Far;
            ledOn0Appearance.Size = 20f;
            this.ledOn0.TextAppearance = ledOn0Appearance;
            // 
            // linear_logo1
            // 
            logoFill.EndColor = Color.White;
            logoFill.FocusPoint = new Vector(0.4153439f, 0.178344f);
            logoFill.PathType = PathType.Ellipse;
            logoFill.StartColor = Color.Black;
            this.linear_logo1.Fill = logoFill;
            this.linear_logo1.Location = new Vector(147.5152f, 206f);
            logoInnerFill.EndColor = Color.FromArgb(68, 255, 255, 255);
            logoInnerFill.EndOpacity = 0.2666667f;
            logoInnerFill.FocusPoint = new Vector(0.4153439f, 0.178344f);
            logoInnerFill.PathType = PathType.Ellipse;
            logoInnerFill.StartColor = Color.FromArgb(68, 0, 0, 0);
            logoInnerFill.StartOpacity = 0.2666667f;
            this.linear_logo1.LogoFill = logoInnerFill;
            this.linear_logo1.Scaling = new Scaling(2f, 2f);
            this.linear_logo1.Size = new FSize(82.40776f, 39f);
            logoStroke.Width = 1f;
            this.linear_logo1.Stroke = logoStroke;
            // 
            // polyline1
            // 
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Vector[] { new Vector(88f, 111f), new Vector(58f, 111f), new Vector(58f, 51f) });
            // 
            // ledAlertB
            // 
            this.ledAlertB.ActiveColor = Color.Red;
            this.ledAlertB.ActiveText = null;
            this.ledAlertB.BackgroundRectColor = Color.Gray;
            this.ledAlertB.ChangeBackgroundColors = false;
            this.ledAlertB.ExpandWhenAround = false;
            this.ledAlertB.InactiveText = null;
            this.ledAlertB.IsLedActive = true;
            this.ledAlertB.Label = "";
            this.ledAlertB.Location = new Vector(164.0861f, 70.19357f);
            this.ledAlertB.Scaling = new Scaling(10.39672f, 1.57639f);
            this.ledAlertB.ShowLed = true;
            this.ledAlertB.Size = new FSize(16.12987f, 13.74026f);
            this.ledAlertB.UseBackgroundRect = false;
            // 
            // ledAndLabel1
            // 
            this.ledAndLabel1.ActiveColor = Color.Lime;
            this.ledAndLabel1.ActiveText = null;
            this.ledAndLabel1.BackgroundRectColor = Color.Gray;
            this.ledAndLabel1.ChangeBackgroundColors = false;
            this.ledAndLabel1.ExpandWhenAround = false;
            this.ledAndLabel1.InactiveText = null;
            this.ledAndLabel1.IsLedActive = false;
            this.ledAndLabel1.Label = "";
            this.ledAndLabel1.Location = new Vector(249.9999f, 102.4901f);
            this.ledAndLabel1.ShowLed = true;
            this.ledAndLabel1.Size = new FSize(106.0001f, 12.12215f);
            this.ledAndLabel1.UseBackgroundRect = false;
            this.ledAndLabel1.Visible = false;
            // 
            // ledAndLabel2
            // 
            this.ledAndLabel2.ActiveColor = Color.Lime;
            this.ledAndLabel2.ActiveText = null;
            this.ledAndLabel2.BackgroundRectColor = Color.Gray;
            this.ledAndLabel2.ChangeBackgroundColors = false;
            this.ledAndLabel2.ExpandWhenAround = false;
            this.ledAndLabel2.InactiveText = null;
            this.ledAndLabel2.IsLedActive = false;
            this.ledAndLabel2.Label = "";
            this.ledAndLabel2.Location = new Vector(249.9999f, 118.4901f);
            this.ledAndLabel2.ShowLed = true;
            this.ledAndLabel2.Size = new FSize(106.0001f, 12.12215f);
            this.ledAndLabel2.UseBackgroundRect = false;
            this.ledAndLabel2.Visible = false;
            // 
            // ledAndLabel11
            // 
            this.ledAndLabel11.ActiveColor = Color.Lime;
            this.ledAndLabel11.ActiveText = null;
            this.ledAndLabel11.BackgroundRectColor = Color.Gray;
            this.ledAndLabel11.ChangeBackgroundColors = false;
            this.ledAndLabel11.ExpandWhenAround = false;
            this.ledAndLabel11.InactiveText = null;
            this.ledAndLabel11.IsLedActive = false;
            this.ledAndLabel11.Label = "";
            this.ledAndLabel11.Location = new Vector(249.9999f, 135.4901f);
            this.ledAndLabel11.ShowLed = true;
            this.ledAndLabel11.Size = new FSize(106.0001f, 12.12215f);
            this.ledAndLabel11.UseBackgroundRect = false;
            this.ledAndLabel11.Visible = false;
            // 
            // ledAndLabel10
            // 
            this.ledAndLabel10.ActiveColor = Color.Lime;
            this.ledAndLabel10.ActiveText = null;
            this.ledAndLabel10.BackgroundRectColor = Color.Gray;
            this.ledAndLabel10.ChangeBackgroundColors = false;
            this.ledAndLabel10.ExpandWhenAround = false;
            this.ledAndLabel10.InactiveText = null;
            this.ledAndLabel10.IsLedActive = false;
            this.ledAndLabel10.Label = "";
            this.ledAndLabel10.Location = new Vector(136f, 134.4901f);
            this.ledAndLabel10.ShowLed = true;
            this.ledAndLabel10.Size = new FSize(106.0001f, 12.12215f);
            this.ledAndLabel10.UseBackgroundRect = false;
            this.ledAndLabel10.Visible = false;
            // 
            // ledAndLabel13
            // 
            this.ledAndLabel13.ActiveColor = Color.Lime;
            this.ledAndLabel13.ActiveText = null;
            this.ledAndLabel13.BackgroundRectColor = Color.Gray;
            this.ledAndLabel13.ChangeBackgroundColors = false;
            this.ledAndLabel13.ExpandWhenAround = false;
            this.ledAndLabel13.InactiveText = null;
            this.ledAndLabel13.IsLedActive = false;
            this.ledAndLabel13.Label = "";
            this.ledAndLabel13.Location = new Vector(136f, 150.4901f);
            this.ledAndLabel13.ShowLed = true;
            this.ledAndLabel13.Size = new FSize(106.0001f, 12.12215f);
            this.ledAndLabel13.UseBackgroundRect = false;
            this.ledAndLabel13.Visible = false;
            // 
            // lblVI0
            // 
            this.lblVI0.ExpandWhenAround = true;
            this.lblVI0.Label = "";
            this.lblVI0.Location = new Vector(275.9999f, 57f);
            this.lblVI0.ScalingFactor = 1.2f;
            this.lblVI0.ShowI = true;
            this.lblVI0.ShowT = false;
            this.lblVI0.ShowV = true;
            this.lblVI0.Size = new FSize(159.9143f, 87f);
            // 
            // scaleOnHoverVI1
            // 
            this.scaleOnHoverVI1.ExpandWhenAround = true;
            this.scaleOnHoverVI1.Label = "";
            this.scaleOnHoverVI1.Location = new Vector(19.00001f, 15.99999f);
            this.scaleOnHoverVI1.ScalingFactor = 1.3f;
            this.scaleOnHoverVI1.ShowI = true;
            this.scaleOnHoverVI1.ShowT = true;
            this.scaleOnHoverVI1.ShowV = true;
            this.scaleOnHoverVI1.Size = new FSize(152.5619f, 83f);
            // 
            // pointText4
            // 
            this.pointText4.Location = new Vector(194f, 125f);
            this.pointText4.Rotation = 90f;
            this.pointText4.Scaling = new Scaling(1.4f, 1.4f);
            this.pointText4.Text = "";
            pointText4Appearance.FillVisible = true;
            pointText4Appearance.FontStyle = System.Drawing.FontStyle.Bold;
            pointText4Appearance.Stroke = new Stroke(new SolidFill(0.2431373f));
            pointText4Appearance.StrokeVisible = true;
            this.pointText4.TextAppearance = pointText4Appearance;
            // 
            // pointText6
            // 
            this.pointText6.Location = new Vector(241f, 150f);
            this.pointText6.Rotation = 90f;
            this.pointText6.Scaling = new Scaling(1.4f, 1.4f);
            this.pointText6.Text = "";
            pointText6Appearance.FillVisible = true;
            pointText6Appearance.FontStyle = System.Drawing.FontStyle.Bold;
            pointText6Appearance.Stroke = new Stroke(new SolidFill(0.2431373f));
            pointText6Appearance.StrokeVisible = true;
            this.pointText6.TextAppearance = pointText6Appearance;
            // 
            // mainGroup
            // 
            this.mainGroup.Elements.AddRange(new Element[] { this.rectangle2, this.rectangle1, this.rectangle3, this.rectangle4, this.ledAlertB, this.ledAndLabel1, this.pointText1, this.ledAndLabel2, this.pointText3, this.polyline5, this.pointText5, this.pointText10, this.ledAndLabel11, this.ledAndLabel10, this.pointText9, this.ledAndLabel13, this.pointText12, this.pointText7, this.group2, this.pointText2, this.pointText11, this.linear_logo1, this.lblVI0, this.polyline1, this.scaleOnHoverVI1, this.pointText4, this.pointText6 });
            // 
            // ChipDashboardPictureObderen7841
            // 
            this.Elements.AddRange(new Element[] { this.mainGroup });
            ((ISupportInitialize)this.ledPowerGood0).EndInit();
            ((ISupportInitialize)this.ledOn0).EndInit();
            ((ISupportInitialize)this.linear_logo1).EndInit();
            ((ISupportInitialize)this.ledAlertB).EndInit();
            ((ISupportInitialize)this.ledAndLabel1).EndInit();
            ((ISupportInitialize)this.ledAndLabel2).EndInit();
            ((ISupportInitialize)this.ledAndLabel11).EndInit();
            ((ISupportInitialize)this.ledAndLabel10).EndInit();
            ((ISupportInitialize)this.ledAndLabel13).EndInit();
            ((ISupportInitialize)this.lblVI0).EndInit();
            ((ISupportInitialize)this.scaleOnHoverVI1).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
