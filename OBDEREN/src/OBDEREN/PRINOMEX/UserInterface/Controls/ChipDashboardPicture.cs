/*
 * Drives a one-chip dashboard panel. UpdateChipStatus reads the chip's bag and each device page's
 * bag from the page property registry, turns the pad status word into LED states, and builds
 * per-page arrays of enable flags, names, voltage strings and colour gradients. It then hands
 * those arrays to SetVoens and the collected chip and page faults to SetFaults. The gradient and
 * solid fills are cached in static fields on the first updateGradients call and shared by all
 * instances, and EnableGradientDisplay switches between them. Clicks in voens1 and on rectangle1
 * are raised again as ChannelSelected and ChipSelected, with this panel as the sender.
 */
#region Using directives

using System;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using System.Diagnostics;
using Linear.Common;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using System.Drawing;
using System.ComponentModel;

#endregion


namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Panel for one chip. UpdateChipStatus reads the chip's property bags and pushes pin, channel,
	/// input and fault data into the child elements.
	/// </summary>
	public class ChipDashboardPicture : Picture, IChipDashboardPicture
	{
		/// <summary>
		/// These are null until buildObjects first runs. After that they hold one set of fills that
		/// every instance assigns to its own elements.
		/// </summary>
		private static Fill rect2GradientFill;
		private static Fill rect2SolidFill;
		private static Fill rect1GradientFill;
		private static Fill rect1SolidFill;
		private static Fill logoGradientFill;
		private static Fill logoSolidFill;

		/// <summary>
		/// This flag is static, so once any instance has cached the fills, buildObjects returns at
		/// once in every other instance.
		/// </summary>
		private static bool _objectsBuilt = false;
		/// <summary>
		/// This starts false, but the elements keep the designer's gradient fills until the
		/// property is first assigned, because the constructor never calls updateGradients.
		/// </summary>
		private bool _enableGradientDisplay;

		private List<Trace> _traces;
		/// <summary>
		/// This single converter is shared by all instances and formats every page's voltage string
		/// in UpdateChipStatus.
		/// </summary>
		private static VoutConverter _voutConvert = new VoutConverter();

		public ChipDashboardPicture()
		{
			_traces = new List<Trace>();

			// This call is required by the Prodige Picture Designer.
			InitializeComponent();
		}

		public bool EnableGradientDisplay
		{
			get { return _enableGradientDisplay; }
			// Every assignment reapplies the fills right away, even when the value has not
			// changed.
			set 
			{
				// The field is stored before updateGradients runs because that method reads it to
				// choose the fills.
				_enableGradientDisplay = value;
				updateGradients();
			}

		}
		/// <summary>
		/// Reads the selection from the Voens element, so it reflects the most recent click there.
		/// </summary>
		public int SelectedChannel
		{
			get { return voens1.SelectedChannel; }
		}

        public void SetFaults(ChipFaultList chipFaults)
        {
            // The list goes straight to the summary indicator, which InitializeComponent creates
            // with Visible set to false.
            faultSummaryIndicator1.SetFaults(chipFaults);
        }


		/// <summary>
		/// Expects colors to hold at least one element. An empty array throws
		/// IndexOutOfRangeException when colors[0] is read.
		/// </summary>
		public void SetVoens(bool[] voens, string[] names, 
                                string[] voltages, Voens.ColorGrad[] colors,  ChipDashboardPictureObderen2974.ViT inputInfo)
		{
			// The arrays are passed unchanged. When UpdateChipStatus builds them, index i of each
			// array belongs to the same device page.
			voens1.SetVoens(voens, names, voltages, colors);
            // All three readings are assigned, but lblVIinput is set up with ShowI false, so only
            // voltage and temperature appear.
            lblVIinput.Voltage = inputInfo.V;
            lblVIinput.Current = inputInfo.I;
            lblVIinput.Temp = inputInfo.T;
            Color col = LEDAndLabel.interpColor(colors[0].ColorFrom, colors[0].ColorTo, colors[0].PercentTowardTarget);
        }

		/// <summary>
		/// Each argument is copied directly to one LED, so the caller decides the polarity.
		/// UpdateChipStatus inverts ALERT and the four FAULTB bits before calling.
		/// </summary>
		public void SetPadsValues(	bool alertBActive,
			bool powerGood,
			bool faultb00Active,
			bool faultb01Active,
			bool faultb10Active,
			bool faultb11Active,
			bool control0Active,
			bool control1Active)
		{
			ledAlertB.IsLedActive = alertBActive;
			ledFaultB00.IsLedActive = faultb00Active;
			ledFaultB01.IsLedActive = faultb01Active;
			ledFaultB10.IsLedActive = faultb10Active;
			ledFaultB11.IsLedActive = faultb11Active;
			ledPowerGood.IsLedActive = powerGood;
			ledControl0.IsLedActive = control0Active;
			ledControl1.IsLedActive = control1Active;

		}

		public event EventHandler ChannelSelected;

		public event EventHandler ChipSelected;


		/// <summary>
		/// Re-raises the event with this panel as the sender. Handlers read SelectedChannel to find
		/// out which channel was picked.
		/// </summary>
		private void voens1_ChannelSelected(object sender, EventArgs e)
		{
			// The null check lets the panel work when nothing has subscribed. The EventArgs carry
			// no channel data.
			if (ChannelSelected != null)
				ChannelSelected(this, new EventArgs());
		}

		/// <summary>
		/// Each call rebuilds the fault list and every display array from scratch. Nothing from an
		/// earlier call is kept.
		/// </summary>
		public void UpdateChipStatus(ChipDashboard.ColorMap colorMap, IChip chip)
		{
			// The registry is fetched again on each call and then serves both the chip bag and
			// every page bag.
			global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pageRegistry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();

			// Begin chip level related code
			PagePropertyBag chipBag = pageRegistry.GetChipBag(chip);

			// OBDEREN2978 pads can be decoded for display based on the extra information
			// known about how the pads are wired in OBDEREN2978.
			Obderen2978MfrStatusPads pads = Obderen2978MfrStatusPads.Create(
				chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2978.Name).CurrentValue.WordValue.EntireWord);

			// ALERT and the four FAULTB bits are negated, so those LEDs light when the decoded bit
			// is false. PWRGDB and CONTROL bits light when true.
			SetPadsValues(	!pads.ALERT_DG, 
				pads.PWRGDB_DG, 
				!pads.FAULTB00_PR,
				!pads.FAULTB01_PR,
				!pads.FAULTB10_PR,
				!pads.FAULTB11_PR,
				pads.CONTROL0_PR,
				pads.CONTROL1_PR
				);

			// A new list is made on each call, so faults that have cleared since the last call do
			// not carry over.
			ChipFaultList faultList = new ChipFaultList(chip);

			// Chip-level faults go in before chip-level warnings, and both come before any page
			// entries the loop adds.
			faultList.AddChipLevelFaultsBitArray(chipBag.AllChipLevelFaults);
			faultList.AddChipLevelWarnings(chipBag.AllChipLevelWarnings);

			// End chip level related code
			// Begin building UI component guts here
			// Get voens, voltages and colors from property bag

			bool[] voens = new bool[chip.DevicePages.Length];
			// All four arrays are sized by DevicePages.Length so that the loop index lines up. A
			// chip with no pages gives empty arrays, and SetVoens then fails when it reads
			// colors[0].
			string[] names = new string[chip.DevicePages.Length];
			string[] voltages = new string[chip.DevicePages.Length];
            Voens.ColorGrad[] colorGrad = new Voens.ColorGrad[chip.DevicePages.Length];

			// The foreach has no index of its own, so i is kept in step by hand and incremented at
			// the end of each pass.
			int i = 0;
			foreach (IDevicePage page in chip.DevicePages)
			{
				PagePropertyBag pageBag = pageRegistry.GetPageBag(page.PageRef);
				// voens[i] is true when the page bag reports the output as enabled.
				voens[i] = pageBag.IsOutputEnabled();

				names[i] = page.Name;


				// This one READ_VOUT pair supplies the raw float used for colouring, the current
				// value used for display conversion, and the working modes that select the unit
				// suffix.
				FieldValuePair fvp = pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name);


				// The raw float is read here so that the colour lookup below can use it.
				float fvpFloat = fvp.FloatVal;

				PropertyBag.PropertySpecDescriptor pds
					= new PropertyBag.PropertySpecDescriptor(
						new PropertySpec("vout", typeof(float)),
						pageBag,
						CltPmbusCommand.READ_VOUT.Name,
						"vout",
						null);

				// The converter is given only a property descriptor. The other context members
				// throw, as shown in TempTypeDescriptorContext below.
				TempTypeDescriptorContext dcProperties = new TempTypeDescriptorContext(pds);

                // Converts the reading to its UI form using the page's working modes, then formats
                // it with the shared VoutConverter.
                float engDisplayFloat = Convert.ToSingle(fvp.CurrentValue.ConvertToUIType(fvp.PmbusCommand, fvp.WorkingModes));
                // ConvertTo returns object, and the cast assumes the VoutConverter returns a
                // string for typeof(string).
                string strFloat = (string)_voutConvert.ConvertTo(dcProperties, null, engDisplayFloat, typeof(string));
				voltages[i] = strFloat;

			    // Example: in Linear5_11 mode with an empty VoutDisplayUnit, the suffix is " [V".
			    // In any other mode the unit string is appended directly, with no space added.
			    string unitPiece = string.Empty;
                if (fvp.WorkingModes.VoltageFormat == FieldValuePair.eVoutFormat.Linear5_11)
                {
                    string rawVoutDisplayUnit = string.IsNullOrEmpty(fvp.WorkingModes.VoutDisplayUnit) ? "V" : fvp.WorkingModes.VoutDisplayUnit;
                    unitPiece = " [" + rawVoutDisplayUnit;
                }
                else
                {
                    unitPiece = fvp.WorkingModes.VoutDisplayUnit;
                }

                voltages[i] += unitPiece;

                // Currently read but not used further in this loop.
                int voutExpVal = fvp.WorkingModes.VoutExponentValue;

				float poundsPerSquareInchFault = 0.0f;
				// These limits are read as raw FloatVal, the same form as fvpFloat, so the colour
				// map compares like with like.
				float voutUvFaultLimit = pageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name).FloatVal;

				float voutUvWarnLimit = pageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name).FloatVal;
				float voutCommand = pageBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
				float voutOvWarnLimit = pageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name).FloatVal;
				float voutOvFaultLimit = pageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name).FloatVal;

				// The order of these values is what GetColorGrad receives. The first slot always
				// holds 0, then come UV fault, UV warn, command, OV warn and OV fault.
				float[] val = new float[] {poundsPerSquareInchFault, 
											  voutUvFaultLimit, 
											  voutUvWarnLimit,
											  voutCommand,
											  voutOvWarnLimit,
											  voutOvFaultLimit};

				// The colour is taken from the raw READ_VOUT float, not from the converted display
				// value.
				colorGrad[i] = colorMap.GetColorGrad(fvpFloat, val);

				// This handles page level faults and warnings
				eChannelFaults pageLevelFaults = pageBag.AllPageLevelFaults;
				eChannelFaults pageLevelWarnings = pageBag.AllPageLevelWarnings;
				// Page faults are added in page order after the chip-level faults added above.
				faultList.AddPageFaultsAndWarnings(page, pageLevelFaults, pageLevelWarnings);

				// i is incremented only after every array slot for this page has been filled.
				i++;
			}

			// Because the control has controls for data from the pages and the chip,
			// the list repositories are brought here for usage
			PagePropertyBag chipLevelFvps = pageRegistry.GetChipBag(chip);
			float inputV = chipLevelFvps.GetFieldValue(CltPmbusCommand.READ_VIN.Command).FloatVal;
			// The input readings come from the chip bag, not a page bag, so they are read once
			// after the loop.
			float inputT = chipLevelFvps.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_GLOBAL.Name).FloatVal;

            // Current is passed as 0. lblVIinput has ShowI set to false.
            ChipDashboardPictureObderen2974.ViT vit = new ChipDashboardPictureObderen2974.ViT(inputV, 0, inputT);
			// Finally pass the collected values on to the display elements
			
			SetVoens(voens, names, voltages, colorGrad, vit);

			// Faults are pushed after the channel display, once the loop has added every page's
			// faults.
			SetFaults(faultList);

		}

		#region Component Designer generated code

		/// <summary>
		/// Swaps each element between its cached gradient fill and its solid fill. buildObjects
		/// must run first, or the static fills would still be null.
		/// </summary>
		private void updateGradients()
		{
			// buildObjects must run before the assignments below, because the first call is the
			// one that fills the static fields.
			this.buildObjects();
            // With gradients on, rectangle2 gets the cached PathGradientFill. With them off, it
            // gets a SolidFill of that gradient's StartColor.
            this.rectangle2.Fill = this._enableGradientDisplay
                ? rect2GradientFill
                : rect2SolidFill;
            this.rectangle1.Fill = this._enableGradientDisplay
                ? rect1GradientFill
                : rect1SolidFill;
            this.linear_logo1.LogoFill = this._enableGradientDisplay
                ? logoGradientFill
                : logoSolidFill;
		}
		/// <summary>
		/// Caches the designer-built fills in static fields once per process, so every instance
		/// shares the first instance's fills. The casts expect the designer's gradient types, and
		/// they run only while those fills are still in place, because _objectsBuilt stops any
		/// later call before the casts.
		/// </summary>
		private void buildObjects()
		{
			if (_objectsBuilt)
				return;

			{
			// This cast succeeds only if rectangle2 still holds the designer's pathGradientFill4.
			// Any other fill type throws InvalidCastException.
			PathGradientFill grad = (PathGradientFill)this.rectangle2.Fill;
			rect2GradientFill = grad;
			// The rectangles' solid fallback uses the gradient's StartColor, but the logo's uses
			// its EndColor.
			rect2SolidFill = new SolidFill(grad.StartColor);
			}
			{
			// From InitializeComponent, rectangle1 holds linearGradientFill1, so its solid
			// fallback is DarkGray, that fill's StartColor.
			LinearGradientFill grad = (LinearGradientFill) this.rectangle1.Fill;
			rect1GradientFill = grad;
			rect1SolidFill = new SolidFill(grad.StartColor);
			}
			{
			// The logo's LogoFill is pathGradientFill7, so its solid fallback is that fill's
			// EndColor, Color.FromArgb(68, 255, 255, 255).
			PathGradientFill grad = (PathGradientFill)this.linear_logo1.LogoFill;
			logoGradientFill = grad;
			logoSolidFill = new SolidFill(grad.EndColor);
			}
			// The flag is set only after all three casts succeed. If one throws, the next call
			// tries the whole caching again.
			_objectsBuilt = true;			

		}

        
		/// <summary>
		/// A click on rectangle1 is reported as selecting the whole chip.
		/// </summary>
		private void rectangle1_Click(object sender, InputEventArgs e)
		{
			// As with ChannelSelected, the event fires only when there are subscribers, and the
			// sender is this panel rather than rectangle1.
			if (ChipSelected != null)
				ChipSelected(this, new EventArgs());
        }
		#pragma warning disable 169

		private Prodige.Drawing.Rectangle rectangle1;
		private Voens voens1;
		private Polyline polyline1;
		private Polyline polyline2;
		private LEDAndLabel ledControl0;
		private LEDAndLabel ledControl1;
		private LEDAndLabel ledAlertB;
		private LEDAndLabel ledPowerGood;
		private LEDAndLabel ledFaultB01;
		private LEDAndLabel ledFaultB00;
		private LEDAndLabel ledFaultB11;
		private LEDAndLabel ledFaultB10;
		private Polyline polyline4;
		private Polyline polyline5;
		private Polyline polyline6;
		private Polyline polyline7;
		private Polyline polyline8;
		private PointText pointText1;
		private PointText pointText2;
		private PointText pointText3;
		private PointText pointText4;
		private PointText pointText5;
		private PointText pointText6;
		private PointText pointText7;
		private PointText pointText8;
		private PointText pointText9;
		private FaultSummaryIndicator faultSummaryIndicator1;
		private Prodige.Drawing.Rectangle rectangle2;
		private OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo linear_logo1;
		private ScaleOnHoverVI lblVIinput;
		private Polyline polyline3;
		private electricity_meter.Picture1 picture11;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
		{
			LinearGradientFill linearGradientFill1 = new LinearGradientFill();
			TextAppearance textAppearance1 = new TextAppearance();
			PathGradientFill pathGradientFill4 = new PathGradientFill((GradientType) (byte) 1);
			PathGradientFill pathGradientFill5 = new PathGradientFill((GradientType) (byte) 1);
			PathGradientFill pathGradientFill7 = new PathGradientFill((GradientType) (byte) 1);
			Stroke stroke1 = new Stroke(Color.FromArgb(116, 220, 220, 220));
			this.rectangle1 = new Prodige.Drawing.Rectangle();
			this.polyline1 = new Polyline();
			this.polyline2 = new Polyline();
			this.ledControl0 = new LEDAndLabel();
			this.ledControl1 = new LEDAndLabel();
			this.ledAlertB = new LEDAndLabel();
			this.ledPowerGood = new LEDAndLabel();
			this.ledFaultB01 = new LEDAndLabel();
			this.ledFaultB00 = new LEDAndLabel();
			this.ledFaultB11 = new LEDAndLabel();
			this.ledFaultB10 = new LEDAndLabel();
			this.polyline4 = new Polyline();
			this.polyline5 = new Polyline();
			this.polyline6 = new Polyline();
			this.polyline7 = new Polyline();
			this.polyline8 = new Polyline();
			this.pointText1 = new PointText();
			this.pointText2 = new PointText();
			this.pointText3 = new PointText();
			this.pointText4 = new PointText();
			this.pointText5 = new PointText();
			this.pointText6 = new PointText();
			this.pointText7 = new PointText();
			this.pointText8 = new PointText();
			this.pointText9 = new PointText();
			this.rectangle2 = new Prodige.Drawing.Rectangle();
			this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
			this.faultSummaryIndicator1 = new FaultSummaryIndicator();
			this.voens1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Voens();
			this.lblVIinput = new OBDEREN.PRINOMEX.UserInterface.Controls.ScaleOnHoverVI();
			this.polyline3 = new Polyline();
			this.picture11 = new OBDEREN.PRINOMEX.UserInterface.Controls.electricity_meter.Picture1();
			((System.ComponentModel.ISupportInitialize) (this.linear_logo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ledControl0)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ledControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ledAlertB)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ledPowerGood)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ledFaultB01)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ledFaultB00)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ledFaultB11)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.ledFaultB10)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.faultSummaryIndicator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.voens1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.lblVIinput)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.picture11)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
			// 
			// rectangle1
			// 
			linearGradientFill1.EndColor = Color.Gainsboro;
			linearGradientFill1.StartColor = Color.DarkGray;
			this.rectangle1.Fill = linearGradientFill1;
			this.rectangle1.Location = new Vector(107.9879F, 59.8614F);
			this.rectangle1.Size = new FSize(210.2984F, 201.1386F);
			this.rectangle1.Click += new InputEventHandler(this.rectangle1_Click);
			// 
			// polyline1
			// 
			this.polyline1.DrawAction = ShapeDrawAction.Edge;
			this.polyline1.Points.AddRange(new Vector[] {
															new Vector(99F, 220.7723F),
															new Vector(106.8065F, 220.7723F)});
			// 
			// polyline2
			// 
			this.polyline2.DrawAction = ShapeDrawAction.Edge;
			this.polyline2.Points.AddRange(new Vector[] {
															new Vector(99F, 242.0693F),
															new Vector(106.8065F, 242.0693F)});
			// 
			// polyline4
			// 
			this.polyline4.DrawAction = ShapeDrawAction.Edge;
			this.polyline4.Points.AddRange(new Vector[] {
															new Vector(110.8911F, 55.4307F),
															new Vector(142.8911F, 55.4307F)});
			this.polyline4.Rotation = 90F;
			this.polyline4.Scaling = new Scaling(0.2769184F, 1F);
			// 
			// polyline5
			// 
			this.polyline5.DrawAction = ShapeDrawAction.Edge;
			this.polyline5.Points.AddRange(new Vector[] {
															new Vector(138.0645F, 55.4307F),
															new Vector(170.0645F, 55.4307F)});
			this.polyline5.Rotation = 90F;
			this.polyline5.Scaling = new Scaling(0.2769185F, 1F);
			// 
			// polyline6
			// 
			this.polyline6.DrawAction = ShapeDrawAction.Edge;
			this.polyline6.Points.AddRange(new Vector[] {
															new Vector(158.1492F, 55.4307F),
															new Vector(190.1492F, 55.4307F)});
			this.polyline6.Rotation = 90F;
			this.polyline6.Scaling = new Scaling(0.2769184F, 1F);
			// 
			// polyline7
			// 
			this.polyline7.DrawAction = ShapeDrawAction.Edge;
			this.polyline7.Points.AddRange(new Vector[] {
															new Vector(178.2339F, 55.4307F),
															new Vector(210.2339F, 55.4307F)});
			this.polyline7.Rotation = 90F;
			this.polyline7.Scaling = new Scaling(0.2769184F, 1F);
			// 
			// polyline8
			// 
			this.polyline8.DrawAction = ShapeDrawAction.Edge;
			this.polyline8.Points.AddRange(new Vector[] {
															new Vector(199.5F, 55.4307F),
															new Vector(231.5F, 55.4307F)});
			this.polyline8.Rotation = 90F;
			this.polyline8.Scaling = new Scaling(0.2769184F, 1F);
			// 
			// pointText1
			// 
			this.pointText1.Location = new Vector(280F, 106.297F);
			this.pointText1.Text = "Control Pins";
			textAppearance1.FontStyle = FontStyle.Bold;
			this.pointText1.TextAppearance = textAppearance1;
			// 
			// pointText2
			// 
			this.pointText2.Location = new Vector(278F, 122F);
			this.pointText2.Scaling = new Scaling(0.6F, 0.6F);
			this.pointText2.Text = "CONTROL0";
			// 
			// pointText3
			// 
			this.pointText3.Location = new Vector(278F, 140F);
			this.pointText3.Scaling = new Scaling(0.6F, 0.6F);
			this.pointText3.Text = "CONTROL1";
			// 
			// pointText4
			// 
			this.pointText4.Location = new Vector(278F, 159F);
			this.pointText4.Scaling = new Scaling(0.6F, 0.6F);
			this.pointText4.Text = "ALERTB";
			// 
			// pointText5
			// 
			this.pointText5.Location = new Vector(278F, 177F);
			this.pointText5.Scaling = new Scaling(0.6F, 0.6F);
			this.pointText5.Text = "PWRGDB";
			// 
			// pointText6
			// 
			this.pointText6.Location = new Vector(278F, 196F);
			this.pointText6.Scaling = new Scaling(0.6F, 0.6F);
			this.pointText6.Text = "FAULTB00";
			// 
			// pointText7
			// 
			this.pointText7.Location = new Vector(278F, 214F);
			this.pointText7.Scaling = new Scaling(0.6F, 0.6F);
			this.pointText7.Text = "FAULTB01";
			// 
			// pointText8
			// 
			this.pointText8.Location = new Vector(278F, 233F);
			this.pointText8.Scaling = new Scaling(0.6F, 0.6F);
			this.pointText8.Text = "FAULTB10";
			// 
			// pointText9
			// 
			this.pointText9.Location = new Vector(278F, 251F);
			this.pointText9.Scaling = new Scaling(0.6F, 0.6F);
			this.pointText9.Text = "FAULTB11";
			// 
			// rectangle2
			// 
			this.rectangle2.CornerRadii = new Radii(10F);
			pathGradientFill4.BlendFocus = 0F;
			pathGradientFill4.BlendFocusScale = 1F;
			pathGradientFill4.EndColor = Color.FromArgb(139, 128, 0, 0);
			pathGradientFill4.EndOpacity = 0.5450981F;
			pathGradientFill4.FocusPoint = new Vector(0.100706F, 0.2929936F);
			pathGradientFill4.PathType = (PathType) (byte) 1;
			pathGradientFill4.StartColor = Color.FromArgb(249, 231, 207, 207);
			pathGradientFill4.StartOpacity = 0.9764706F;
			this.rectangle2.Fill = pathGradientFill4;
			this.rectangle2.Location = new Vector(3F, -5F);
			this.rectangle2.Size = new FSize(444F, 301F);
			// 
			// linear_logo1
			// 
			pathGradientFill5.EndColor = Color.White;
			pathGradientFill5.FocusPoint = new Vector(0.4153439F, 0.178344F);
			pathGradientFill5.PathType = (PathType) (byte) 1;
			pathGradientFill5.StartColor = Color.Black;
			this.linear_logo1.Fill = pathGradientFill5;
			this.linear_logo1.Location = new Vector(124.3903F, 123F);
			pathGradientFill7.EndColor = Color.FromArgb(68, 255, 255, 255);
			pathGradientFill7.EndOpacity = 0.2666667F;
			pathGradientFill7.FocusPoint = new Vector(0.4153439F, 0.178344F);
			pathGradientFill7.PathType = (PathType) (byte) 1;
			pathGradientFill7.StartColor = Color.FromArgb(68, 0, 0, 0);
			pathGradientFill7.StartOpacity = 0.2666667F;
			this.linear_logo1.LogoFill = pathGradientFill7;
			this.linear_logo1.Size = new FSize(177.4936F, 84F);
			stroke1.Width = 1F;
			this.linear_logo1.Stroke = stroke1;
			// 
			// ledControl0
			// 
			this.ledControl0.ActiveColor = Color.Lime;
			this.ledControl0.BackgroundRectColor = Color.Gray;
			this.ledControl0.ChangeBackgroundColors = false;
			this.ledControl0.ExpandWhenAround = false;
			this.ledControl0.IsLedActive = false;
			this.ledControl0.Label = "CONTROL0";
			this.ledControl0.Location = new Vector(107.9879F, 212.4901F);
			this.ledControl0.ShowLed = true;
			this.ledControl0.Size = new FSize(154.0121F, 16.12613F);
			this.ledControl0.UseBackgroundRect = false;
			// 
			// ledControl1
			// 
			this.ledControl1.ActiveColor = Color.Lime;
			this.ledControl1.BackgroundRectColor = Color.Gray;
			this.ledControl1.ChangeBackgroundColors = false;
			this.ledControl1.ExpandWhenAround = false;
			this.ledControl1.IsLedActive = false;
			this.ledControl1.Label = "CONTROL1";
			this.ledControl1.Location = new Vector(107.9879F, 233.7871F);
			this.ledControl1.ShowLed = true;
			this.ledControl1.Size = new FSize(154.0121F, 16.12613F);
			this.ledControl1.UseBackgroundRect = false;
			// 
			// ledAlertB
			// 
			this.ledAlertB.ActiveColor = Color.Red;
			this.ledAlertB.BackgroundRectColor = Color.Gray;
			this.ledAlertB.ChangeBackgroundColors = false;
			this.ledAlertB.ExpandWhenAround = false;
			this.ledAlertB.IsLedActive = true;
			this.ledAlertB.Label = "ALERTB";
			this.ledAlertB.Location = new Vector(119.6471F, 159.7201F);
			this.ledAlertB.Rotation = 90F;
			this.ledAlertB.Scaling = new Scaling(12.82215F, 1.944144F);
			this.ledAlertB.ShowLed = true;
			this.ledAlertB.Size = new FSize(16.12987F, 13.74026F);
			this.ledAlertB.UseBackgroundRect = false;
			// 
			// ledPowerGood
			// 
			this.ledPowerGood.ActiveColor = Color.Lime;
			this.ledPowerGood.BackgroundRectColor = Color.Gray;
			this.ledPowerGood.ChangeBackgroundColors = false;
			this.ledPowerGood.ExpandWhenAround = false;
			this.ledPowerGood.IsLedActive = false;
			this.ledPowerGood.Label = "PWRGDB";
			this.ledPowerGood.Location = new Vector(144.6924F, 164.1761F);
			this.ledPowerGood.Rotation = 90F;
			this.ledPowerGood.Scaling = new Scaling(1.182267F, 1.182268F);
			this.ledPowerGood.ShowLed = true;
			this.ledPowerGood.Size = new FSize(190.2013F, 20.77908F);
			this.ledPowerGood.UseBackgroundRect = false;
			// 
			// ledFaultB01
			// 
			this.ledFaultB01.ActiveColor = Color.Red;
			this.ledFaultB01.BackgroundRectColor = Color.Gray;
			this.ledFaultB01.ChangeBackgroundColors = false;
			this.ledFaultB01.ExpandWhenAround = false;
			this.ledFaultB01.IsLedActive = false;
			this.ledFaultB01.Label = "FAULTB01";
			this.ledFaultB01.Location = new Vector(166.8515F, 118.7201F);
			this.ledFaultB01.Rotation = 90F;
			this.ledFaultB01.Scaling = new Scaling(7.738417F, 1.181452F);
			this.ledFaultB01.ShowLed = true;
			this.ledFaultB01.Size = new FSize(16.12987F, 13.74026F);
			this.ledFaultB01.UseBackgroundRect = false;
			// 
			// ledFaultB00
			// 
			this.ledFaultB00.ActiveColor = Color.Red;
			this.ledFaultB00.BackgroundRectColor = Color.Gray;
			this.ledFaultB00.ChangeBackgroundColors = false;
			this.ledFaultB00.ExpandWhenAround = false;
			this.ledFaultB00.IsLedActive = false;
			this.ledFaultB00.Label = "FAULTB00";
			this.ledFaultB00.Location = new Vector(146.5366F, 118.7201F);
			this.ledFaultB00.Rotation = 90F;
			this.ledFaultB00.Scaling = new Scaling(7.738415F, 1.181452F);
			this.ledFaultB00.ShowLed = true;
			this.ledFaultB00.Size = new FSize(16.12987F, 13.74026F);
			this.ledFaultB00.UseBackgroundRect = false;
			// 
			// ledFaultB11
			// 
			this.ledFaultB11.ActiveColor = Color.Red;
			this.ledFaultB11.BackgroundRectColor = Color.Gray;
			this.ledFaultB11.ChangeBackgroundColors = false;
			this.ledFaultB11.ExpandWhenAround = false;
			this.ledFaultB11.IsLedActive = false;
			this.ledFaultB11.Label = "FAULTB11";
			this.ledFaultB11.Location = new Vector(207.481F, 118.7201F);
			this.ledFaultB11.Rotation = 90F;
			this.ledFaultB11.Scaling = new Scaling(7.738417F, 1.181451F);
			this.ledFaultB11.ShowLed = true;
			this.ledFaultB11.Size = new FSize(16.12987F, 13.74026F);
			this.ledFaultB11.UseBackgroundRect = false;
			// 
			// ledFaultB10
			// 
			this.ledFaultB10.ActiveColor = Color.Red;
			this.ledFaultB10.BackgroundRectColor = Color.Gray;
			this.ledFaultB10.ChangeBackgroundColors = false;
			this.ledFaultB10.ExpandWhenAround = false;
			this.ledFaultB10.IsLedActive = false;
			this.ledFaultB10.Label = "FAULTB10";
			this.ledFaultB10.Location = new Vector(187.1662F, 118.72F);
			this.ledFaultB10.Rotation = 90F;
			this.ledFaultB10.Scaling = new Scaling(7.738417F, 1.181452F);
			this.ledFaultB10.ShowLed = true;
			this.ledFaultB10.Size = new FSize(16.12987F, 13.74026F);
			this.ledFaultB10.UseBackgroundRect = false;
			// 
			// faultSummaryIndicator1
			// 
			this.faultSummaryIndicator1.Location = new Vector(119F, 233F);
			this.faultSummaryIndicator1.Visible = false;
			// 
			// voens1
			// 
			this.voens1.Location = new Vector(304.5645F, 115.3564F);
			this.voens1.Size = new FSize(127.4355F, 142.6436F);
			this.voens1.ChannelSelected += new System.EventHandler(this.voens1_ChannelSelected);
			// 
			// lblVIinput
			// 
			this.lblVIinput.ExpandWhenAround = true;
			this.lblVIinput.Label = "Input";
			this.lblVIinput.Location = new Vector(24F, 6.000015F);
			this.lblVIinput.ScalingFactor = 1.3F;
			this.lblVIinput.ShowI = false;
			this.lblVIinput.ShowT = true;
			this.lblVIinput.ShowV = true;
			this.lblVIinput.Size = new FSize(150F, 81.60619F);
			// 
			// polyline3
			// 
			this.polyline3.DrawAction = ShapeDrawAction.Edge;
			this.polyline3.Points.AddRange(new Vector[] {
															new Vector(110F, 93F),
															new Vector(62F, 93F),
															new Vector(62F, 37F)});
			// 
			// picture11
			// 
			this.picture11.Joules = 11032.263436490844;
			this.picture11.Location = new Vector(7.3965F, 100F);
			this.picture11.Size = new FSize(222.6035F, 197.1146F);
			this.picture11.Visible = false;
			// 
			// ChipDashboardPicture
			// 
			this.Elements.AddRange(new Element[] {
													 this.rectangle2,
													 this.rectangle1,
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
													 this.pointText1,
													 this.pointText2,
													 this.pointText3,
													 this.pointText4,
													 this.pointText5,
													 this.pointText6,
													 this.pointText7,
													 this.pointText8,
													 this.pointText9,
													 this.faultSummaryIndicator1,
													 this.voens1,
													 this.polyline3,
													 this.lblVIinput,
													 this.picture11});
			((System.ComponentModel.ISupportInitialize) (this.linear_logo1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ledControl0)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ledControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ledAlertB)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ledPowerGood)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ledFaultB01)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ledFaultB00)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ledFaultB11)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.ledFaultB10)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.faultSummaryIndicator1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.voens1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.lblVIinput)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.picture11)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this)).EndInit();

		}
		#pragma warning restore 169

		#endregion

		/// <summary>
		/// Minimal context that supplies only PropertyDescriptor to a TypeConverter. Container,
		/// Instance, GetService and the change notifications all throw NotSupportedException, so
		/// any converter given this context must not use them.
		/// </summary>
		class TempTypeDescriptorContext : ITypeDescriptorContext
		{
			/// <summary>
			/// The descriptor is stored at construction and returned by PropertyDescriptor, the
			/// only member that does not throw.
			/// </summary>
			private PropertyBag.PropertySpecDescriptor _pds;

			public TempTypeDescriptorContext(PropertyBag.PropertySpecDescriptor pds)
			{
				_pds = pds;
			}
			#region ITypeDescriptorContext Members

			public IContainer Container
			{
				get { throw new NotSupportedException(); }
			}

			public object Instance
			{
				get { throw new NotSupportedException(); }
			}

			public PropertyDescriptor PropertyDescriptor
			{
				get { return _pds; }
			}

			public object GetService(Type serviceType)
			{
				throw new NotSupportedException();
			}

			public bool OnComponentChanging()
			{
				throw new NotSupportedException();
			}

			public void OnComponentChanged()
			{
				throw new NotSupportedException();
			}

			#endregion
		}

	}
}
