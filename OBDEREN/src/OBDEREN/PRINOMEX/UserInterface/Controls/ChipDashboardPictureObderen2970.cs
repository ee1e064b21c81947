/*
 * Draws a dashboard for one chip and refreshes it from the chip's property bag.
 * InitializeComponent builds the element tree: background rectangles, per-rail panels with
 * over-voltage and under-voltage LEDs, value readouts, a temperature bulb, GPIO LEDs and a hidden
 * "ADC monitor disabled" overlay. UpdateChipStatus fetches the bag through the page property
 * registry and pushes telemetry, decoded FAULT flags and IO_READ bits into those widgets.
 * EnableGradientDisplay switches three background fills between gradient and solid versions, taken
 * from static fields that the first instance fills once. Clicking rectangle1 raises ChipSelected,
 * and clicking the picture toggles the energy-meter flag.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using IWin32Window = System.Windows.Forms.IWin32Window;
using Linear.Common;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using Rectangle = Prodige.Drawing.Rectangle;

namespace OBDEREN.PRINOMEX.UserInterface.Controls {
    /// <summary>
    /// Every widget field is assigned in InitializeComponent, which the instance constructor calls,
    /// so none of them is null once the object exists.
    /// </summary>
    public class ChipDashboardPictureObderen2970 : Picture, IChipDashboardPicture {
        /// <summary>
        /// Holds an immutable voltage, current and temperature triple. Its values are fixed at
        /// construction.
        /// </summary>
        public class ViT {
            private float _v;

            private float _i;

            private float _t;

            public float V => _v;

            public float I => _i;

            public float T => _t;

            public ViT(float v, float i, float t) {
                _v = v;
                _i = i;
                _t = t;
            }
        }

        /// <summary>
        /// The six static fills form a shared cache. buildObjects fills it once per process, and
        /// updateGradients picks one fill from each gradient/solid pair.
        /// </summary>
        private static Fill rect2GradientFill;

        private static Fill rect2SolidFill;

        private static Fill rect1GradientFill;

        private static Fill rect1SolidFill;

        private static Fill logoGradientFill;

        private static Fill logoSolidFill;

        /// <summary>
        /// Set to false by the static constructor and to true at the end of the first complete
        /// buildObjects run.
        /// </summary>
        private static bool _objectsBuilt;

        private static VoutConverter _voutConvert;

        private bool _enableGradientDisplay;

        private LEDAndLabel[] _voens;

        private ScaleOnHoverVI[] _viDisplays;

        /// <summary>
        /// Starts false and is toggled by each OnClick call.
        /// </summary>
        private bool _energyMeterMode;

        /// <summary>
        /// Backing delegate for ChipSelected. It is null while no handler is attached, replaced
        /// atomically by the event accessors, and invoked by rectangle1_Click.
        /// </summary>
        private EventHandler ChipSelectedEvent;

        private Rectangle rectangle2;

        private Linear_logo linear_logo1;

        /// <summary>
        /// Labelled FORCE RUN and drawn rotated 90 degrees near the right edge of the picture.
        /// </summary>
        private LEDAndLabel ledFaultB00;

        /// <summary>
        /// The layout leaves this indicator hidden, but SetFaults still forwards every fault list
        /// to it.
        /// </summary>
        private FaultSummaryIndicator faultSummaryIndicator1;

        private Rectangle rectangle3;

        private PointText pointText11;

        private Linear_logo linear_logo2;

        private Group group3;

        private ScaleOnHoverVI scaleOnHoverV12;

        private ScaleOnHoverVI scaleOnHoverVDD;

        private ScaleOnHoverVI scaleOnHoverCH0;

        private ScaleOnHoverVI scaleOnHoverCH1;

        private Rectangle rectV12;

        private Rectangle rectVdd;

        private VirtualLED ledVDDOV;

        private PointText pointTextVddOv;

        private VirtualLED ledVDDUV;

        private PointText pointTextVddUv;

        private VirtualLED ledGPIO0;

        private PointText pointText5;

        private Rectangle rectangle1;

        private VirtualLED ledV12OV;

        private PointText pointTextV12OV;

        private VirtualLED ledV12UV;

        private PointText pointTextV12UV;

        private Rectangle rectangle9;

        private VirtualLED ledCH0OV;

        private PointText pointText10;

        private VirtualLED ledCH0UV;

        private PointText pointText12;

        private PointText pointText13;

        private VirtualLED ledCH0IDAC;

        private ScaleOnHoverVI scaleOnHoverCH0B;

        private Rectangle rectangle12;

        private VirtualLED ledCH0BOV;

        private PointText pointText8;

        private VirtualLED ledCH0BUV;

        private PointText pointText9;

        private VirtualLED ledGPIO1;

        private PointText pointText15;

        private Rectangle rectangle13;

        private VirtualLED ledCH1AOV;

        private PointText pointText16;

        private VirtualLED ledCH1AUV;

        private PointText pointText17;

        private VirtualLED ledCH1IDAC;

        private PointText pointText18;

        private Rectangle rectangle17;

        private VirtualLED ledCH1BOV;

        private PointText pointText19;

        private VirtualLED ledCH1BUV;

        private PointText pointText20;

        private ScaleOnHoverVI scaleOnHoverCH1B;

        private TemperatureBulb temperatureBulb1;

        private ScaleOnHoverVI scaleOnHoverTemp;

        private Rectangle rectVddText;

        private Rectangle rectangle10;

        private Rectangle rectV12Text;

        private Rectangle rectangle7;

        private Rectangle rectangle8;

        private Rectangle rectangle14;

        /// <summary>
        /// Starts hidden, and only UpdateChipStatus changes its visibility.
        /// </summary>
        private PointText txtAdcMonDisabled;

        /// <summary>
        /// Setting this property re-applies the fills right away. It works even if the value is
        /// unchanged.
        /// </summary>
        public bool EnableGradientDisplay {
            get {
                return _enableGradientDisplay;
            }
            set {
                _enableGradientDisplay = value;
                // The first call here also runs buildObjects, so the fill cache is captured when
                // this property is first set, not at construction.
                updateGradients();
            }
        }

        /// <summary>
        /// Only builds the layout. Until EnableGradientDisplay is set, the backgrounds keep their
        /// designer gradients even though the flag defaults to false.
        /// </summary>
        public ChipDashboardPictureObderen2970() {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the list to the summary indicator unchanged. This picture does not inspect it.
        /// </summary>
        public void SetFaults(ChipFaultList chipFaults) {
            faultSummaryIndicator1.SetFaults(chipFaults);
        }

        /// <summary>
        /// The add and remove accessors use a compare-exchange loop so concurrent subscribe and
        /// unsubscribe calls never lose a handler. The loop retries until the field still holds the
        /// delegate it started from.
        /// </summary>
        public event EventHandler ChipSelected {
            add {
                // Takes a snapshot of the delegate, which each failed attempt then refreshes from
                // CompareExchange's return value.
                EventHandler current = ChipSelectedEvent;
                EventHandler original;
                do {
                    original = current;
                    EventHandler updated = (EventHandler)Delegate.Combine(original, value);
                    // CompareExchange returns what the field held. For example, thread A reads
                    // null, then thread B stores handler X. A's exchange then returns X instead of
                    // null, so A loops and combines X with its own handler, and both handlers
                    // survive.
                    current = Interlocked.CompareExchange(ref ChipSelectedEvent, updated, original);
                }
                while ((object)current != original);
            }
            remove {
                EventHandler current = ChipSelectedEvent;
                EventHandler original;
                do {
                    original = current;
                    // Delegate.Remove returns the original delegate when value is not in it, and
                    // null when the last handler is removed, which puts the field back to its
                    // empty state.
                    EventHandler updated = (EventHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange(ref ChipSelectedEvent, updated, original);
                }
                while ((object)current != original);
            }
        }

        /// <summary>
        /// Each click flips the energy-meter flag and then refreshes the display.
        /// </summary>
        public override void OnClick(InputEventArgs args) {
            base.OnClick(args);
            _energyMeterMode = !_energyMeterMode;
            updateDisplay();
        }

        /// <summary>
        /// Each call overwrites every readout, LED and the overlay from the current bag, except V12
        /// and temperature when their fields are absent. LEDs mirror the current flags, so a
        /// cleared fault turns its LED off again. The colorMap argument is not read here.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap colorMap, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip chip) {
            // The registry is resolved through ObjectFactory on every call, not cached in a field.
            global::PRINOMEX.PropertyStuff.IPagePropertyRegistry instance = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            PagePropertyBag chipBag = instance.GetChipBag(chip);
            // The whole FAULT word is decoded once. Each over-voltage, under-voltage and IDAC LED
            // below reads one flag from it.
            FaultObderen2970 faultObderen = FaultObderen2970.Create(chipBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.FAULT_OBDEREN2970.Name).CurrentValue.WordValue.EntireWord);
            // V12 is written only when the bag holds it. If it is absent, the display keeps its
            // previous reading instead of going to zero.
            if (chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.V12_ADC_OBDEREN2970.Name)) {
                scaleOnHoverV12.Voltage = chipBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.V12_ADC_OBDEREN2970.Name).FloatVal;
            }
            // Unlike V12, VDD is read without a HasFieldValue check.
            scaleOnHoverVDD.Voltage = chipBag.GetFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.VDD_ADC_OBDEREN2970.Name).FloatVal;
            // Channel readings go through per-channel converters, and each channel's unit label
            // comes from the bag. A channel can therefore show a unit other than the default
            // "(V)".
            scaleOnHoverCH0.Voltage = (float)CltObderen2970Ch0ATelemetryConverter.GetScaledValue(chipBag.GetFieldValuePair(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.CH0_A_ADC_OBDEREN2970.Name));
            // The unit name is reassigned on every update, so the designer's "(V)" lasts only
            // until the first call.
            scaleOnHoverCH0.VoltageUnitName = chipBag.Obderen2970_Ch0AUnitName;
            scaleOnHoverCH0B.Voltage = (float)CltObderen2970Ch0BTelemetryConverter.GetScaledValue(chipBag.GetFieldValuePair(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.CH0_B_ADC_OBDEREN2970.Name));
            scaleOnHoverCH0B.VoltageUnitName = chipBag.Obderen2970_Ch0BUnitName;
            scaleOnHoverCH1.Voltage = (float)CltObderen2970Ch1ATelemetryConverter.GetScaledValue(chipBag.GetFieldValuePair(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.CH1_A_ADC_OBDEREN2970.Name));
            scaleOnHoverCH1.VoltageUnitName = chipBag.Obderen2970_Ch1AUnitName;
            scaleOnHoverCH1B.Voltage = (float)CltObderen2970Ch1BTelemetryConverter.GetScaledValue(chipBag.GetFieldValuePair(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.CH1_B_ADC_OBDEREN2970.Name));
            scaleOnHoverCH1B.VoltageUnitName = chipBag.Obderen2970_Ch1BUnitName;
            // Temperature follows the same rule: if it is missing, the last shown value stays.
            if (chipBag.HasFieldValue(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TEMP_ADC_OBDEREN2970.Name)) {
                scaleOnHoverTemp.Temp = chipBag.GetFieldValuePair(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.TEMP_ADC_OBDEREN2970.Name).FloatVal;
            }
            // An ADC_MON word of exactly zero means monitoring is off, and the warning overlay is
            // shown. Any nonzero word hides it.
            bool adcMonitoringOff = chipBag.GetFieldValuePair(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.ADC_MON_OBDEREN2970.Name).CurrentValue.WordValue.EntireWord == 0;
            txtAdcMonDisabled.Visible = adcMonitoringOff;
            // Each assignment copies one decoded flag straight onto its LED. The FAULT word is
            // decoded only once, so all fourteen LEDs reflect the same reading.
            ledV12OV.IsLedActive = faultObderen.v12_ov;
            ledV12UV.IsLedActive = faultObderen.v12_uv;
            ledVDDOV.IsLedActive = faultObderen.vdd_ov;
            ledVDDUV.IsLedActive = faultObderen.vdd_uv;
            ledCH0IDAC.IsLedActive = faultObderen.ch0_a_idac;
            ledCH1IDAC.IsLedActive = faultObderen.ch1_a_idac;
            ledCH0OV.IsLedActive = faultObderen.ch0_a_ov;
            ledCH1AOV.IsLedActive = faultObderen.ch1_a_ov;
            ledCH0UV.IsLedActive = faultObderen.ch0_a_uv;
            ledCH1AUV.IsLedActive = faultObderen.ch1_a_uv;
            ledCH0BOV.IsLedActive = faultObderen.ch0_b_ov;
            ledCH1BOV.IsLedActive = faultObderen.ch1_b_ov;
            ledCH0BUV.IsLedActive = faultObderen.ch0_b_uv;
            ledCH1BUV.IsLedActive = faultObderen.ch1_b_uv;
            // Any nonzero FAULT_INDEX lights the FORCE RUN LED. The value itself is not shown.
            ledFaultB00.IsLedActive = (chipBag.GetFieldValuePair(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.FAULT_INDEX_OBDEREN2970.Name).CurrentValue.RawUShortVal != 0);
            FieldValuePair fieldValuePair = chipBag.GetFieldValuePair(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.IO_READ_OBDEREN2970.Name);
            // GPIO0 is bit 4 (0x10) and GPIO1 is bit 5 (0x20) of IO_READ. For example, 0x30 lights
            // both, 0x10 lights only GPIO0, and 0x0F lights neither.
            bool gpio0Active = (fieldValuePair.CurrentValue.RawUShortVal & 0x10) != 0;
            bool gpio1Active = (fieldValuePair.CurrentValue.RawUShortVal & 0x20) != 0;
            ledGPIO0.IsLedActive = gpio0Active;
            ledGPIO1.IsLedActive = gpio1Active;
            PagePropertyBag chipBag2 = instance.GetChipBag(chip);
        }

        /// <summary>
        /// Only rectangle2.Fill, rectangle1.Fill and linear_logo1.LogoFill are swapped; all other
        /// elements keep their designer fills. Because the fills come from static fields, every
        /// instance in the same mode holds the very same fill objects.
        /// </summary>
        private void updateGradients() {
            // Must run before the swaps below, because the first call reads the designer gradients
            // before anything replaces them.
            buildObjects();
            // For example, with the flag false, rectangle2 gets a SolidFill of the first
            // instance's gradient start color. With the designer values, that is ARGB (249, 231,
            // 207, 207).
            rectangle2.Fill = (_enableGradientDisplay ? rect2GradientFill : rect2SolidFill);
            rectangle1.Fill = (_enableGradientDisplay ? rect1GradientFill : rect1SolidFill);
            linear_logo1.LogoFill = (_enableGradientDisplay ? logoGradientFill : logoSolidFill);
        }

        /// <summary>
        /// Caches the gradient and solid fills in static fields, so every instance shares what the
        /// first caller's InitializeComponent built. The casts assume rectangle2 and
        /// linear_logo1.LogoFill still hold PathGradientFill and rectangle1 holds
        /// LinearGradientFill. Changing those fills in the designer makes this throw
        /// InvalidCastException.
        /// </summary>
        private void buildObjects() {
            // The flag is static, so the fills are captured only once per process. Fills set on
            // later instances are never read here.
            if (!_objectsBuilt) {
                PathGradientFill pathGradientFill = (PathGradientFill)rectangle2.Fill;
                rect2GradientFill = pathGradientFill;
                // The solid fallback for rectangle2 takes the gradient's start color, and the logo
                // below takes the end color. Keep that pairing so solid mode looks like the
                // dominant gradient tone.
                rect2SolidFill = new SolidFill(pathGradientFill.StartColor);
                LinearGradientFill val = (LinearGradientFill)rectangle1.Fill;
                rect1GradientFill = val;
                // With the designer fill, this solid version takes the DarkGray start color of
                // rectangle1's gradient.
                rect1SolidFill = new SolidFill(val.StartColor);
                pathGradientFill = (PathGradientFill)linear_logo1.LogoFill;
                logoGradientFill = pathGradientFill;
                logoSolidFill = new SolidFill(pathGradientFill.EndColor);
                // Set only after all three casts succeed. If one throws, the flag stays false, the
                // next call runs the capture again, and any statics assigned before the failure
                // are overwritten.
                _objectsBuilt = true;
            }
        }

        /// <summary>
        /// Raises ChipSelected with this picture as sender when a handler is attached. With no
        /// subscribers the click does nothing.
        /// </summary>
        private void rectangle1_Click(object sender, InputEventArgs e) {
            // The sender passed is this picture, not rectangle1, so subscribers receive the
            // dashboard itself.
            if (ChipSelectedEvent != null) {
                ChipSelectedEvent(this, new EventArgs());
            }
        }

        private void updateDisplay() {
        }

        /// <summary>
        /// Builds the layout in phases: create every element, call BeginInit on the
        /// ISupportInitialize widgets, set their properties, add them to Elements, then call
        /// EndInit in the same order. rectangle1's Click is wired to rectangle1_Click here. The
        /// fill types given to rectangle2, rectangle1 and linear_logo1.LogoFill must match the
        /// casts in buildObjects. The temperature bulb's bands are contiguous: under fault up to
        /// 0.8, under warn 0.8 to 0.9, good 0.9 to 1.1, over warn 1.1 to 1.2, and over fault from
        /// 1.2. Its Value of 100 is never changed by UpdateChipStatus, which writes only to
        /// scaleOnHoverTemp.
        /// </summary>
        private void InitializeComponent() {
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Elliptical);
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.TextAppearance textAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(109, 255, 255, 255));
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Elliptical);
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill3 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Elliptical);
            Prodige.Drawing.Styles.Stroke stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(116, 220, 220, 220));
            Prodige.Drawing.Styles.TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.TextAppearance textAppearance4 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance5 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance6 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance7 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance8 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance9 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance10 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance11 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance12 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance13 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance14 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.TextAppearance textAppearance16 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke2 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke3 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke4 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke5 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke6 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.Stroke stroke7 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill4 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Elliptical);
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill5 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Elliptical);
            Prodige.Drawing.Styles.Stroke stroke8 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(116, 220, 220, 220));
            ColoredBand value = new ColoredBand();
            ColoredBand value2 = new ColoredBand();
            ColoredBand value3 = new ColoredBand();
            ColoredBand value4 = new ColoredBand();
            ColoredBand value5 = new ColoredBand();
            Prodige.Drawing.Styles.RenderAppearance renderAppearance = new Prodige.Drawing.Styles.RenderAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance15 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(255, 0, 0));
            rectangle2 = new Prodige.Drawing.Rectangle();
            rectangle3 = new Prodige.Drawing.Rectangle();
            pointText11 = new Prodige.Drawing.PointText();
            group3 = new Prodige.Drawing.Group();
            linear_logo2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
            rectV12 = new Prodige.Drawing.Rectangle();
            rectVdd = new Prodige.Drawing.Rectangle();
            pointTextVddOv = new Prodige.Drawing.PointText();
            pointTextVddUv = new Prodige.Drawing.PointText();
            pointText5 = new Prodige.Drawing.PointText();
            rectangle1 = new Prodige.Drawing.Rectangle();
            pointTextV12OV = new Prodige.Drawing.PointText();
            pointTextV12UV = new Prodige.Drawing.PointText();
            rectangle9 = new Prodige.Drawing.Rectangle();
            pointText10 = new Prodige.Drawing.PointText();
            pointText12 = new Prodige.Drawing.PointText();
            pointText13 = new Prodige.Drawing.PointText();
            rectangle12 = new Prodige.Drawing.Rectangle();
            pointText8 = new Prodige.Drawing.PointText();
            pointText9 = new Prodige.Drawing.PointText();
            pointText15 = new Prodige.Drawing.PointText();
            rectangle13 = new Prodige.Drawing.Rectangle();
            pointText16 = new Prodige.Drawing.PointText();
            pointText17 = new Prodige.Drawing.PointText();
            pointText18 = new Prodige.Drawing.PointText();
            rectangle17 = new Prodige.Drawing.Rectangle();
            pointText19 = new Prodige.Drawing.PointText();
            pointText20 = new Prodige.Drawing.PointText();
            rectVddText = new Prodige.Drawing.Rectangle();
            rectangle10 = new Prodige.Drawing.Rectangle();
            rectV12Text = new Prodige.Drawing.Rectangle();
            rectangle7 = new Prodige.Drawing.Rectangle();
            rectangle8 = new Prodige.Drawing.Rectangle();
            rectangle14 = new Prodige.Drawing.Rectangle();
            linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
            ledFaultB00 = new LEDAndLabel();
            faultSummaryIndicator1 = new FaultSummaryIndicator();
            ledVDDOV = new VirtualLED();
            ledVDDUV = new VirtualLED();
            ledGPIO0 = new VirtualLED();
            ledCH0OV = new VirtualLED();
            ledCH0UV = new VirtualLED();
            ledCH0IDAC = new VirtualLED();
            ledCH0BOV = new VirtualLED();
            ledCH0BUV = new VirtualLED();
            scaleOnHoverCH0B = new ScaleOnHoverVI();
            scaleOnHoverCH0 = new ScaleOnHoverVI();
            ledGPIO1 = new VirtualLED();
            ledCH1AOV = new VirtualLED();
            ledCH1AUV = new VirtualLED();
            ledCH1IDAC = new VirtualLED();
            ledCH1BOV = new VirtualLED();
            ledCH1BUV = new VirtualLED();
            scaleOnHoverCH1 = new ScaleOnHoverVI();
            scaleOnHoverCH1B = new ScaleOnHoverVI();
            temperatureBulb1 = new TemperatureBulb();
            scaleOnHoverTemp = new ScaleOnHoverVI();
            ledV12OV = new VirtualLED();
            ledV12UV = new VirtualLED();
            scaleOnHoverV12 = new ScaleOnHoverVI();
            scaleOnHoverVDD = new ScaleOnHoverVI();
            txtAdcMonDisabled = new Prodige.Drawing.PointText();
            ((System.ComponentModel.ISupportInitialize)linear_logo2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)linear_logo1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledFaultB00).BeginInit();
            ((System.ComponentModel.ISupportInitialize)faultSummaryIndicator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledVDDOV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledVDDUV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledGPIO0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0OV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0UV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0IDAC).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0BOV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0BUV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverCH0B).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverCH0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledGPIO1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1AOV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1AUV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1IDAC).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1BOV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1BUV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverCH1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverCH1B).BeginInit();
            ((System.ComponentModel.ISupportInitialize)temperatureBulb1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverTemp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledV12OV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ledV12UV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverV12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverVDD).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            rectangle2.CornerRadii = new Prodige.Drawing.Radii(10f);
            pathGradientFill.BlendFocus = 0f;
            pathGradientFill.BlendFocusScale = 1f;
            pathGradientFill.EndColor = System.Drawing.Color.FromArgb(139, 128, 0, 0);
            pathGradientFill.EndOpacity = 0.5450981f;
            pathGradientFill.FocusPoint = new Prodige.Drawing.Vector(0.100706f, 0.2929936f);
            pathGradientFill.PathType = Prodige.Drawing.Styles.PathType.Circle;
            pathGradientFill.StartColor = System.Drawing.Color.FromArgb(249, 231, 207, 207);
            pathGradientFill.StartOpacity = 0.9764706f;
            rectangle2.Fill = pathGradientFill;
            rectangle2.Location = new Prodige.Drawing.Vector(11f, -11f);
            rectangle2.Size = new Prodige.Drawing.FSize(404.125f, 246f);
            linearGradientFill.Angle = 0f;
            linearGradientFill.BlendFactors.AddRange(new Prodige.Drawing.Styles.BlendFactor[]
            {
            new Prodige.Drawing.Styles.BlendFactor(0f, 0f),
            new Prodige.Drawing.Styles.BlendFactor(0.687f, 0.924f),
            new Prodige.Drawing.Styles.BlendFactor(0.786f, 1f),
            new Prodige.Drawing.Styles.BlendFactor(1f, 1f)
            });
            linearGradientFill.EndColor = System.Drawing.Color.FromArgb(0, 64, 64, 64);
            linearGradientFill.EndOpacity = 0f;
            linearGradientFill.StartColor = System.Drawing.Color.FromArgb(207, 0, 0, 0);
            linearGradientFill.StartOpacity = 0.8117647f;
            rectangle3.Fill = linearGradientFill;
            rectangle3.Location = new Prodige.Drawing.Vector(89f, 173f);
            rectangle3.Size = new Prodige.Drawing.FSize(208f, 45.875f);
            rectangle3.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0f));
            rectangle3.Visible = false;
            pointText11.Location = new Prodige.Drawing.Vector(198.4539f, 96f);
            pointText11.Scaling = new Prodige.Drawing.Scaling(0.9285715f, 0.9285715f);
            pointText11.Text = "OBDEREN2970";
            textAppearance.FillVisible = true;
            textAppearance.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.2431373f));
            textAppearance.StrokeVisible = true;
            pointText11.TextAppearance = textAppearance;
            group3.Elements.AddRange(new Prodige.Drawing.Element[]
            {
            pointText11,
            linear_logo2
            });
            pathGradientFill2.EndColor = System.Drawing.Color.White;
            pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.4153439f, 0.178344f);
            pathGradientFill2.PathType = Prodige.Drawing.Styles.PathType.Circle;
            pathGradientFill2.StartColor = System.Drawing.Color.Black;
            linear_logo2.Fill = pathGradientFill2;
            linear_logo2.Location = new Prodige.Drawing.Vector(157.25f, 76.5f);
            pathGradientFill3.EndColor = System.Drawing.Color.FromArgb(68, 255, 255, 255);
            pathGradientFill3.EndOpacity = 0.2666667f;
            pathGradientFill3.FocusPoint = new Prodige.Drawing.Vector(0.4153439f, 0.178344f);
            pathGradientFill3.PathType = Prodige.Drawing.Styles.PathType.Circle;
            pathGradientFill3.StartColor = System.Drawing.Color.FromArgb(68, 0, 0, 0);
            pathGradientFill3.StartOpacity = 0.2666667f;
            linear_logo2.LogoFill = pathGradientFill3;
            linear_logo2.Size = new Prodige.Drawing.FSize(82.40776f, 39f);
            stroke.Width = 1f;
            linear_logo2.Stroke = stroke;
            rectV12.CornerRadii = new Prodige.Drawing.Radii(3f);
            rectV12.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            rectV12.Location = new Prodige.Drawing.Vector(30.5f, 7.25f);
            rectV12.Size = new Prodige.Drawing.FSize(148.625f, 29f);
            rectVdd.CornerRadii = new Prodige.Drawing.Radii(3f);
            rectVdd.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            rectVdd.Location = new Prodige.Drawing.Vector(30.25002f, 56f);
            rectVdd.Size = new Prodige.Drawing.FSize(148.625f, 29f);
            pointTextVddOv.Location = new Prodige.Drawing.Vector(168.0001f, 63.1743f);
            pointTextVddOv.Text = "OV";
            textAppearance2.Size = 8f;
            pointTextVddOv.TextAppearance = textAppearance2;
            pointTextVddUv.Location = new Prodige.Drawing.Vector(40.25002f, 63.1743f);
            pointTextVddUv.Text = "UV";
            textAppearance3.Size = 8f;
            pointTextVddUv.TextAppearance = textAppearance3;
            pointText5.Location = new Prodige.Drawing.Vector(96.375f, 219f);
            pointText5.Text = "GPIO0";
            rectangle1.CornerRadii = new Prodige.Drawing.Radii(3f);
            linearGradientFill2.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill2.StartColor = System.Drawing.Color.DarkGray;
            rectangle1.Fill = linearGradientFill2;
            rectangle1.Location = new Prodige.Drawing.Vector(22.75f, -2.75f);
            rectangle1.Size = new Prodige.Drawing.FSize(382.125f, 233f);
            rectangle1.Click += rectangle1_Click;
            pointTextV12OV.Location = new Prodige.Drawing.Vector(169.25f, 14.4243f);
            pointTextV12OV.Text = "OV";
            textAppearance4.Size = 8f;
            pointTextV12OV.TextAppearance = textAppearance4;
            pointTextV12UV.Location = new Prodige.Drawing.Vector(40.5f, 14.4243f);
            pointTextV12UV.Text = "UV";
            textAppearance5.Size = 8f;
            pointTextV12UV.TextAppearance = textAppearance5;
            rectangle9.CornerRadii = new Prodige.Drawing.Radii(3f);
            rectangle9.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            rectangle9.Location = new Prodige.Drawing.Vector(30f, 116.5f);
            rectangle9.Size = new Prodige.Drawing.FSize(148.625f, 46.25f);
            pointText10.Location = new Prodige.Drawing.Vector(168.75f, 123.9243f);
            pointText10.Text = "OV";
            textAppearance6.Size = 8f;
            pointText10.TextAppearance = textAppearance6;
            pointText12.Location = new Prodige.Drawing.Vector(40f, 123.9243f);
            pointText12.Text = "UV";
            textAppearance7.Size = 8f;
            pointText12.TextAppearance = textAppearance7;
            pointText13.Location = new Prodige.Drawing.Vector(99.5f, 153.4243f);
            pointText13.Text = "IDAC";
            textAppearance8.Size = 8f;
            pointText13.TextAppearance = textAppearance8;
            rectangle12.CornerRadii = new Prodige.Drawing.Radii(3f);
            rectangle12.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            rectangle12.Location = new Prodige.Drawing.Vector(30f, 181f);
            rectangle12.Size = new Prodige.Drawing.FSize(148.625f, 29f);
            pointText8.Location = new Prodige.Drawing.Vector(168.75f, 187.9243f);
            pointText8.Text = "OV";
            textAppearance9.Size = 8f;
            pointText8.TextAppearance = textAppearance9;
            pointText9.Location = new Prodige.Drawing.Vector(40f, 187.9243f);
            pointText9.Text = "UV";
            textAppearance10.Size = 8f;
            pointText9.TextAppearance = textAppearance10;
            pointText15.Location = new Prodige.Drawing.Vector(287.625f, 219f);
            pointText15.Text = "GPIO1";
            rectangle13.CornerRadii = new Prodige.Drawing.Radii(3f);
            rectangle13.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            rectangle13.Location = new Prodige.Drawing.Vector(222.75f, 116.5f);
            rectangle13.Size = new Prodige.Drawing.FSize(148.625f, 46.25f);
            pointText16.Location = new Prodige.Drawing.Vector(361.0001f, 123.9243f);
            pointText16.Text = "OV";
            textAppearance11.Size = 8f;
            pointText16.TextAppearance = textAppearance11;
            pointText17.Location = new Prodige.Drawing.Vector(233.25f, 123.9243f);
            pointText17.Text = "UV";
            textAppearance12.Size = 8f;
            pointText17.TextAppearance = textAppearance12;
            pointText18.Location = new Prodige.Drawing.Vector(287.5f, 154.4243f);
            pointText18.Text = "IDAC";
            textAppearance13.Size = 8f;
            pointText18.TextAppearance = textAppearance13;
            rectangle17.CornerRadii = new Prodige.Drawing.Radii(3f);
            rectangle17.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            rectangle17.Location = new Prodige.Drawing.Vector(222f, 181f);
            rectangle17.Size = new Prodige.Drawing.FSize(148.625f, 29f);
            pointText19.Location = new Prodige.Drawing.Vector(361.0001f, 187.9243f);
            pointText19.Text = "OV";
            textAppearance14.Size = 8f;
            pointText19.TextAppearance = textAppearance14;
            pointText20.Location = new Prodige.Drawing.Vector(233.25f, 187.9243f);
            pointText20.Text = "UV";
            textAppearance16.Size = 8f;
            pointText20.TextAppearance = textAppearance16;
            rectVddText.CornerRadii = new Prodige.Drawing.Radii(5f);
            rectVddText.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            rectVddText.Location = new Prodige.Drawing.Vector(-8.812485f, 59.9375f);
            rectVddText.Rotation = 90f;
            rectVddText.Scaling = new Prodige.Drawing.Scaling(0.6555118f, 0.8333333f);
            rectVddText.Size = new Prodige.Drawing.FSize(63.5f, 18.75f);
            stroke2.Width = 1f;
            rectVddText.Stroke = stroke2;
            rectVddText.Text = "VDD";
            rectVddText.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            rectangle10.CornerRadii = new Prodige.Drawing.Radii(5f);
            rectangle10.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            rectangle10.Location = new Prodige.Drawing.Vector(184.1875f, 130.25f);
            rectangle10.Rotation = 90f;
            rectangle10.Scaling = new Prodige.Drawing.Scaling(0.889764f, 0.8333333f);
            rectangle10.Size = new Prodige.Drawing.FSize(63.5f, 18.75f);
            stroke3.Width = 1f;
            rectangle10.Stroke = stroke3;
            rectangle10.Text = "CH1_A";
            rectangle10.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            rectV12Text.CornerRadii = new Prodige.Drawing.Radii(5f);
            rectV12Text.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            rectV12Text.Location = new Prodige.Drawing.Vector(-9.062485f, 12.6875f);
            rectV12Text.Rotation = 90f;
            rectV12Text.Scaling = new Prodige.Drawing.Scaling(0.6555118f, 0.8333333f);
            rectV12Text.Size = new Prodige.Drawing.FSize(63.5f, 18.75f);
            stroke4.Width = 1f;
            rectV12Text.Stroke = stroke4;
            rectV12Text.Text = "V12";
            rectV12Text.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            rectangle7.CornerRadii = new Prodige.Drawing.Radii(5f);
            rectangle7.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            rectangle7.Location = new Prodige.Drawing.Vector(184.1875f, 186.125f);
            rectangle7.Rotation = 90f;
            rectangle7.Scaling = new Prodige.Drawing.Scaling(0.6555118f, 0.8333333f);
            rectangle7.Size = new Prodige.Drawing.FSize(63.5f, 18.75f);
            stroke5.Width = 1f;
            rectangle7.Stroke = stroke5;
            rectangle7.Text = "CH1_B";
            rectangle7.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            rectangle8.CornerRadii = new Prodige.Drawing.Radii(5f);
            rectangle8.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            rectangle8.Location = new Prodige.Drawing.Vector(-9.562487f, 186.125f);
            rectangle8.Rotation = 90f;
            rectangle8.Scaling = new Prodige.Drawing.Scaling(0.6555118f, 0.8333333f);
            rectangle8.Size = new Prodige.Drawing.FSize(63.5f, 18.75f);
            stroke6.Width = 1f;
            rectangle8.Stroke = stroke6;
            rectangle8.Text = "CH0_B";
            rectangle8.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            rectangle14.CornerRadii = new Prodige.Drawing.Radii(5f);
            rectangle14.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.Black);
            rectangle14.Location = new Prodige.Drawing.Vector(-9.562487f, 130.25f);
            rectangle14.Rotation = 90f;
            rectangle14.Scaling = new Prodige.Drawing.Scaling(0.889764f, 0.8333333f);
            rectangle14.Size = new Prodige.Drawing.FSize(63.5f, 18.75f);
            stroke7.Width = 1f;
            rectangle14.Stroke = stroke7;
            rectangle14.Text = "CH0_A";
            rectangle14.TextAppearance = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.White);
            pathGradientFill4.EndColor = System.Drawing.Color.White;
            pathGradientFill4.FocusPoint = new Prodige.Drawing.Vector(0.4153439f, 0.178344f);
            pathGradientFill4.PathType = Prodige.Drawing.Styles.PathType.Circle;
            pathGradientFill4.StartColor = System.Drawing.Color.Black;
            linear_logo1.Fill = pathGradientFill4;
            linear_logo1.Location = new Prodige.Drawing.Vector(102.3903f, 189.25f);
            pathGradientFill5.EndColor = System.Drawing.Color.FromArgb(68, 255, 255, 255);
            pathGradientFill5.EndOpacity = 0.2666667f;
            pathGradientFill5.FocusPoint = new Prodige.Drawing.Vector(0.4153439f, 0.178344f);
            pathGradientFill5.PathType = Prodige.Drawing.Styles.PathType.Circle;
            pathGradientFill5.StartColor = System.Drawing.Color.FromArgb(68, 0, 0, 0);
            pathGradientFill5.StartOpacity = 0.2666667f;
            linear_logo1.LogoFill = pathGradientFill5;
            linear_logo1.Size = new Prodige.Drawing.FSize(177.4936f, 84f);
            stroke8.Width = 1f;
            linear_logo1.Stroke = stroke8;
            linear_logo1.Visible = false;
            ledFaultB00.ActiveColor = System.Drawing.Color.Red;
            ledFaultB00.ActiveText = null;
            ledFaultB00.BackgroundRectColor = System.Drawing.Color.Gray;
            ledFaultB00.ChangeBackgroundColors = false;
            ledFaultB00.ExpandWhenAround = false;
            ledFaultB00.InactiveText = null;
            ledFaultB00.IsLedActive = false;
            ledFaultB00.Label = "FORCE RUN";
            ledFaultB00.Location = new Prodige.Drawing.Vector(383.1745f, 89.8451f);
            ledFaultB00.Rotation = 90f;
            ledFaultB00.Scaling = new Prodige.Drawing.Scaling(11.5667f, 1.56541f);
            ledFaultB00.ShowLed = true;
            ledFaultB00.Size = new Prodige.Drawing.FSize(16.12987f, 13.74026f);
            ledFaultB00.UseBackgroundRect = false;
            faultSummaryIndicator1.Location = new Prodige.Drawing.Vector(24f, 179f);
            faultSummaryIndicator1.Visible = false;
            ledVDDOV.ActiveColor = System.Drawing.Color.Red;
            ledVDDOV.IsLedActive = false;
            ledVDDOV.Location = new Prodige.Drawing.Vector(161.3978f, 68.25f);
            ledVDDOV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledVDDUV.ActiveColor = System.Drawing.Color.Red;
            ledVDDUV.IsLedActive = false;
            ledVDDUV.Location = new Prodige.Drawing.Vector(33.64772f, 68.25f);
            ledVDDUV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledGPIO0.ActiveColor = System.Drawing.Color.Lime;
            ledGPIO0.IsLedActive = false;
            ledGPIO0.Location = new Prodige.Drawing.Vector(121.7955f, 211.7689f);
            ledGPIO0.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH0OV.ActiveColor = System.Drawing.Color.Red;
            ledCH0OV.IsLedActive = false;
            ledCH0OV.Location = new Prodige.Drawing.Vector(162.1477f, 128.25f);
            ledCH0OV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH0UV.ActiveColor = System.Drawing.Color.Red;
            ledCH0UV.IsLedActive = false;
            ledCH0UV.Location = new Prodige.Drawing.Vector(33.39772f, 128.25f);
            ledCH0UV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH0IDAC.ActiveColor = System.Drawing.Color.Red;
            ledCH0IDAC.IsLedActive = false;
            ledCH0IDAC.Location = new Prodige.Drawing.Vector(116.0455f, 146f);
            ledCH0IDAC.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH0BOV.ActiveColor = System.Drawing.Color.Red;
            ledCH0BOV.IsLedActive = false;
            ledCH0BOV.Location = new Prodige.Drawing.Vector(162.1477f, 192.25f);
            ledCH0BOV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH0BUV.ActiveColor = System.Drawing.Color.Red;
            ledCH0BUV.IsLedActive = false;
            ledCH0BUV.Location = new Prodige.Drawing.Vector(33.39772f, 192.25f);
            ledCH0BUV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            scaleOnHoverCH0B.CenterText = false;
            scaleOnHoverCH0B.ExpandWhenAround = true;
            scaleOnHoverCH0B.Label = "CH0_B";
            scaleOnHoverCH0B.Location = new Prodige.Drawing.Vector(35.74999f, 166.75f);
            scaleOnHoverCH0B.ScalingFactor = 1.3f;
            scaleOnHoverCH0B.ShowI = false;
            scaleOnHoverCH0B.ShowT = false;
            scaleOnHoverCH0B.ShowV = true;
            scaleOnHoverCH0B.Size = new Prodige.Drawing.FSize(128.5f, 69.90933f);
            scaleOnHoverCH0B.VoltageUnitName = "(V)";
            scaleOnHoverCH0.CenterText = false;
            scaleOnHoverCH0.ExpandWhenAround = true;
            scaleOnHoverCH0.Label = "CH0_A";
            scaleOnHoverCH0.Location = new Prodige.Drawing.Vector(36.74998f, 103.75f);
            scaleOnHoverCH0.ScalingFactor = 1.3f;
            scaleOnHoverCH0.ShowI = false;
            scaleOnHoverCH0.ShowT = false;
            scaleOnHoverCH0.ShowV = true;
            scaleOnHoverCH0.Size = new Prodige.Drawing.FSize(128.5f, 69.90933f);
            scaleOnHoverCH0.VoltageUnitName = "(V)";
            ledGPIO1.ActiveColor = System.Drawing.Color.Lime;
            ledGPIO1.IsLedActive = false;
            ledGPIO1.Location = new Prodige.Drawing.Vector(313.0455f, 211.7689f);
            ledGPIO1.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH1AOV.ActiveColor = System.Drawing.Color.Red;
            ledCH1AOV.IsLedActive = false;
            ledCH1AOV.Location = new Prodige.Drawing.Vector(354.3978f, 128.25f);
            ledCH1AOV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH1AUV.ActiveColor = System.Drawing.Color.Red;
            ledCH1AUV.IsLedActive = false;
            ledCH1AUV.Location = new Prodige.Drawing.Vector(226.6477f, 128.25f);
            ledCH1AUV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH1IDAC.ActiveColor = System.Drawing.Color.Red;
            ledCH1IDAC.IsLedActive = false;
            ledCH1IDAC.Location = new Prodige.Drawing.Vector(303.0455f, 146.75f);
            ledCH1IDAC.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH1BOV.ActiveColor = System.Drawing.Color.Red;
            ledCH1BOV.IsLedActive = false;
            ledCH1BOV.Location = new Prodige.Drawing.Vector(354.3978f, 192.25f);
            ledCH1BOV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledCH1BUV.ActiveColor = System.Drawing.Color.Red;
            ledCH1BUV.IsLedActive = false;
            ledCH1BUV.Location = new Prodige.Drawing.Vector(226.6477f, 192.25f);
            ledCH1BUV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            scaleOnHoverCH1.CenterText = false;
            scaleOnHoverCH1.ExpandWhenAround = true;
            scaleOnHoverCH1.Label = "CH1_A";
            scaleOnHoverCH1.Location = new Prodige.Drawing.Vector(229.5f, 103.75f);
            scaleOnHoverCH1.ScalingFactor = 1.3f;
            scaleOnHoverCH1.ShowI = false;
            scaleOnHoverCH1.ShowT = false;
            scaleOnHoverCH1.ShowV = true;
            scaleOnHoverCH1.Size = new Prodige.Drawing.FSize(128.5f, 69.90933f);
            scaleOnHoverCH1.VoltageUnitName = "(V)";
            scaleOnHoverCH1B.CenterText = false;
            scaleOnHoverCH1B.ExpandWhenAround = true;
            scaleOnHoverCH1B.Label = "CH1_B";
            scaleOnHoverCH1B.Location = new Prodige.Drawing.Vector(228.75f, 166.75f);
            scaleOnHoverCH1B.ScalingFactor = 1.3f;
            scaleOnHoverCH1B.ShowI = false;
            scaleOnHoverCH1B.ShowT = false;
            scaleOnHoverCH1B.ShowV = true;
            scaleOnHoverCH1B.Size = new Prodige.Drawing.FSize(128.5f, 69.90933f);
            scaleOnHoverCH1B.VoltageUnitName = "(V)";
            value.BandColor = System.Drawing.Color.Green;
            value.HighEndInclusive = 1.1f;
            value.LowEndInclusive = 0.9f;
            temperatureBulb1.GoodRange = value;
            temperatureBulb1.Location = new Prodige.Drawing.Vector(319.4924f, 12.25f);
            value2.BandColor = System.Drawing.Color.Red;
            value2.HighEndInclusive = float.MaxValue;
            value2.LowEndInclusive = 1.2f;
            temperatureBulb1.OverFault = value2;
            value3.BandColor = System.Drawing.Color.Gold;
            value3.HighEndInclusive = 1.2f;
            value3.LowEndInclusive = 1.1f;
            temperatureBulb1.OverWarn = value3;
            temperatureBulb1.Size = new Prodige.Drawing.FSize(20.13257f, 60.75002f);
            value4.BandColor = System.Drawing.Color.Purple;
            value4.HighEndInclusive = 0.8f;
            value4.LowEndInclusive = float.MinValue;
            temperatureBulb1.UnderFault = value4;
            value5.BandColor = System.Drawing.Color.Blue;
            value5.HighEndInclusive = 0.9f;
            value5.LowEndInclusive = 0.8f;
            temperatureBulb1.UnderWarn = value5;
            temperatureBulb1.Value = 100f;
            scaleOnHoverTemp.CenterText = true;
            scaleOnHoverTemp.ExpandWhenAround = true;
            scaleOnHoverTemp.Label = "Die Temp.";
            scaleOnHoverTemp.Location = new Prodige.Drawing.Vector(262.75f, 12.5f);
            scaleOnHoverTemp.ScalingFactor = 1.3f;
            scaleOnHoverTemp.ShowI = false;
            scaleOnHoverTemp.ShowT = true;
            scaleOnHoverTemp.ShowV = false;
            scaleOnHoverTemp.Size = new Prodige.Drawing.FSize(128.5f, 69.90933f);
            scaleOnHoverTemp.VoltageUnitName = "(V)";
            ledV12OV.ActiveColor = System.Drawing.Color.Red;
            ledV12OV.IsLedActive = false;
            ledV12OV.Location = new Prodige.Drawing.Vector(162.6477f, 19.5f);
            ledV12OV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            ledV12UV.ActiveColor = System.Drawing.Color.Red;
            ledV12UV.IsLedActive = false;
            ledV12UV.Location = new Prodige.Drawing.Vector(33.89772f, 19.5f);
            ledV12UV.Size = new Prodige.Drawing.FSize(13.20455f, 14.46213f);
            scaleOnHoverV12.CenterText = false;
            scaleOnHoverV12.ExpandWhenAround = true;
            scaleOnHoverV12.Label = "V12";
            scaleOnHoverV12.Location = new Prodige.Drawing.Vector(37.24999f, -5.5f);
            scaleOnHoverV12.ScalingFactor = 1.3f;
            scaleOnHoverV12.ShowI = false;
            scaleOnHoverV12.ShowT = false;
            scaleOnHoverV12.ShowV = true;
            scaleOnHoverV12.Size = new Prodige.Drawing.FSize(128.5f, 69.90933f);
            scaleOnHoverV12.VoltageUnitName = "(V)";
            scaleOnHoverVDD.CenterText = false;
            scaleOnHoverVDD.ExpandWhenAround = true;
            scaleOnHoverVDD.Label = "VDD";
            scaleOnHoverVDD.Location = new Prodige.Drawing.Vector(36.75002f, 44f);
            scaleOnHoverVDD.ScalingFactor = 1.3f;
            scaleOnHoverVDD.ShowI = false;
            scaleOnHoverVDD.ShowT = false;
            scaleOnHoverVDD.ShowV = true;
            scaleOnHoverVDD.Size = new Prodige.Drawing.FSize(128.5f, 69.90933f);
            scaleOnHoverVDD.VoltageUnitName = "(V)";
            txtAdcMonDisabled.Location = new Prodige.Drawing.Vector(218f, 114f);
            renderAppearance.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            txtAdcMonDisabled.RenderAppearance = renderAppearance;
            txtAdcMonDisabled.Rotation = 328.0334f;
            txtAdcMonDisabled.Scaling = new Prodige.Drawing.Scaling(1.5f, 1.5f);
            txtAdcMonDisabled.Text = "ADC monitor\r\ndisabled";
            textAppearance15.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance15.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.DarkRed);
            textAppearance15.StrokeVisible = true;
            txtAdcMonDisabled.TextAppearance = textAppearance15;
            txtAdcMonDisabled.Visible = false;
            Elements.AddRange(new Prodige.Drawing.Element[]
            {
            rectangle2,
            rectangle1,
            rectangle3,
            linear_logo1,
            ledFaultB00,
            faultSummaryIndicator1,
            group3,
            rectVdd,
            ledVDDOV,
            pointTextVddOv,
            ledVDDUV,
            pointTextVddUv,
            ledGPIO0,
            pointText5,
            rectangle9,
            ledCH0OV,
            pointText10,
            ledCH0UV,
            pointText12,
            ledCH0IDAC,
            pointText13,
            rectangle12,
            ledCH0BOV,
            pointText8,
            ledCH0BUV,
            pointText9,
            scaleOnHoverCH0B,
            scaleOnHoverCH0,
            ledGPIO1,
            pointText15,
            rectangle13,
            ledCH1AOV,
            pointText16,
            ledCH1AUV,
            pointText17,
            ledCH1IDAC,
            pointText18,
            rectangle17,
            ledCH1BOV,
            pointText19,
            ledCH1BUV,
            pointText20,
            scaleOnHoverCH1,
            scaleOnHoverCH1B,
            temperatureBulb1,
            scaleOnHoverTemp,
            rectVddText,
            rectV12,
            ledV12OV,
            pointTextV12OV,
            ledV12UV,
            pointTextV12UV,
            scaleOnHoverV12,
            rectangle10,
            rectV12Text,
            rectangle7,
            scaleOnHoverVDD,
            rectangle8,
            rectangle14,
            txtAdcMonDisabled
            });
            ((System.ComponentModel.ISupportInitialize)linear_logo2).EndInit();
            ((System.ComponentModel.ISupportInitialize)linear_logo1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledFaultB00).EndInit();
            ((System.ComponentModel.ISupportInitialize)faultSummaryIndicator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledVDDOV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledVDDUV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledGPIO0).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0OV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0UV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0IDAC).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0BOV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH0BUV).EndInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverCH0B).EndInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverCH0).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledGPIO1).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1AOV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1AUV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1IDAC).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1BOV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledCH1BUV).EndInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverCH1).EndInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverCH1B).EndInit();
            ((System.ComponentModel.ISupportInitialize)temperatureBulb1).EndInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverTemp).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledV12OV).EndInit();
            ((System.ComponentModel.ISupportInitialize)ledV12UV).EndInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverV12).EndInit();
            ((System.ComponentModel.ISupportInitialize)scaleOnHoverVDD).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }

        /// <summary>
        /// Resets the shared fill cache flag and creates the one converter shared by all instances.
        /// </summary>
        static ChipDashboardPictureObderen2970() {
            // The static constructor runs before any instance is created, so the first
            // buildObjects call always sees false and captures the fills.
            _objectsBuilt = false;
            _voutConvert = new VoutConverter();
        }
    }
}
