/*
 * Draws a dashboard tile for one chip: a rounded panel with pad LEDs, four output-channel slots
 * with enable LEDs and voltage/current/temperature readouts, an input readout, and an energy meter
 * overlay. UpdateChipStatus is the entry point. It reads the chip's and each page's property bags
 * from the registry, decodes the pads word and collects faults, then calls SetPadsValues,
 * SetEnergy, SetVoens and SetFaults in that order. The constructor runs InitializeComponent, which
 * creates the controls that the setters, the slot arrays and BuildObjects use. The gradient fills
 * are static and shared by all instances, and clicking the tile shows or hides the energy meter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Linear.Common;
using OBDEREN.PRINOMEX.UserInterface.Controls.electricity_meter;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// ChipSelected is raised from rectangle1's click handler, with the tile as sender.
    /// </summary>
    public class ChipDashboardPictureObderen2975 : Picture, IChipDashboardPicture
    {
        /// <summary>
        /// These static fills are shared by every instance. BuildObjects sets them once, and
        /// updateGradients picks between each gradient and its flat counterpart.
        /// </summary>
        private static Fill rect2GradientFill;
        private static Fill rect2SolidFill;
        private static Fill rect1GradientFill;
        private static Fill rect1SolidFill;
        private static Fill logoGradientFill;
        private static Fill logoSolidFill;
        /// <summary>
        /// Once this is true, no later instance rebuilds the fills, so every tile ends up with the
        /// first instance's gradients.
        /// </summary>
        private static bool _objectsBuilt = false;

        /// <summary>
        /// Holds one voltage, current and temperature reading, used for the input side.
        /// </summary>
        public class ViT
        {
            /// <summary>
            /// The fields are private and have only getters, so a reading cannot change after it is
            /// constructed.
            /// </summary>
            private float _v;private float _i;private float _t;
            public ViT(float v,float i,float t)
            {
                _v = v;
                _i = i;
                _t = t;
            }

            public float V => _v;

            public float I => _i;

            public float T => _t;
        }

        private static VoutConverter _voutConvert = new VoutConverter();
        private bool _enableGradientDisplay;
        /// <summary>
        /// _voens and _viDisplays stay null until the first SetVoens call. After that, index i
        /// addresses channel i's LED and readout.
        /// </summary>
        private LEDAndLabel[] _voens;
        private ScaleOnHoverVI[] _viDisplays;
        /// <summary>
        /// Starts false. OnClick flips it and updateDisplay reads it.
        /// </summary>
        private bool _energyMeterMode;
        /// <summary>
        /// Holds the chip from the latest UpdateChipStatus call. Its DeviceType supplies the tile's
        /// type label.
        /// </summary>
        private IChip _chip;

        private Rectangle rectangle2;
        private Rectangle rectangle1;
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
        private Rectangle rectangle3;
        private PointText pointText11;
        private Linear_logo linear_logo2;
        private Group group3;
        private ScaleOnHoverVI scaleOnHoverVI1;
        private Polyline polyline3;
        private Polyline polyline7;
        private Polyline polyline8;
        private electricity_meter.Picture1 picture11;

        public ChipDashboardPictureObderen2975()
        {
            // Builds every child element. Nothing is polled until UpdateChipStatus is called.
            InitializeComponent();
        }

        /// <summary>
        /// Setting this also rebuilds and applies the fills, so it needs InitializeComponent to
        /// have run first.
        /// </summary>
        public bool EnableGradientDisplay
        {
            get { return _enableGradientDisplay; }
            set
            {
                // The field is stored before updateGradients runs because that method reads it to
                // choose each fill.
                _enableGradientDisplay = value;
                updateGradients();
            }
        }

        /// <summary>
        /// This tile has no per-channel selection, so it always reports channel 0.
        /// </summary>
        public int SelectedChannel => 0;
        /// <summary>
        /// Hands the list to the summary indicator, which the designer leaves hidden.
        /// </summary>
        public void SetFaults(ChipFaultList chipFaults)
        {
            faultSummaryIndicator1.SetFaults(chipFaults);
        }

        /// <summary>
        /// Sets both meter values together so joules and watts come from the same poll.
        /// </summary>
        public void SetEnergy(double energyMj,double powerWatts)
        {
            // The incoming value is divided by 1000 before being shown, so 6884568 becomes
            // 6884.568.
            picture11.Joules = energyMj / 1000.0;
            picture11.Watts = powerWatts;
        }

        /// <summary>
        /// Each array is indexed by channel, and voens.Length sets how many channels are written.
        /// There are only four LED and reading slots, so a fifth entry throws
        /// IndexOutOfRangeException. Fewer than four leaves the remaining slots with their previous
        /// values.
        /// </summary>
        public void SetVoens(
            bool[] voens, string[] names, float[] voltages, float[] currents, float[] temperatures,
            Voens.ColorGrad[] colors,ViT inputInfo)
        {
            // Slot arrays are built on first use, after InitializeComponent has created the
            // controls.
            if (_voens == null)
            {
                // The array order ties channel index to control. For example, index 2 writes
                // ledVoen2 and lblVI2.
                _voens = new[] {ledVoen0, ledVoen1, ledVoen2, ledVoen3};
                _viDisplays = new[] {lblVI0, lblVI1, lblVI2, lblVI3};
            }

            // The bound comes from voens alone, so voltages, currents and temperatures must each
            // be at least that long or indexing throws.
            for (int i = 0; i < voens.Length; i++)
            {
                _voens[i].IsLedActive = voens[i];
                _viDisplays[i].Voltage = voltages[i];
                _viDisplays[i].Current = currents[i];
                _viDisplays[i].Temp = temperatures[i];
            }

            // The input readout is written on every call, whatever the channel count. A null
            // inputInfo throws NullReferenceException here.
            scaleOnHoverVI1.Voltage = inputInfo.V;
            scaleOnHoverVI1.Current = inputInfo.I;
            scaleOnHoverVI1.Temp = inputInfo.T;
        }

        /// <summary>
        /// Each flag sets one LED's lit state directly; any inversion is done by the caller.
        /// </summary>
        public void SetPadsValues(bool alertBActive, bool powerGood, bool faultb00Active, bool faultb01Active,
            bool control0Active, bool control1Active, bool control2Active, bool control3Active)
        {
            // Each LED is set independently, so the order of these assignments has no effect.
            ledAlertB.IsLedActive = alertBActive;
            ledFaultB00.IsLedActive = faultb00Active;
            ledFaultB01.IsLedActive = faultb01Active;
            ledPowerGood.IsLedActive = powerGood;
            ledControl0.IsLedActive = control0Active;
            ledControl1.IsLedActive = control1Active;
            ledControl2.IsLedActive = control2Active;
            ledControl3.IsLedActive = control3Active;
        }

        public event EventHandler ChannelSelected;
        public event EventHandler ChipSelected;

        /// <summary>
        /// Each click flips the energy meter on or off. It starts hidden only once updateDisplay
        /// has run, because the designer leaves picture11 visible.
        /// </summary>
        public override void OnClick(InputEventArgs args)
        {
            base.OnClick(args);
            // The first click turns false into true and shows the meter. The second click hides it
            // again.
            _energyMeterMode = !_energyMeterMode;
            updateDisplay();
        }

        /// <summary>
        /// Reads the chip and its pages from the property registry and then pushes pads, energy,
        /// channel readings and faults to the tile. Channel and page-level faults are gathered into
        /// faultList while the pages are walked, and then set in one call at the end.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap colorMap, IChip chip)
        {
            _chip = chip;
            // The registry is resolved from ObjectFactory on every call rather than being cached
            // on the tile.
            var registry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            PagePropertyBag chipBag = registry.GetChipBag(chip);


            var padsFieldValue = chipBag.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN2974.Name);
            // The pads register is read as one whole word and decoded into separate flags on the
            // next step.
            var rawPadsValue = padsFieldValue.CurrentValue.WordValue.EntireWord;

            // Create splits the raw word into the named ALERT, PWRGD, FAULT and CONTROL flags used
            // below.
            Obderen2974MfrStatusPads pads = Obderen2974MfrStatusPads.Create(rawPadsValue);

            // ALERT and both FAULT bits are negated, so those LEDs light when the bit reads false.
            // PWRGD and CONTROL bits are shown as read.
            SetPadsValues(!pads.ALERT_DG,pads.PWRGDB_DG,!pads.FAULTB0_PR,!pads.FAULTB1_PR,
                pads.CONTROL0_PR,pads.CONTROL1_PR,pads.CONTROL2_PR,pads.CONTROL3_PR);

            // Chip-level faults and warnings go in first, and the page-level entries are appended
            // inside the loop.
            ChipFaultList faultList = new ChipFaultList(chip);
            faultList.AddChipLevelFaultsBitArray(chipBag.AllChipLevelFaults);
            faultList.AddChipLevelWarnings(chipBag.AllChipLevelWarnings);

            // All per-channel arrays are sized by the page count, and voenNo walks the pages in
            // the same order to fill them.
            bool[] enables = new bool[chip.DevicePages.Length];
            string[] names = new string[chip.DevicePages.Length];
            float[] voltages = new float[chip.DevicePages.Length];
            float[] currents = new float[chip.DevicePages.Length];
            float[] temperatures = new float[chip.DevicePages.Length];

            // Underscores become spaces after upper-casing, so a type written as ab_cd shows as
            // "AB CD".
            var typeStr = _chip.DeviceType.ToString().ToUpper();
            typeStr = typeStr.Replace("_", " ");
            pointText11.Text = typeStr;

            Voens.ColorGrad[] grads = new Voens.ColorGrad[chip.DevicePages.Length];

            // update from pages.
            int voenNo = 0;
            // The order of DevicePages fixes which slot each page fills. The first page becomes
            // channel 0 and drives ledVoen0 and lblVI0.
            foreach (var page in chip.DevicePages)
            {
                var pageBag = registry.GetPageBag(page.PageRef);
                enables[voenNo] = pageBag.IsOutputEnabled();
                names[voenNo] = page.Name;

                // This field value is kept in a variable because its WorkingModes are read again
                // further down.
                var voutFieldValue = pageBag.GetFieldValue(CltPmbusCommand.READ_VOUT.Name);
                voltages[voenNo] = voutFieldValue.FloatVal;
                currents[voenNo] = pageBag.GetFieldValue(CltPmbusCommand.READ_IOUT.Name).FloatVal;

                temperatures[voenNo] = 
                    pageBag.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_PAGED.Name).FloatVal;

                // get channel limits
                int voutExpon = voutFieldValue.WorkingModes.VoutExponentValue;
                // voltage limits.
                var uvf = 0f;
                var uvw = pageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name).FloatVal;
                var uvl = pageBag.GetFieldValue(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name).FloatVal;
                var voc = pageBag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal;
                var ovw = pageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name).FloatVal;
                var ovf = pageBag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name).FloatVal;

                // The limits go in the order fault-low, warn-low, uvl, commanded, warn-high,
                // fault-high. The lower fault bound is always 0 here, not read from the chip.
                float[] voltageConfigs = {uvf, uvw, uvl, voc, ovw, ovf};

                // Each channel's colour gradient comes from its reading compared against the six
                // limits, and it is stored at that channel's index.
                grads[voenNo] = colorMap.GetColorGrad(voltages[voenNo], voltageConfigs);

                var pageFaults = pageBag.AllPageLevelFaults;
                var pageWarnings = pageBag.AllPageLevelWarnings;
                // Each page's faults and warnings are attached to that page inside the one shared
                // list.
                faultList.AddPageFaultsAndWarnings(page, pageFaults, pageWarnings);
                // Incrementing at the end of the body keeps voenNo equal to the position of the
                // current page.
                voenNo++;
            }

            // The chip bag is fetched from the registry again for the input-side readings.
            var chipBag2 = registry.GetChipBag(chip);
            var vin = chipBag2.GetFieldValue(CltPmbusCommand.READ_VIN.Command).FloatVal;
            // Input temperature uses READ_TEMPERATURE_2 from the chip bag, while the channel
            // temperatures come from the paged READ_TEMPERATURE_1.
            var tempC2 = chipBag2.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_2.Name).FloatVal;
            var iin = chipBag2.GetFieldValue(CltPmbusCommand.READ_IIN.Name).FloatVal;

            var fieldVal = chipBag2.GetFieldValue(CltPmbusCommand.MFR_EIN.Name);

            // CltMfrEinConverter turns the MFR_EIN field into a single energy figure, which
            // SetEnergy then divides by 1000 for display.
            var mj = CltMfrEinConverter.GetEnergyMJ(fieldVal);

            // Watts come from CurrentValue.EinWattsValue rather than FloatVal, unlike the other
            // readings.
            var watts = chipBag2.GetFieldValue(CltPmbusCommand.MFR_EIN_WATTS.Name).CurrentValue.EinWattsValue;

            SetEnergy(mj,watts);

            // The ViT argument order is voltage, current, temperature, so iin goes second and
            // tempC2 third.
            ViT viT = new ViT(vin,iin,tempC2);

            // Called only after the loop has filled every array, so each slot gets this poll's
            // values.
            SetVoens(enables,names,voltages,currents,temperatures,grads,viT);

            // Faults are set last so the list already holds the chip-level entries plus those of
            // every page walked above.
            SetFaults(faultList);
        }

        /// <summary>
        /// Builds the shared fills if needed, then swaps each surface between its gradient and a
        /// flat fill. It runs on every set, so toggling takes effect at once.
        /// </summary>
        private void updateGradients()
        {
            // BuildObjects must run before the assignments below, or the static fills would still
            // be null. On its first run it captures the designer's gradients before anything
            // replaces them.
            BuildObjects();
            // When the flag is true, rectangle2 gets the shared PathGradientFill. When it is
            // false, rectangle2 gets a SolidFill made from that gradient's StartColor.
            rectangle2.Fill = _enableGradientDisplay ? rect2GradientFill : rect2SolidFill;
            rectangle1.Fill = _enableGradientDisplay ? rect1GradientFill : rect1SolidFill;
            linear_logo1.LogoFill = _enableGradientDisplay ? logoGradientFill : logoSolidFill;
        }

        /// <summary>
        /// The fills are static and are filled only once, by the first instance that calls this.
        /// That instance's designer fills become the shared gradients, and every later tile reuses
        /// them. rectangle2 and linear_logo1 must hold a PathGradientFill, and rectangle1 a
        /// LinearGradientFill. Otherwise the "as" cast yields null and reading its colour throws.
        /// </summary>
        private void BuildObjects()
        {
            // After the first successful build, every later call returns here without touching the
            // fills.
            if(_objectsBuilt)return;
            var pgf1 = rectangle2.Fill as PathGradientFill;
            rect2GradientFill = pgf1;
            // The flat fill reuses the gradient's StartColor, so switching gradients off keeps the
            // panel's main tint.
            rect2SolidFill = new SolidFill(pgf1.StartColor);

            var lgf1 = rectangle1.Fill as LinearGradientFill;
            rect1GradientFill = lgf1;
            rect1SolidFill = new SolidFill(lgf1.StartColor);

            pgf1 = linear_logo1.LogoFill as PathGradientFill;
            logoGradientFill = pgf1;
            // The logo's flat fill uses EndColor, not StartColor as the rectangles do.
            logoSolidFill = new SolidFill(pgf1.EndColor);
            // The flag is set only after all six fills are assigned. If a cast yields null, the
            // exception is thrown before this line, so the next call tries the build again.
            _objectsBuilt = true;
        }

        /// <summary>
        /// Raised with this tile as sender, so handlers see the tile rather than the inner control.
        /// </summary>
        private void voens1_ChannelSelected(object sender, EventArgs e)
        {
            // A fresh EventArgs is sent and the incoming e is not forwarded.
            ChannelSelected?.Invoke(this,new EventArgs());
        }

        /// <summary>
        /// This handler is attached to rectangle1.Click in InitializeComponent, so only clicks on
        /// that inner rectangle raise ChipSelected.
        /// </summary>
        private void rectangle1_Click(object sender, InputEventArgs e)
        {
            ChipSelected?.Invoke(this,new EventArgs());
        }

        /// <summary>
        /// The energy meter's visibility follows the click toggle only.
        /// </summary>
        private void updateDisplay()
        {
            // Only the energy meter changes here. Every other element keeps its own visibility.
            picture11.Visible = _energyMeterMode;
        }


        /// <summary>
        /// Creates every element, sets its layout, and adds it to Elements in the listed order
        /// inside a BeginInit/EndInit bracket. linear_logo1 is hidden, yet BuildObjects still reads
        /// its LogoFill, and rectangle3 and faultSummaryIndicator1 are hidden as well. pointText11
        /// starts with a fixed text that UpdateChipStatus replaces with the device type. picture11
        /// is added last and starts visible, with placeholder Joules and Watts values until
        /// SetEnergy runs.
        /// </summary>
        private void InitializeComponent()
        {
            var pathGradientFill1 = new PathGradientFill(GradientType.Path);
            polyline4 = new Polyline();
            polyline5 = new Polyline();
            polyline6 = new Polyline();
            pointText1 = new PointText();
            var linearGradientFill1 = new LinearGradientFill();
            var linearGradientFill2 = new LinearGradientFill();
            rectangle3 = new Rectangle();
            pointText11 = new PointText();
            var textAppearance3 = new TextAppearance(Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
            group3 = new Group();
            linear_logo2 = new Linear_logo();
            var pathGradientFill5 = new PathGradientFill(GradientType.Path);
            var pathGradientFill6 = new PathGradientFill(GradientType.Path);
            var stroke3 = new Stroke(Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220))))));
            polyline3 = new Polyline();
            polyline7 = new Polyline();
            polyline8 = new Polyline();
            var pathGradientFill7 = new PathGradientFill(GradientType.Path);
            var pathGradientFill8 = new PathGradientFill(GradientType.Path);
            var stroke4 = new Stroke(Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220))))));
            linear_logo1 = new Linear_logo();
            ledControl0 = new LEDAndLabel();
            ledControl1 = new LEDAndLabel();
            ledAlertB = new LEDAndLabel();
            ledPowerGood = new LEDAndLabel();
            ledFaultB01 = new LEDAndLabel();
            ledFaultB00 = new LEDAndLabel();
            faultSummaryIndicator1 = new FaultSummaryIndicator();
            ledControl2 = new LEDAndLabel();
            ledControl3 = new LEDAndLabel();
            lblVI1 = new ScaleOnHoverVI();
            lblVI2 = new ScaleOnHoverVI();
            lblVI3 = new ScaleOnHoverVI();
            ledVoen0 = new LEDAndLabel();
            ledVoen1 = new LEDAndLabel();
            ledVoen2 = new LEDAndLabel();
            ledVoen3 = new LEDAndLabel();
            lblVI0 = new ScaleOnHoverVI();
            scaleOnHoverVI1 = new ScaleOnHoverVI();
            rectangle2 = new Rectangle();
            rectangle1 = new Rectangle();
            polyline1 = new Polyline();
            polyline2 = new Polyline();
            picture11 = new electricity_meter.Picture1();
            ((System.ComponentModel.ISupportInitialize)(linear_logo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(linear_logo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledControl0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledAlertB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledPowerGood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledFaultB01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledFaultB00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(faultSummaryIndicator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblVI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblVI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblVI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledVoen0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledVoen1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledVoen2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ledVoen3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lblVI0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(scaleOnHoverVI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(picture11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // polyline4
            // 
            polyline4.DrawAction = ShapeDrawAction.Edge;
            polyline4.Points.AddRange(new[] { new Vector(90.89113f, 52.43069f), new Vector(122.8911f, 52.43069f) });
            polyline4.Rotation = 90F;
            polyline4.Scaling = new Scaling(0.2769184F, 1F);
            // 
            // polyline5
            // 
            polyline5.DrawAction = ShapeDrawAction.Edge;
            polyline5.Points.AddRange(new[] { new Vector(118.0645f, 52.43069f), new Vector(150.0645f, 52.43069f) });
            polyline5.Rotation = 90F;
            polyline5.Scaling = new Scaling(0.2769185F, 1F);
            // 
            // polyline6
            // 
            polyline6.DrawAction = ShapeDrawAction.Edge;
            polyline6.Points.AddRange(new[] { new Vector(138.1492f, 52.43069f), new Vector(170.1492f, 52.43069f) });
            polyline6.Rotation = 90F;
            polyline6.Scaling = new Scaling(0.2769184F, 1F);
            // 
            // pointText1
            // 
            pointText1.Location = new Vector(252F, 72.297F);
            pointText1.Text = "VOUT";
            var textAppearance1 = new TextAppearance();
            textAppearance1.FontStyle = System.Drawing.FontStyle.Bold;
            pointText1.TextAppearance = textAppearance1;
            // 
            // linearGradientFill1
            // 
            linearGradientFill1.Angle = 0F;
            linearGradientFill1.BlendFactors.AddRange(new[] {
            new BlendFactor(0F, 0F),
            new BlendFactor(0.687F, 0.924F),
            new BlendFactor(0.786F, 1F),
            new BlendFactor(1F, 1F)});
            linearGradientFill1.EndColor = Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            linearGradientFill1.EndOpacity = 0F;
            linearGradientFill1.StartColor = Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            linearGradientFill1.StartOpacity = 0.8117647F;
            rectangle3.Fill = linearGradientFill1;
            rectangle3.Location = new Vector(89F, 214F);
            rectangle3.Size = new FSize(208F, 45.875F);
            rectangle3.Stroke = new Stroke(new SolidFill(0F));
            rectangle3.Visible = false;
            // 
            // pointText11
            // 
            pointText11.Location = new Vector(255.2039F, 235.5F);
            pointText11.Scaling = new Scaling(0.9285715F, 0.9285715F);
            pointText11.Text = "2977";
            textAppearance3.FillVisible = true;
            textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance3.Stroke = new Stroke(new SolidFill(0.2431373F));
            textAppearance3.StrokeVisible = true;
            pointText11.TextAppearance = textAppearance3;
            // 
            // group3
            // 
            group3.Elements.AddRange(new Element[] {
            pointText11,
            linear_logo2});
            // 
            // linear_logo2
            // 
            pathGradientFill5.EndColor = Color.White;
            pathGradientFill5.FocusPoint = new Vector(0.4153439F, 0.178344F);
            pathGradientFill5.PathType = PathType.Ellipse;
            pathGradientFill5.StartColor = Color.Black;
            linear_logo2.Fill = pathGradientFill5;
            linear_logo2.Location = new Vector(214F, 216F);
            pathGradientFill6.EndColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill6.EndOpacity = 0.2666667F;
            pathGradientFill6.FocusPoint = new Vector(0.4153439F, 0.178344F);
            pathGradientFill6.PathType = PathType.Ellipse;
            pathGradientFill6.StartColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill6.StartOpacity = 0.2666667F;
            linear_logo2.LogoFill = pathGradientFill6;
            linear_logo2.Size = new FSize(82.40776F, 39F);
            stroke3.Width = 1F;
            linear_logo2.Stroke = stroke3;
            // 
            // polyline3
            // 
            polyline3.DrawAction = ShapeDrawAction.Edge;
            polyline3.Points.AddRange(new[] { new Vector(89F, 81F), new Vector(48F, 81F), new Vector(45F, 81F), new Vector(45F, 41F) });
            // 
            // polyline7
            // 
            polyline7.DrawAction = ShapeDrawAction.Edge;
            polyline7.Points.AddRange(new[] { new Vector(79F, 167.7723F), new Vector(86.80646F, 167.7723F) });
            // 
            // polyline8
            // 
            polyline8.DrawAction = ShapeDrawAction.Edge;
            polyline8.Points.AddRange(new[] { new Vector(79F, 189.0693F), new Vector(86.80646F, 189.0693F) });
            // 
            // linear_logo1
            // 
            pathGradientFill7.EndColor = Color.White;
            pathGradientFill7.FocusPoint = new Vector(0.4153439F, 0.178344F);
            pathGradientFill7.PathType = PathType.Ellipse;
            pathGradientFill7.StartColor = Color.Black;
            linear_logo1.Fill = pathGradientFill7;
            linear_logo1.Location = new Vector(104.3903F, 120F);
            pathGradientFill8.EndColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            pathGradientFill8.EndOpacity = 0.2666667F;
            pathGradientFill8.FocusPoint = new Vector(0.4153439F, 0.178344F);
            pathGradientFill8.PathType = PathType.Ellipse;
            pathGradientFill8.StartColor = Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill8.StartOpacity = 0.2666667F;
            linear_logo1.LogoFill = pathGradientFill8;
            linear_logo1.Size = new FSize(177.4936F, 84F);
            stroke4.Width = 1F;
            linear_logo1.Stroke = stroke4;
            linear_logo1.Visible = false;
            // 
            // ledControl0
            // 
            ledControl0.ActiveColor = Color.Lime;
            ledControl0.ActiveText = null;
            ledControl0.BackgroundRectColor = Color.Gray;
            ledControl0.ChangeBackgroundColors = false;
            ledControl0.ExpandWhenAround = false;
            ledControl0.InactiveText = null;
            ledControl0.IsLedActive = false;
            ledControl0.Label = "CONTROL0";
            ledControl0.Location = new Vector(87.9879F, 159.4901F);
            ledControl0.ShowLed = true;
            ledControl0.Size = new FSize(154.0121F, 16.12613F);
            ledControl0.UseBackgroundRect = false;
            // 
            // ledControl1
            // 
            ledControl1.ActiveColor = Color.Lime;
            ledControl1.ActiveText = null;
            ledControl1.BackgroundRectColor = Color.Gray;
            ledControl1.ChangeBackgroundColors = false;
            ledControl1.ExpandWhenAround = false;
            ledControl1.InactiveText = null;
            ledControl1.IsLedActive = false;
            ledControl1.Label = "CONTROL1";
            ledControl1.Location = new Vector(87.9879F, 180.7871F);
            ledControl1.ShowLed = true;
            ledControl1.Size = new FSize(154.0121F, 16.12613F);
            ledControl1.UseBackgroundRect = false;
            // 
            // ledAlertB
            // 
            ledAlertB.ActiveColor = Color.Red;
            ledAlertB.ActiveText = null;
            ledAlertB.BackgroundRectColor = Color.Gray;
            ledAlertB.ChangeBackgroundColors = false;
            ledAlertB.ExpandWhenAround = false;
            ledAlertB.InactiveText = null;
            ledAlertB.IsLedActive = true;
            ledAlertB.Label = "ALERTb";
            ledAlertB.Location = new Vector(99.64708F, 156.7201F);
            ledAlertB.Rotation = 90F;
            ledAlertB.Scaling = new Scaling(12.82215F, 1.944144F);
            ledAlertB.ShowLed = true;
            ledAlertB.Size = new FSize(16.12987F, 13.74026F);
            ledAlertB.UseBackgroundRect = false;
            // 
            // ledPowerGood
            // 
            ledPowerGood.ActiveColor = Color.Lime;
            ledPowerGood.ActiveText = null;
            ledPowerGood.BackgroundRectColor = Color.Gray;
            ledPowerGood.ChangeBackgroundColors = false;
            ledPowerGood.ExpandWhenAround = false;
            ledPowerGood.InactiveText = null;
            ledPowerGood.IsLedActive = false;
            ledPowerGood.Label = "PWRGDb";
            ledPowerGood.Location = new Vector(96.39936F, 154.007F);
            ledPowerGood.Rotation = 90F;
            ledPowerGood.Scaling = new Scaling(1.106883F, 1.106884F);
            ledPowerGood.ShowLed = true;
            ledPowerGood.Size = new FSize(190.2013F, 20.77908F);
            ledPowerGood.UseBackgroundRect = false;
            // 
            // ledFaultB01
            // 
            ledFaultB01.ActiveColor = Color.Red;
            ledFaultB01.ActiveText = null;
            ledFaultB01.BackgroundRectColor = Color.Gray;
            ledFaultB01.ChangeBackgroundColors = false;
            ledFaultB01.ExpandWhenAround = false;
            ledFaultB01.InactiveText = null;
            ledFaultB01.IsLedActive = false;
            ledFaultB01.Label = "FAULTb1";
            ledFaultB01.Location = new Vector(146.8515F, 115.7201F);
            ledFaultB01.Rotation = 90F;
            ledFaultB01.Scaling = new Scaling(7.738417F, 1.181452F);
            ledFaultB01.ShowLed = true;
            ledFaultB01.Size = new FSize(16.12987F, 13.74026F);
            ledFaultB01.UseBackgroundRect = false;
            // 
            // ledFaultB00
            // 
            ledFaultB00.ActiveColor = Color.Red;
            ledFaultB00.ActiveText = null;
            ledFaultB00.BackgroundRectColor = Color.Gray;
            ledFaultB00.ChangeBackgroundColors = false;
            ledFaultB00.ExpandWhenAround = false;
            ledFaultB00.InactiveText = null;
            ledFaultB00.IsLedActive = false;
            ledFaultB00.Label = "FAULTb0";
            ledFaultB00.Location = new Vector(126.5366F, 115.7201F);
            ledFaultB00.Rotation = 90F;
            ledFaultB00.Scaling = new Scaling(7.738415F, 1.181452F);
            ledFaultB00.ShowLed = true;
            ledFaultB00.Size = new FSize(16.12987F, 13.74026F);
            ledFaultB00.UseBackgroundRect = false;
            // 
            // faultSummaryIndicator1
            // 
            faultSummaryIndicator1.Location = new Vector(24F, 220F);
            faultSummaryIndicator1.Visible = false;
            // 
            // ledControl2
            // 
            ledControl2.ActiveColor = Color.Lime;
            ledControl2.ActiveText = null;
            ledControl2.BackgroundRectColor = Color.Gray;
            ledControl2.ChangeBackgroundColors = false;
            ledControl2.ExpandWhenAround = false;
            ledControl2.InactiveText = null;
            ledControl2.IsLedActive = false;
            ledControl2.Label = "CONTROL2";
            ledControl2.Location = new Vector(87.9879F, 199.4901F);
            ledControl2.ShowLed = true;
            ledControl2.Size = new FSize(154.0121F, 16.12613F);
            ledControl2.UseBackgroundRect = false;
            // 
            // ledControl3
            // 
            ledControl3.ActiveColor = Color.Lime;
            ledControl3.ActiveText = null;
            ledControl3.BackgroundRectColor = Color.Gray;
            ledControl3.ChangeBackgroundColors = false;
            ledControl3.ExpandWhenAround = false;
            ledControl3.InactiveText = null;
            ledControl3.IsLedActive = false;
            ledControl3.Label = "CONTROL3";
            ledControl3.Location = new Vector(87.9879F, 220.7871F);
            ledControl3.ShowLed = true;
            ledControl3.Size = new FSize(154.0121F, 16.12613F);
            ledControl3.UseBackgroundRect = false;
            // 
            // lblVI1
            // 
            lblVI1.ExpandWhenAround = true;
            lblVI1.Label = "numericLabel";
            lblVI1.Location = new Vector(284F, 96F);
            lblVI1.ScalingFactor = 1.4F;
            lblVI1.ShowI = true;
            lblVI1.ShowT = true;
            lblVI1.ShowV = true;
            lblVI1.Size = new FSize(159.9143F, 87F);
            // 
            // lblVI2
            // 
            lblVI2.ExpandWhenAround = true;
            lblVI2.Label = "numericLabel";
            lblVI2.Location = new Vector(285F, 134F);
            lblVI2.ScalingFactor = 1.4F;
            lblVI2.ShowI = true;
            lblVI2.ShowT = true;
            lblVI2.ShowV = true;
            lblVI2.Size = new FSize(159.9143F, 87F);
            // 
            // lblVI3
            // 
            lblVI3.ExpandWhenAround = true;
            lblVI3.Label = "numericLabel";
            lblVI3.Location = new Vector(285F, 172F);
            lblVI3.ScalingFactor = 1.4F;
            lblVI3.ShowI = true;
            lblVI3.ShowT = true;
            lblVI3.ShowV = true;
            lblVI3.Size = new FSize(159.9143F, 87F);
            // 
            // ledVoen0
            // 
            ledVoen0.ActiveColor = Color.Lime;
            ledVoen0.ActiveText = null;
            ledVoen0.BackgroundRectColor = Color.Gray;
            ledVoen0.ChangeBackgroundColors = false;
            ledVoen0.ExpandWhenAround = false;
            ledVoen0.InactiveText = null;
            ledVoen0.IsLedActive = false;
            ledVoen0.Label = "VOUT0";
            ledVoen0.Location = new Vector(228F, 84.99998F);
            ledVoen0.ShowLed = true;
            ledVoen0.Size = new FSize(154.0121F, 16.12613F);
            ledVoen0.UseBackgroundRect = false;
            // 
            // ledVoen1
            // 
            ledVoen1.ActiveColor = Color.Lime;
            ledVoen1.ActiveText = null;
            ledVoen1.BackgroundRectColor = Color.Gray;
            ledVoen1.ChangeBackgroundColors = false;
            ledVoen1.ExpandWhenAround = false;
            ledVoen1.InactiveText = null;
            ledVoen1.IsLedActive = false;
            ledVoen1.Label = "VOUT1";
            ledVoen1.Location = new Vector(228F, 122F);
            ledVoen1.ShowLed = true;
            ledVoen1.Size = new FSize(154.0121F, 16.12613F);
            ledVoen1.UseBackgroundRect = false;
            // 
            // ledVoen2
            // 
            ledVoen2.ActiveColor = Color.Lime;
            ledVoen2.ActiveText = null;
            ledVoen2.BackgroundRectColor = Color.Gray;
            ledVoen2.ChangeBackgroundColors = false;
            ledVoen2.ExpandWhenAround = false;
            ledVoen2.InactiveText = null;
            ledVoen2.IsLedActive = false;
            ledVoen2.Label = "VOUT2";
            ledVoen2.Location = new Vector(228F, 159F);
            ledVoen2.ShowLed = true;
            ledVoen2.Size = new FSize(154.0121F, 16.12613F);
            ledVoen2.UseBackgroundRect = false;
            // 
            // ledVoen3
            // 
            ledVoen3.ActiveColor = Color.Lime;
            ledVoen3.ActiveText = null;
            ledVoen3.BackgroundRectColor = Color.Gray;
            ledVoen3.ChangeBackgroundColors = false;
            ledVoen3.ExpandWhenAround = false;
            ledVoen3.InactiveText = null;
            ledVoen3.IsLedActive = false;
            ledVoen3.Label = "VOUT3";
            ledVoen3.Location = new Vector(228F, 196F);
            ledVoen3.ShowLed = true;
            ledVoen3.Size = new FSize(154.0121F, 16.12613F);
            ledVoen3.UseBackgroundRect = false;
            // 
            // lblVI0
            // 
            lblVI0.ExpandWhenAround = true;
            lblVI0.Label = "numericLabel";
            lblVI0.Location = new Vector(285F, 59F);
            lblVI0.ScalingFactor = 1.4F;
            lblVI0.ShowI = true;
            lblVI0.ShowT = true;
            lblVI0.ShowV = true;
            lblVI0.Size = new FSize(159.9143F, 87F);
            // 
            // scaleOnHoverVI1
            // 
            scaleOnHoverVI1.ExpandWhenAround = true;
            scaleOnHoverVI1.Label = "numericLabel";
            scaleOnHoverVI1.Location = new Vector(16F, -1F);
            scaleOnHoverVI1.ScalingFactor = 1.3F;
            scaleOnHoverVI1.ShowI = true;
            scaleOnHoverVI1.ShowT = true;
            scaleOnHoverVI1.ShowV = true;
            scaleOnHoverVI1.Size = new FSize(152.5619F, 83F);
            // 
            // rectangle2
            // 
            pathGradientFill1.BlendFocus = 0F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.EndOpacity = 0.5450981F;
            pathGradientFill1.FocusPoint = new Vector(0.100706F, 0.2929936F);
            pathGradientFill1.PathType = PathType.Ellipse;
            pathGradientFill1.StartColor = Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill1.StartOpacity = 0.9764706F;
            rectangle2.Fill = pathGradientFill1;
            rectangle2.Location = new Vector(3F, -17F);
            rectangle2.CornerRadii =new Radii(10f);
            rectangle2.Size = new FSize(446F, 284F);
            // 
            // rectangle1
            // 
            linearGradientFill2.EndColor = Color.Gainsboro;
            linearGradientFill2.StartColor = Color.DarkGray;
            rectangle1.Fill = linearGradientFill2;
            rectangle1.Location = new Vector(87.9879F, 56.86139F);
            rectangle1.Size = new FSize(210.2984F, 201.1386F);
            rectangle1.Click += rectangle1_Click;
            // 
            // polyline1
            // 
            polyline1.DrawAction = ShapeDrawAction.Edge;
            polyline1.Points.AddRange(new[] { new Vector(79F, 207.7723F), new Vector(86.80646F, 207.7723F) });
            // 
            // polyline2
            // 
            polyline2.DrawAction = ShapeDrawAction.Edge;
            polyline2.Points.AddRange(new[] { new Vector(79F, 229.0693F), new Vector(86.80646F, 229.0693F) });
            // 
            // picture11
            // 
            picture11.Joules = 6884.568123362556;
            picture11.Location = new Vector(35.79309F, -16F);
            picture11.Size = new FSize(316.2069F, 280F);
            picture11.Watts = 0D;
            // 
            // ChipDashboardPictureObderen2975
            // 
            Elements.AddRange(new Element[] {
            rectangle2,
            rectangle1,
            rectangle3,
            linear_logo1,
            polyline1,
            polyline2,
            ledControl0,
            ledControl1,
            ledAlertB,
            ledPowerGood,
            ledFaultB01,
            ledFaultB00,
            polyline4,
            polyline5,
            polyline6,
            pointText1,
            faultSummaryIndicator1,
            ledControl2,
            ledControl3,
            lblVI1,
            lblVI2,
            lblVI3,
            ledVoen0,
            ledVoen1,
            ledVoen2,
            ledVoen3,
            group3,
            lblVI0,
            polyline3,
            scaleOnHoverVI1,
            polyline7,
            polyline8,
            picture11});
            ((System.ComponentModel.ISupportInitialize)(linear_logo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(linear_logo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledControl0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledAlertB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledPowerGood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledFaultB01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledFaultB00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(faultSummaryIndicator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblVI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblVI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblVI3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledVoen0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledVoen1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledVoen2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ledVoen3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lblVI0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(scaleOnHoverVI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(picture11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
