/*
 * Draws one chip's status dashboard from a backdrop rectangle, gradient panels, a logo, text and
 * LED elements, all held in one group that InitializeComponent builds. UpdateChipStatus gets the
 * chip's property bag from the page property registry, stores the chip, reads the raw STATUS_BYTE
 * field and passes it as a StatusByte to SetStatusValues. SetStatusValues lights the alert and on
 * LEDs and writes the upper-cased device type into pointText11. Moving or resizing the picture
 * shifts and scales the whole group so that the backdrop fills the requested rectangle. The
 * IChipObserver callbacks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Prodige.Drawing.Styles;
using OBDEREN.PRINOMEX.Engine;
using Prodige.Drawing;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.Common;
using global::PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.PropertyStuff;
using NPlot;


namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Dashboard graphic for one chip; all drawn elements sit in mainGroup, and rectangle2 is the
    /// backdrop that defines its bounds.
    /// </summary>
    public class ChipDashboardPictureObderen7106 : Picture, ChipDashboard.IChipDashboardPicture, IChipObserver
	{
		/// <summary>
		/// Null until the first UpdateChipStatus call, which is the only place it is assigned.
		/// </summary>
		private IChip _chip;
		
		private Stopwatch sw;

		#region Designer fields
		/// <summary>
		/// Moving and resizing the picture act on this group, not on its elements one by one.
		/// </summary>
		private Group mainGroup;
		/// <summary>
		/// Located at (6, 3) with size 432x274.
		/// </summary>
		private Prodige.Drawing.Rectangle rectangle2;
		private Prodige.Drawing.Rectangle rectangle1;
		private Prodige.Drawing.Rectangle rectangle3;
		private Prodige.Drawing.Rectangle rectangle4;
		/// <summary>
		/// Lit when the status byte reports any fault or warning; it starts lit until the first
		/// update.
		/// </summary>
		private LEDAndLabel ledAlertB;
		private LEDAndLabel ledAndLabel1;
		private PointText pointText1;
		private LEDAndLabel ledAndLabel2;
		private PointText pointText3;
		private Polyline polyline5;
		private PointText pointText5;
		private PointText pointText10;
		private LEDAndLabel ledAndLabel11;
		private LEDAndLabel ledAndLabel10;
		private PointText pointText9;
		private LEDAndLabel ledAndLabel13;
		private PointText pointText12;
		private PointText pointText7;
		private Group group2;
		private Prodige.Drawing.Rectangle rectangle5;
		/// <summary>
		/// Lit whenever the status byte's Off flag is clear.
		/// </summary>
		private VirtualLED ledOn0;
		private PointText pointText2;
		private PointText pointText11;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo linear_logo1;
		private PointText pointText4;
		private PointText pointText6;
		#endregion

		#region Constructor
		public ChipDashboardPictureObderen7106()
		{
			// Must run before any status update or bounds call, because those dereference the
			// designer fields it creates.
			InitializeComponent();
		}
		#endregion
		
		#region Implementation of IChipDashBoardPicture
		/// <summary>
		/// Always reports true; assigned values are ignored.
		/// </summary>
		public bool EnableGradientDisplay
		{
			get { return true; }
			set {  }
		}

		/// <summary>
		/// Reads _chip, so _chip must be set first or the model lookup throws; UpdateChipStatus
		/// assigns it before calling here.
		/// </summary>
		public void SetStatusValues(StatusByte statusByte)
		{
            ledAlertB.IsLedActive = statusByte.AnyFaults || statusByte.AnyWarns;
            ledOn0.IsLedActive = !statusByte.Off;

            // Set model on dashboard
            string model = _chip.DeviceType.ToString().ToUpper();
            // Throws if the model name is shorter than 3 characters; otherwise the two pieces
            // rejoin to the same upper-case string.
            pointText11.Text = model.Substring(0,3) + model.Substring(3);
		}

        /// <summary>
        /// The chip must already have a property bag in the registry that holds a STATUS_BYTE
        /// field, or the field lookup fails before any LED changes.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip)
        {
            // Created on first update and restarted on every later one.
            if (sw == null)
            {
                sw = new Stopwatch();
            }
            sw.Reset();
            sw.Start();

            // Get the property objects for this chip and page.
            IPagePropertyRegistry pagePropertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag chipPropertyBag = pagePropertyRegistry.GetChipBag(chip);

            // Must be set before SetStatusValues, which reads the model from _chip.
            _chip = chip;
            int thePage = 0;
            // Only page 0 is used, so the chip needs at least one device page.
            PagePropertyBag pageBag = pagePropertyRegistry.GetPageBag(chip.DevicePages[thePage].PageRef);


            // Get the Status Byte value and update the LEDs indicating Off and Faults.
            byte strStatusByteValue = chipPropertyBag.GetFieldValue(CltPmbusCommand.STATUS_BYTE.Name).CurrentValue.ByteValue;
            // Turns the raw byte into the fault, warning and off flags that SetStatusValues reads.
            StatusByte StatusByte = StatusByte.Create(strStatusByteValue);
            SetStatusValues(StatusByte);
        }

        /// <summary>
        /// Connection and register events change nothing here; the display only changes through
        /// UpdateChipStatus.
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

		#endregion

		#region Overrides
        /// <summary>
        /// The picture's bounds are those of the backdrop rectangle, not of the whole group.
        /// </summary>
        protected override FRectangle GetBoundsCore()
        {
            return rectangle2.Bounds;
        }

        protected override bool SetBoundsCore(FRectangle newBounds, BoundsChanges changes)
        {
             // Returning false reports that nothing changed.
             if (newBounds == rectangle2.Bounds) return false;
             // Moving the group by the offset keeps the backdrop at the requested location.
             Vector delta = newBounds.Location - rectangle2.Location;
             // The offset is taken from the backdrop's location before resizing, so the move uses
             // the old position.
             this.mainGroup.Location += delta;

             // Ratios of the requested size to the backdrop's current size; for example, 864x548
             // against 432x274 gives 2 and 2.
             FSize ScaleFactors = new FSize(((newBounds.Size.Width / rectangle2.Size.Width)), newBounds.Size.Height / rectangle2.Size.Height);
             // The ratios are applied to the group's size rather than the backdrop's; for example,
             // a 500x300 group with factors 2 and 2 becomes 1000x600.
             mainGroup.Size = new FSize(mainGroup.Size.Width * ScaleFactors.Width, mainGroup.Size.Height * ScaleFactors.Height);
             // True reports to the caller that the bounds were changed.
             return true;
        }
		#endregion

        private void rectangle1_Click(object sender, Prodige.Drawing.InputEventArgs e)
        {

        }

        private void voens1_ChannelSelected(object sender, EventArgs e)
        {

        }

		#region Designer layout
        /// <summary>
        /// Creates every element, sets its geometry and appearance, and adds all of them under
        /// mainGroup, which becomes the picture's only element; the BeginInit and EndInit calls
        /// bracket the setup of the initializable parts.
        /// </summary>
        private void InitializeComponent()
        {
            TextAppearance pointText6Appearance = new TextAppearance(System.Drawing.Color.FromArgb(255, 255, 255));
            TextAppearance pointText4Appearance = new TextAppearance(System.Drawing.Color.FromArgb(255, 255, 255));
            PathGradientFill logoFill = new PathGradientFill((GradientType)1);
            PathGradientFill logoInnerFill = new PathGradientFill((GradientType)1);
            Stroke logoStroke = new Stroke(System.Drawing.Color.FromArgb(116, 220, 220, 220));
            TextAppearance pointText11Appearance = new TextAppearance(System.Drawing.Color.FromArgb(109, 255, 255, 255));
            TextAppearance pointText2Appearance = new TextAppearance(System.Drawing.Color.Black);
            RenderAppearance group2RenderAppearance = new RenderAppearance();
            TextAppearance ledOn0Appearance = new TextAppearance();
            TextAppearance pointText7Appearance = new TextAppearance();
            TextAppearance pointText12Appearance = new TextAppearance();
            TextAppearance pointText9Appearance = new TextAppearance();
            TextAppearance pointText10Appearance = new TextAppearance();
            TextAppearance pointText5Appearance = new TextAppearance();
            TextAppearance pointText3Appearance = new TextAppearance();
            TextAppearance pointText1Appearance = new TextAppearance();
            LinearGradientFill rectangle4Fill = new LinearGradientFill();
            LinearGradientFill rectangle3Fill = new LinearGradientFill();
            LinearGradientFill rectangle1Fill = new LinearGradientFill();
            PathGradientFill rectangle2Fill = new PathGradientFill((GradientType)1);
            this.mainGroup = new Group();
            this.pointText6 = new PointText();
            this.pointText4 = new PointText();
            this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
            this.pointText11 = new PointText();
            this.pointText2 = new PointText();
            this.group2 = new Group();
            this.ledOn0 = new VirtualLED();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.pointText7 = new PointText();
            this.pointText12 = new PointText();
            this.ledAndLabel13 = new LEDAndLabel();
            this.pointText9 = new PointText();
            this.ledAndLabel10 = new LEDAndLabel();
            this.ledAndLabel11 = new LEDAndLabel();
            this.pointText10 = new PointText();
            this.pointText5 = new PointText();
            this.polyline5 = new Polyline();
            this.pointText3 = new PointText();
            this.ledAndLabel2 = new LEDAndLabel();
            this.pointText1 = new PointText();
            this.ledAndLabel1 = new LEDAndLabel();
            this.ledAlertB = new LEDAndLabel();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOn0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // mainGroup
            // 
            this.mainGroup.Elements.AddRange(new Element[] {
                this.rectangle2,
                this.rectangle1,
                this.rectangle3,
                this.rectangle4,
                this.ledAlertB,
                this.ledAndLabel1,
                this.pointText1,
                this.ledAndLabel2,
                this.pointText3,
                this.polyline5,
                this.pointText5,
                this.pointText10,
                this.ledAndLabel11,
                this.ledAndLabel10,
                this.pointText9,
                this.ledAndLabel13,
                this.pointText12,
                this.pointText7,
                this.group2,
                this.pointText2,
                this.pointText11,
                this.linear_logo1,
                this.pointText4,
                this.pointText6});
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
            // linear_logo1
            // 
            logoFill.EndColor = System.Drawing.Color.White;
            logoFill.FocusPoint = new Vector(0.4153439f, 0.178344f);
            logoFill.PathType = (PathType)1;
            logoFill.StartColor = System.Drawing.Color.Black;
            this.linear_logo1.Fill = logoFill;
            this.linear_logo1.Location = new Vector(147.5152f, 206f);
            logoInnerFill.EndColor = System.Drawing.Color.FromArgb(68, 255, 255, 255);
            logoInnerFill.EndOpacity = 0.2666667f;
            logoInnerFill.FocusPoint = new Vector(0.4153439f, 0.178344f);
            logoInnerFill.PathType = (PathType)1;
            logoInnerFill.StartColor = System.Drawing.Color.FromArgb(68, 0, 0, 0);
            logoInnerFill.StartOpacity = 0.2666667f;
            this.linear_logo1.LogoFill = logoInnerFill;
            this.linear_logo1.Scaling = new Scaling(2f, 2f);
            this.linear_logo1.Size = new FSize(82.40776f, 39f);
            logoStroke.Width = 1f;
            this.linear_logo1.Stroke = logoStroke;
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
            // pointText2
            // 
            this.pointText2.Location = new Vector(172f, 105.4901f);
            this.pointText2.Text = "";
            pointText2Appearance.FontStyle = System.Drawing.FontStyle.Bold;
            pointText2Appearance.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText2.TextAppearance = pointText2Appearance;
            this.pointText2.TransformationReference = new TransformationReference((TransformationReferenceType)5);
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Element[] {
                this.rectangle5,
                this.ledOn0});
            group2RenderAppearance.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            group2RenderAppearance.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            group2RenderAppearance.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.group2.RenderAppearance = group2RenderAppearance;
            // 
            // ledOn0
            // 
            this.ledOn0.ActiveColor = System.Drawing.Color.Lime;
            this.ledOn0.IsLedActive = false;
            this.ledOn0.Location = new Vector(179.6523f, 71.27565f);
            this.ledOn0.Rotation = 90f;
            this.ledOn0.Size = new FSize(30f, 30f);
            ledOn0Appearance.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            ledOn0Appearance.Size = 20f;
            this.ledOn0.TextAppearance = ledOn0Appearance;
            // 
            // rectangle5
            // 
            this.rectangle5.CornerRadii = new Radii(10f);
            this.rectangle5.Fill = new SolidFill(System.Drawing.Color.FromArgb(128, 128, 128));
            this.rectangle5.Location = new Vector(209.875f, 53.00002f);
            this.rectangle5.Rotation = 90f;
            this.rectangle5.Scaling = new Scaling(1.876541f, 1.382352f);
            this.rectangle5.Size = new FSize(20.25f, 68f);
            this.rectangle5.Stroke = new Stroke(System.Drawing.Color.FromArgb(64, 64, 64));
            // 
            // pointText7
            // 
            this.pointText7.Location = new Vector(194.3237f, 263f);
            this.pointText7.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText7.Text = "";
            pointText7Appearance.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText7.TextAppearance = pointText7Appearance;
            this.pointText7.Visible = false;
            // 
            // pointText12
            // 
            this.pointText12.Location = new Vector(132.3237f, 156f);
            this.pointText12.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText12.Text = "";
            pointText12Appearance.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText12.TextAppearance = pointText12Appearance;
            this.pointText12.Visible = false;
            // 
            // ledAndLabel13
            // 
            this.ledAndLabel13.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel13.ActiveText = null;
            this.ledAndLabel13.BackgroundRectColor = System.Drawing.Color.Gray;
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
            // pointText9
            // 
            this.pointText9.Location = new Vector(132.3237f, 141f);
            this.pointText9.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText9.Text = "";
            pointText9Appearance.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText9.TextAppearance = pointText9Appearance;
            this.pointText9.Visible = false;
            // 
            // ledAndLabel10
            // 
            this.ledAndLabel10.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel10.ActiveText = null;
            this.ledAndLabel10.BackgroundRectColor = System.Drawing.Color.Gray;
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
            // ledAndLabel11
            // 
            this.ledAndLabel11.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel11.ActiveText = null;
            this.ledAndLabel11.BackgroundRectColor = System.Drawing.Color.Gray;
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
            // pointText10
            // 
            this.pointText10.Location = new Vector(246.3237f, 141f);
            this.pointText10.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText10.Text = "";
            pointText10Appearance.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText10.TextAppearance = pointText10Appearance;
            this.pointText10.Visible = false;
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
            // polyline5
            // 
            this.polyline5.DrawAction = ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Vector[] {
                new Vector(77f, 75.77228f),
                new Vector(84.80646f, 75.77228f)});
            // 
            // pointText3
            // 
            this.pointText3.Location = new Vector(246.3237f, 124f);
            this.pointText3.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText3.Text = "";
            pointText3Appearance.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText3.TextAppearance = pointText3Appearance;
            this.pointText3.Visible = false;
            // 
            // ledAndLabel2
            // 
            this.ledAndLabel2.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel2.ActiveText = null;
            this.ledAndLabel2.BackgroundRectColor = System.Drawing.Color.Gray;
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
            // pointText1
            // 
            this.pointText1.Location = new Vector(246.3237f, 109f);
            this.pointText1.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText1.Text = "";
            pointText1Appearance.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            this.pointText1.TextAppearance = pointText1Appearance;
            this.pointText1.Visible = false;
            // 
            // ledAndLabel1
            // 
            this.ledAndLabel1.ActiveColor = System.Drawing.Color.Lime;
            this.ledAndLabel1.ActiveText = null;
            this.ledAndLabel1.BackgroundRectColor = System.Drawing.Color.Gray;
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
            // ledAlertB
            // 
            this.ledAlertB.ActiveColor = System.Drawing.Color.Red;
            this.ledAlertB.ActiveText = null;
            this.ledAlertB.BackgroundRectColor = System.Drawing.Color.Gray;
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
            // rectangle4
            // 
            rectangle4Fill.Angle = 24f;
            rectangle4Fill.BlendFactors.AddRange(new BlendFactor[] {
                new BlendFactor(0f, 0f),
                new BlendFactor(0.43f, 0f),
                new BlendFactor(0.48f, 0.496f),
                new BlendFactor(0.5f, 1f),
                new BlendFactor(0.52f, 0.321f),
                new BlendFactor(0.55f, 0f),
                new BlendFactor(1f, 0f)});
            rectangle4Fill.EndColor = System.Drawing.Color.FromArgb(0, 192, 0);
            rectangle4Fill.StartColor = System.Drawing.Color.FromArgb(0, 0, 192, 0);
            rectangle4Fill.StartOpacity = 0f;
            this.rectangle4.Fill = rectangle4Fill;
            this.rectangle4.Location = new Vector(106f, 214f);
            this.rectangle4.Size = new FSize(74.00002f, 51f);
            this.rectangle4.Stroke = new Stroke(new SolidFill(0f));
            this.rectangle4.Visible = false;
            // 
            // rectangle3
            // 
            rectangle3Fill.Angle = 0f;
            rectangle3Fill.BlendFactors.AddRange(new BlendFactor[] {
                new BlendFactor(0f, 0f),
                new BlendFactor(0.687f, 0.924f),
                new BlendFactor(0.786f, 1f),
                new BlendFactor(1f, 1f)});
            rectangle3Fill.EndColor = System.Drawing.Color.FromArgb(0, 64, 64, 64);
            rectangle3Fill.EndOpacity = 0f;
            rectangle3Fill.StartColor = System.Drawing.Color.FromArgb(207, 0, 0, 0);
            rectangle3Fill.StartOpacity = 0.8117647f;
            this.rectangle3.Fill = rectangle3Fill;
            this.rectangle3.Location = new Vector(86f, 180f);
            this.rectangle3.Size = new FSize(204.0001f, 84.875f);
            this.rectangle3.Stroke = new Stroke(new SolidFill(0f));
            // 
            // rectangle1
            // 
            rectangle1Fill.EndColor = System.Drawing.Color.Gainsboro;
            rectangle1Fill.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle1.Fill = rectangle1Fill;
            this.rectangle1.Location = new Vector(85.98792f, 62.86139f);
            this.rectangle1.Size = new FSize(205.0121f, 201.1386f);
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Radii(10f);
            rectangle2Fill.BlendFocus = 0f;
            rectangle2Fill.BlendFocusScale = 1f;
            rectangle2Fill.EndColor = System.Drawing.Color.FromArgb(139, 128, 0, 0);
            rectangle2Fill.EndOpacity = 0.5450981f;
            rectangle2Fill.FocusPoint = new Vector(0.100706f, 0.2929936f);
            rectangle2Fill.PathType = (PathType)1;
            rectangle2Fill.StartColor = System.Drawing.Color.FromArgb(249, 231, 207, 207);
            rectangle2Fill.StartOpacity = 0.9764706f;
            this.rectangle2.Fill = rectangle2Fill;
            this.rectangle2.Location = new Vector(6f, 3f);
            this.rectangle2.Size = new FSize(432f, 274f);
            // 
            // ChipDashboardPictureObderen7106
            // 
            this.Elements.AddRange(new Element[] {
                this.mainGroup});
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledOn0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
		#endregion
    }
}
