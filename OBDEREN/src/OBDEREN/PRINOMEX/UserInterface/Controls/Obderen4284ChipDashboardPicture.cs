/*
 * Draws a fixed chip status dashboard and links it to a chip and to the application's command
 * selection. InitializeComponent builds every shape, dial, LED and fault indicator, sets their
 * layout and starting states, and places them either straight into the picture or into two groups
 * that start hidden. UpdateChipStatus stores the chip in _chip and then calls updateGUI, which
 * binds that chip to its page property bag. OnClick turns a click on the sense or power dial into
 * a selected telemetry command for the application controller.
 */
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls.electricity_meter;
using PRINOMEX.PropertyStuff;
using Prodige.Drawing;
using Prodige.Drawing.Styles;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Acts as a selectable drawing for the chip dashboard, so a click that misses both telemetry
    /// dials is handled by the selection behaviour of SelectablePicture.
    /// </summary>
    public class Obderen4284ChipDashboardPicture : SelectablePicture, IChipDashboardPicture
    {

        private Rectangle rectangle9;
        private Rectangle rectangle1;
        private Rectangle rectangle2;
        private Rectangle rectangle7;
        private PointText pointText10;
        private Rectangle rectangle8;
        /// <summary>
        /// The LEDAndLabel rows below are added to group1, which is created with Visible false,
        /// together with its SMBA panel rectangles.
        /// </summary>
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
        private Rectangle rectangle15;
        private PointText pointText27;
        private FaultIndicatorRectangle indicatorFETShort;
        private PointText pointText12;
        private FaultIndicatorRectangle indicatorPowerAlarmHi;
        private FaultIndicatorRectangle indicatorPowerAlarmLo;
        private PointText pointText19;
        private PointText pointText21;
        private PointText pointText22;
        private PointText pointText23;
        private Rectangle rectangle3;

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
        private Rectangle rectangle4;
        private FaultIndicatorRectangle indicatorOV;
        private FaultIndicatorRectangle indicatorUV;

        /// <summary>
        /// The five telemetry dials all start with range 0 to 18, Uv at 6, Ov at 12, no value and
        /// no live or latched flags.
        /// </summary>
        private electricity_meter.Picture1 energyMeter;
        private TelemetryStatusDial inputDial;
        private TelemetryStatusDial vgpioDIal;
        private TelemetryStatusDial vsenseDial;
        private TelemetryStatusDial powerDial;
        private TelemetryStatusDial vsourceDial;
        /// <summary>
        /// group2 holds the chip outline, the VOUT, VSENSE, VGPIO and POWER labels with their H and
        /// L indicators, and the OV and UV indicators, and is created with Visible false.
        /// </summary>
        private Group group2;
        private FaultIndicatorRectangle indicatorOC;

        /// <summary>
        /// Stays null until UpdateChipStatus runs; updateGUI dereferences it with no null check.
        /// </summary>
        private CObderen4283__SLASH__4Chip _chip;


        public Obderen4284ChipDashboardPicture()
        {
            // Every element exists and is positioned once the constructor returns, before any chip
            // is assigned.
            InitializeComponent();
        }

        /// <summary>
        /// This always reports true, and any value that is set is dropped.
        /// </summary>
        public bool EnableGradientDisplay { get { return true; } set { /* not supported */ } }
        /// <summary>
        /// The chip is cast directly, so any IChip that is not a CObderen4283__SLASH__4Chip throws
        /// InvalidCastException here. The ColorMap argument is not used.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap c, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip chip)
        {
            // The field must be set before updateGUI, because updateGUI reads _chip rather than
            // taking the chip as an argument.
            _chip = (CObderen4283__SLASH__4Chip)chip;
            updateGUI();
        }
        /// <summary>
        /// Picks the telemetry command from the clicked dial: the sense dial selects SENSE and the
        /// power dial selects POWER. A click on any other element selects no command and
        /// falls through to the base selection handling.
        /// </summary>
        public override void OnClick(Prodige.Drawing.InputEventArgs args)
        {
            // POWER is only a starting value: when neither dial is hit, found becomes false and c
            // is never passed on.
            CltPmbusCommand c = CltPmbusCommand.POWER_OBDEREN4283__SLASH__4;
            bool found = true;
            // The sense dial is tested first, so if the hit list holds both the sense and power
            // dials, SENSE is selected.
            if (args.AffectedElements.Contains(vsenseDial))
            {
                c = CltPmbusCommand.SENSE_OBDEREN4283__SLASH__4;
            }
            else if (args.AffectedElements.Contains(powerDial))
            {
                c = CltPmbusCommand.POWER_OBDEREN4283__SLASH__4;
            }
            else
            {
                found = false;
            }
            // The controller is looked up on every click rather than held, so it is whatever the
            // object factory returns at the time of the click.
            var command = Linear.Common.ObjectFactory.GetInstance<IApplicationController>();
            if (found)
                command.SelectedCommand(c);
            // The base handler runs only when neither the sense dial nor the power dial was hit,
            // so a dial click does not also select the whole picture.
            if (found == false)
            {
                base.OnClick(args);
            }
        }

        /// <summary>
        /// Binds the current chip to its page property bag from the registry. It needs _chip to be
        /// set first, so it runs only after UpdateChipStatus has assigned it.
        /// </summary>
        private void updateGUI()
        {
            // The registry is fetched from the object factory on each update, and the bag it
            // returns is keyed by the current _chip.
            PagePropertyBag propBag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(_chip);
            // Runs on every UpdateChipStatus call, so the chip is connected to a bag again each
            // time it is updated.
            _chip.ConnectToPropBag(propBag);
            var model = _chip.Model;
            
        }
      

        /// <summary>
        /// The low indicator takes the undervoltage threshold and the high indicator takes the
        /// overvoltage threshold. The config argument is not read.
        /// </summary>
        private void setComparatorThresholds(Obderen2933ComparatorDashboardIndicator loIndicator, Obderen2933ComparatorDashboardIndicator hiIndicator, Obderen2937VThresholdRegModel thr, Obderen2937VRangeRegModel config)
        {
            // The second argument tells the indicator which side the threshold bounds: false for
            // the low indicator, true for the high one.
            loIndicator.SetThreshold(thr.uv_threshold, false);
            hiIndicator.SetThreshold(thr.ov_threshold, true);
        }

        /// <summary>
        /// Every BeginInit has a matching EndInit after the elements are added, so property changes
        /// made between them are applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            LinearGradientFill fill1 = new Prodige.Drawing.Styles.LinearGradientFill();
            PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Center);
            TextAppearance textAppearance1 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance2 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance3 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance4 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance5 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance6 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0))))));
            TextAppearance textAppearance7 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance8 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance9 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance10 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance11 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance12 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance13 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance14 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance15 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance16 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance17 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance18 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance19 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance20 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance21 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance22 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance23 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance24 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance25 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance26 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance27 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance28 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance29 = new Prodige.Drawing.Styles.TextAppearance();
            TextAppearance textAppearance30 = new Prodige.Drawing.Styles.TextAppearance();
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle7 = new Prodige.Drawing.Rectangle();
            this.pointText10 = new Prodige.Drawing.PointText();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.group1 = new Prodige.Drawing.Group();
            this.ledGpio1In = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledGpio2In = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledGPI1 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledGPI2 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledCmp1 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledCmp2 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledCmp3 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledCmp4 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledCmp5 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledCmp6 = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledWP = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.ledGpio3In = new OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel();
            this.pointText16 = new Prodige.Drawing.PointText();
            this.pointText17 = new Prodige.Drawing.PointText();
            this.pointText18 = new Prodige.Drawing.PointText();
            this.lblWriteProtectOverlay = new Prodige.Drawing.PointText();
            this.rectangle15 = new Prodige.Drawing.Rectangle();
            this.pointText27 = new Prodige.Drawing.PointText();
            this.pointText12 = new Prodige.Drawing.PointText();
            this.pointText19 = new Prodige.Drawing.PointText();
            this.pointText21 = new Prodige.Drawing.PointText();
            this.pointText22 = new Prodige.Drawing.PointText();
            this.pointText23 = new Prodige.Drawing.PointText();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.pointText24 = new Prodige.Drawing.PointText();
            this.pointText13 = new Prodige.Drawing.PointText();
            this.pointText25 = new Prodige.Drawing.PointText();
            this.pointText26 = new Prodige.Drawing.PointText();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.group2 = new Prodige.Drawing.Group();
            this.indicatorVSourceAlarmHi = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorVSourceAlarmLo = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorVGpioAlarmHi = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorVGpioAlarmLo = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorVSenseAlarmHi = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorVSenseAlarmLo = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorPowerAlarmHi = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorPowerAlarmLo = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorOV = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorUV = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.ledAlertPin = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
            this.ledGpio2 = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
            this.ledGpio1 = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
            this.indicatorFETBad = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorFETShort = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.ledGpio3 = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
            this.ledFetsOn = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
            this.ledOnPin = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
            this.ledPGood = new OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED();
            this.indicatorOC = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.energyMeter = new OBDEREN.PRINOMEX.UserInterface.Controls.electricity_meter.Picture1();
            this.inputDial = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.vgpioDIal = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.vsourceDial = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.vsenseDial = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.powerDial = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.ledGpio1In.BeginInit();
            this.ledGpio2In.BeginInit();
            this.ledGPI1.BeginInit();
            this.ledGPI2.BeginInit();
            this.ledCmp1.BeginInit();
            this.ledCmp2.BeginInit();
            this.ledCmp3.BeginInit();
            this.ledCmp4.BeginInit();
            this.ledCmp5.BeginInit();
            this.ledCmp6.BeginInit();
            this.ledWP.BeginInit();
            this.ledGpio3In.BeginInit();
            this.ledAlertPin.BeginInit();
            this.ledGpio2.BeginInit();
            this.ledGpio1.BeginInit();
            this.ledGpio3.BeginInit();
            this.ledFetsOn.BeginInit();
            this.ledOnPin.BeginInit();
            this.ledPGood.BeginInit();
            this.energyMeter.BeginInit();
            this.inputDial.BeginInit();
            this.vgpioDIal.BeginInit();
            this.vsourceDial.BeginInit();
            this.vsenseDial.BeginInit();
            this.powerDial.BeginInit();
            this.BeginInit();
            this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
            fill1.Angle = 235F;
            fill1.EndColor = System.Drawing.Color.Gainsboro;
            fill1.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle9.Fill = fill1;
            this.rectangle9.Location = new Prodige.Drawing.Vector(62F, 194F);
            this.rectangle9.Size = new Prodige.Drawing.FSize(76F, 109F);
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            pathGradientFill1.BlendFocus = 0F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            pathGradientFill1.EndOpacity = 0.5450981F;
            pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.100706F, 0.2929936F);
            pathGradientFill1.PathType = Prodige.Drawing.Styles.PathType.Custom;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill1.StartOpacity = 0.9764706F;
            this.rectangle1.Fill = pathGradientFill1;
            this.rectangle1.Location = new Prodige.Drawing.Vector(40F, -11F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(442.5F, 277F);
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.Location = new Prodige.Drawing.Vector(268F, 185.2887F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(82.95041F, 31.7113F);
            this.rectangle2.Text = "Active SMBA _Mapped Bits";
            this.rectangle2.Visible = false;
            this.rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle7.Location = new Prodige.Drawing.Vector(276F, 218.7835F);
            this.rectangle7.Size = new Prodige.Drawing.FSize(106F, 14.2165F);
            this.rectangle7.Text = "CHIP_STATUS3_VIN_HI_LO_ALERT";
            textAppearance1.Size = 8F;
            this.rectangle7.TextAppearance = textAppearance1;
            this.rectangle7.Visible = false;
            this.pointText10.Location = new Prodige.Drawing.Vector(330.7679F, 1F);
            this.pointText10.Text = "SMBA Alert Response Address";
            textAppearance2.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText10.TextAppearance = textAppearance2;
            this.rectangle8.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle8.Location = new Prodige.Drawing.Vector(257F, 13F);
            this.rectangle8.Size = new Prodige.Drawing.FSize(145F, 238F);
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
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
            this.ledGpio1In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio1In.ActiveText = "High";
            this.ledGpio1In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio1In.ChangeBackgroundColors = false;
            this.ledGpio1In.ExpandWhenAround = false;
            this.ledGpio1In.InactiveText = "Low";
            this.ledGpio1In.IsLedActive = false;
            this.ledGpio1In.Label = "GPIO1 Input";
            this.ledGpio1In.Location = new Prodige.Drawing.Vector(384F, 59.6488F);
            this.ledGpio1In.ShowLed = true;
            this.ledGpio1In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGpio1In.UseBackgroundRect = false;
            this.ledGpio2In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio2In.ActiveText = "High";
            this.ledGpio2In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio2In.ChangeBackgroundColors = false;
            this.ledGpio2In.ExpandWhenAround = false;
            this.ledGpio2In.InactiveText = "Low";
            this.ledGpio2In.IsLedActive = false;
            this.ledGpio2In.Label = "GPIO2 Input";
            this.ledGpio2In.Location = new Prodige.Drawing.Vector(384F, 40.76587F);
            this.ledGpio2In.ShowLed = true;
            this.ledGpio2In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGpio2In.UseBackgroundRect = false;
            this.ledGPI1.ActiveColor = System.Drawing.Color.Lime;
            this.ledGPI1.ActiveText = "High";
            this.ledGPI1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGPI1.ChangeBackgroundColors = false;
            this.ledGPI1.ExpandWhenAround = false;
            this.ledGPI1.InactiveText = "Low";
            this.ledGPI1.IsLedActive = false;
            this.ledGPI1.Label = "GPI1 Input";
            this.ledGPI1.Location = new Prodige.Drawing.Vector(259F, 45.88293F);
            this.ledGPI1.ShowLed = true;
            this.ledGPI1.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGPI1.UseBackgroundRect = false;
            this.ledGPI2.ActiveColor = System.Drawing.Color.Lime;
            this.ledGPI2.ActiveText = "High";
            this.ledGPI2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGPI2.ChangeBackgroundColors = false;
            this.ledGPI2.ExpandWhenAround = false;
            this.ledGPI2.InactiveText = "Low";
            this.ledGPI2.IsLedActive = false;
            this.ledGPI2.Label = "GPI2 Input";
            this.ledGPI2.Location = new Prodige.Drawing.Vector(259F, 27F);
            this.ledGPI2.ShowLed = true;
            this.ledGPI2.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGPI2.UseBackgroundRect = false;
            this.ledCmp1.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp1.ActiveText = "High";
            this.ledCmp1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp1.ChangeBackgroundColors = false;
            this.ledCmp1.ExpandWhenAround = false;
            this.ledCmp1.InactiveText = "Low";
            this.ledCmp1.IsLedActive = false;
            this.ledCmp1.Label = "CMP1 HI";
            this.ledCmp1.Location = new Prodige.Drawing.Vector(384F, 204.8293F);
            this.ledCmp1.ShowLed = true;
            this.ledCmp1.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp1.UseBackgroundRect = false;
            this.ledCmp2.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp2.ActiveText = "High";
            this.ledCmp2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp2.ChangeBackgroundColors = false;
            this.ledCmp2.ExpandWhenAround = false;
            this.ledCmp2.InactiveText = "Low";
            this.ledCmp2.IsLedActive = false;
            this.ledCmp2.Label = "CMP2 HI";
            this.ledCmp2.Location = new Prodige.Drawing.Vector(384F, 185.9463F);
            this.ledCmp2.ShowLed = true;
            this.ledCmp2.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp2.UseBackgroundRect = false;
            this.ledCmp3.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp3.ActiveText = "High";
            this.ledCmp3.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp3.ChangeBackgroundColors = false;
            this.ledCmp3.ExpandWhenAround = false;
            this.ledCmp3.InactiveText = "Low";
            this.ledCmp3.IsLedActive = false;
            this.ledCmp3.Label = "CMP3 HI";
            this.ledCmp3.Location = new Prodige.Drawing.Vector(384F, 167.0634F);
            this.ledCmp3.ShowLed = true;
            this.ledCmp3.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp3.UseBackgroundRect = false;
            this.ledCmp4.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp4.ActiveText = "High";
            this.ledCmp4.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp4.ChangeBackgroundColors = false;
            this.ledCmp4.ExpandWhenAround = false;
            this.ledCmp4.InactiveText = "Low";
            this.ledCmp4.IsLedActive = false;
            this.ledCmp4.Label = "CMP4 HI";
            this.ledCmp4.Location = new Prodige.Drawing.Vector(384F, 148.1805F);
            this.ledCmp4.ShowLed = true;
            this.ledCmp4.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp4.UseBackgroundRect = false;
            this.ledCmp5.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp5.ActiveText = "High";
            this.ledCmp5.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp5.ChangeBackgroundColors = false;
            this.ledCmp5.ExpandWhenAround = false;
            this.ledCmp5.InactiveText = "Low";
            this.ledCmp5.IsLedActive = false;
            this.ledCmp5.Label = "CMP5 HI";
            this.ledCmp5.Location = new Prodige.Drawing.Vector(384F, 129.2975F);
            this.ledCmp5.ShowLed = true;
            this.ledCmp5.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp5.UseBackgroundRect = false;
            this.ledCmp6.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp6.ActiveText = "High";
            this.ledCmp6.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp6.ChangeBackgroundColors = false;
            this.ledCmp6.ExpandWhenAround = false;
            this.ledCmp6.InactiveText = "Low";
            this.ledCmp6.IsLedActive = false;
            this.ledCmp6.Label = "CMP6 HI";
            this.ledCmp6.Location = new Prodige.Drawing.Vector(384F, 110.4146F);
            this.ledCmp6.ShowLed = true;
            this.ledCmp6.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp6.UseBackgroundRect = false;
            this.ledWP.ActiveColor = System.Drawing.Color.Red;
            this.ledWP.ActiveText = null;
            this.ledWP.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledWP.ChangeBackgroundColors = false;
            this.ledWP.ExpandWhenAround = false;
            this.ledWP.InactiveText = null;
            this.ledWP.IsLedActive = false;
            this.ledWP.Label = "Write protect";
            this.ledWP.Location = new Prodige.Drawing.Vector(259F, 27F);
            this.ledWP.ShowLed = true;
            this.ledWP.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledWP.UseBackgroundRect = false;
            this.ledWP.Visible = false;
            this.ledGpio3In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio3In.ActiveText = "High";
            this.ledGpio3In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio3In.ChangeBackgroundColors = false;
            this.ledGpio3In.ExpandWhenAround = false;
            this.ledGpio3In.InactiveText = "Low";
            this.ledGpio3In.IsLedActive = false;
            this.ledGpio3In.Label = "GPIO3 Input";
            this.ledGpio3In.Location = new Prodige.Drawing.Vector(384F, 21.88293F);
            this.ledGpio3In.ShowLed = true;
            this.ledGpio3In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGpio3In.UseBackgroundRect = false;
            this.pointText16.Location = new Prodige.Drawing.Vector(485.688F, 8.619997F);
            this.pointText16.Text = "Alert Pin";
            textAppearance3.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance3.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText16.TextAppearance = textAppearance3;
            this.pointText17.Location = new Prodige.Drawing.Vector(485.688F, 215.04F);
            this.pointText17.Text = "GPIO2 Output";
            textAppearance4.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance4.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText17.TextAppearance = textAppearance4;
            this.pointText18.Location = new Prodige.Drawing.Vector(485.688F, 185.04F);
            this.pointText18.Text = "GPIO1 Output";
            textAppearance5.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance5.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText18.TextAppearance = textAppearance5;
            this.lblWriteProtectOverlay.Location = new Prodige.Drawing.Vector(95.74744F, 256.3805F);
            this.lblWriteProtectOverlay.Rotation = 330F;
            this.lblWriteProtectOverlay.Text = "Write Protect";
            textAppearance6.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance6.Size = 36F;
            this.lblWriteProtectOverlay.TextAppearance = textAppearance6;
            this.lblWriteProtectOverlay.Visible = false;
            this.rectangle15.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle15.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle15.Location = new Prodige.Drawing.Vector(343F, 56F);
            this.rectangle15.Size = new Prodige.Drawing.FSize(95.8999F, 56.84003F);
            this.pointText27.Location = new Prodige.Drawing.Vector(348.4479F, 48.04001F);
            this.pointText27.Scaling = new Prodige.Drawing.Scaling(0.9F, 0.9F);
            this.pointText27.Text = "Hot Swap";
            textAppearance7.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance7.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText27.TextAppearance = textAppearance7;
            this.pointText12.Location = new Prodige.Drawing.Vector(96.71057F, 235.882F);
            this.pointText12.Text = "VAUX";
            textAppearance8.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance8.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText12.TextAppearance = textAppearance8;
            this.pointText19.Location = new Prodige.Drawing.Vector(104.6693F, 245.2463F);
            this.pointText19.Text = "VOUT";
            textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance9.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance9.Size = 9F;
            this.pointText19.TextAppearance = textAppearance9;
            this.pointText21.Location = new Prodige.Drawing.Vector(104.6693F, 253.0205F);
            this.pointText21.Text = "VSENSE";
            textAppearance10.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance10.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance10.Size = 9F;
            this.pointText21.TextAppearance = textAppearance10;
            this.pointText22.Location = new Prodige.Drawing.Vector(104.6693F, 260.7948F);
            this.pointText22.Text = "VGPIO";
            textAppearance11.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance11.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance11.Size = 9F;
            this.pointText22.TextAppearance = textAppearance11;
            this.pointText23.Location = new Prodige.Drawing.Vector(104.4871F, 268.569F);
            this.pointText23.Text = "POWER";
            textAppearance12.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance12.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance12.Size = 9F;
            this.pointText23.TextAppearance = textAppearance12;
            this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle3.Location = new Prodige.Drawing.Vector(91.67407F, 238.3158F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(22.95371F, 34.48955F);
            this.pointText24.Location = new Prodige.Drawing.Vector(485.688F, 246.56F);
            this.pointText24.Text = "GPIO3 Output";
            textAppearance13.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance13.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText24.TextAppearance = textAppearance13;
            this.pointText13.Location = new Prodige.Drawing.Vector(485.688F, 74.21999F);
            this.pointText13.Text = "FETs On";
            textAppearance14.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance14.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText13.TextAppearance = textAppearance14;
            this.pointText25.Location = new Prodige.Drawing.Vector(485.688F, 47.02F);
            this.pointText25.Text = "ON Pin";
            textAppearance15.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance15.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText25.TextAppearance = textAppearance15;
            this.pointText26.Location = new Prodige.Drawing.Vector(485.688F, 101.42F);
            this.pointText26.Text = "Good";
            textAppearance16.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance16.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText26.TextAppearance = textAppearance16;
            this.pointText1.Location = new Prodige.Drawing.Vector(95.00269F, 205.6744F);
            this.pointText1.Text = "SomeChip";
            textAppearance17.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance17.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText1.TextAppearance = textAppearance17;
            this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle4.Location = new Prodige.Drawing.Vector(96.01489F, 208.1082F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(14.20089F, 14.22532F);
            this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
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
            this.indicatorVSourceAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSourceAlarmHi.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVSourceAlarmHi.IsActive = false;
            this.indicatorVSourceAlarmHi.Location = new Prodige.Drawing.Vector(108.2319F, 265.1526F);
            this.indicatorVSourceAlarmHi.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVSourceAlarmHi.Text = "H";
            textAppearance18.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance18.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance18.Size = 6F;
            this.indicatorVSourceAlarmHi.TextAppearance = textAppearance18;
            this.indicatorVSourceAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSourceAlarmLo.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVSourceAlarmLo.IsActive = false;
            this.indicatorVSourceAlarmLo.Location = new Prodige.Drawing.Vector(105.2432F, 265.1526F);
            this.indicatorVSourceAlarmLo.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVSourceAlarmLo.Text = "L";
            textAppearance19.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance19.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance19.Size = 6F;
            this.indicatorVSourceAlarmLo.TextAppearance = textAppearance19;
            this.indicatorVGpioAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVGpioAlarmHi.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVGpioAlarmHi.IsActive = false;
            this.indicatorVGpioAlarmHi.Location = new Prodige.Drawing.Vector(108.2319F, 257.3784F);
            this.indicatorVGpioAlarmHi.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVGpioAlarmHi.Text = "H";
            textAppearance20.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance20.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance20.Size = 6F;
            this.indicatorVGpioAlarmHi.TextAppearance = textAppearance20;
            this.indicatorVGpioAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVGpioAlarmLo.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVGpioAlarmLo.IsActive = false;
            this.indicatorVGpioAlarmLo.Location = new Prodige.Drawing.Vector(105.2432F, 257.3784F);
            this.indicatorVGpioAlarmLo.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVGpioAlarmLo.Text = "L";
            textAppearance21.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance21.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance21.Size = 6F;
            this.indicatorVGpioAlarmLo.TextAppearance = textAppearance21;
            this.indicatorVSenseAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSenseAlarmHi.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVSenseAlarmHi.IsActive = false;
            this.indicatorVSenseAlarmHi.Location = new Prodige.Drawing.Vector(108.2319F, 249.6041F);
            this.indicatorVSenseAlarmHi.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVSenseAlarmHi.Text = "H";
            textAppearance22.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance22.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance22.Size = 6F;
            this.indicatorVSenseAlarmHi.TextAppearance = textAppearance22;
            this.indicatorVSenseAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSenseAlarmLo.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVSenseAlarmLo.IsActive = false;
            this.indicatorVSenseAlarmLo.Location = new Prodige.Drawing.Vector(105.2432F, 249.6041F);
            this.indicatorVSenseAlarmLo.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVSenseAlarmLo.Text = "L";
            textAppearance23.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance23.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance23.Size = 6F;
            this.indicatorVSenseAlarmLo.TextAppearance = textAppearance23;
            this.indicatorPowerAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorPowerAlarmHi.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorPowerAlarmHi.IsActive = false;
            this.indicatorPowerAlarmHi.Location = new Prodige.Drawing.Vector(108.2319F, 241.8298F);
            this.indicatorPowerAlarmHi.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorPowerAlarmHi.Text = "H";
            textAppearance24.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance24.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance24.Size = 6F;
            this.indicatorPowerAlarmHi.TextAppearance = textAppearance24;
            this.indicatorPowerAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorPowerAlarmLo.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorPowerAlarmLo.IsActive = false;
            this.indicatorPowerAlarmLo.Location = new Prodige.Drawing.Vector(105.2432F, 241.8298F);
            this.indicatorPowerAlarmLo.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorPowerAlarmLo.Text = "L";
            textAppearance25.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance25.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance25.Size = 6F;
            this.indicatorPowerAlarmLo.TextAppearance = textAppearance25;
            this.indicatorOV.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorOV.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorOV.IsActive = false;
            this.indicatorOV.Location = new Prodige.Drawing.Vector(103.4556F, 211.2057F);
            this.indicatorOV.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorOV.Text = "OV";
            textAppearance26.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance26.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance26.Size = 6F;
            this.indicatorOV.TextAppearance = textAppearance26;
            this.indicatorUV.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorUV.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorUV.IsActive = false;
            this.indicatorUV.Location = new Prodige.Drawing.Vector(100.4668F, 211.2057F);
            this.indicatorUV.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorUV.Text = "UV";
            textAppearance27.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance27.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance27.Size = 6F;
            this.indicatorUV.TextAppearance = textAppearance27;
            this.ledAlertPin.ActiveColor = System.Drawing.Color.Red;
            this.ledAlertPin.IsLedActive = false;
            this.ledAlertPin.Location = new Prodige.Drawing.Vector(458.1201F, -4.480003F);
            this.ledGpio2.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio2.IsLedActive = false;
            this.ledGpio2.Location = new Prodige.Drawing.Vector(458.1201F, 201.44F);
            this.ledGpio1.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio1.IsLedActive = false;
            this.ledGpio1.Location = new Prodige.Drawing.Vector(458.1201F, 171.44F);
            this.indicatorFETBad.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorFETBad.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorFETBad.IsActive = false;
            this.indicatorFETBad.Location = new Prodige.Drawing.Vector(360F, 64.88F);
            this.indicatorFETBad.Size = new Prodige.Drawing.FSize(21F, 42F);
            this.indicatorFETBad.Text = "FET Bad";
            textAppearance28.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance28.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance28.Size = 6F;
            textAppearance28.Vertical = true;
            this.indicatorFETBad.TextAppearance = textAppearance28;
            this.indicatorFETShort.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorFETShort.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorFETShort.IsActive = false;
            this.indicatorFETShort.Location = new Prodige.Drawing.Vector(381F, 64.88F);
            this.indicatorFETShort.Size = new Prodige.Drawing.FSize(21F, 42F);
            this.indicatorFETShort.Text = "FET Short";
            textAppearance29.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance29.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance29.Size = 6F;
            textAppearance29.Vertical = true;
            this.indicatorFETShort.TextAppearance = textAppearance29;
            this.ledGpio3.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio3.IsLedActive = false;
            this.ledGpio3.Location = new Prodige.Drawing.Vector(458.1201F, 232.96F);
            this.ledFetsOn.ActiveColor = System.Drawing.Color.Lime;
            this.ledFetsOn.IsLedActive = false;
            this.ledFetsOn.Location = new Prodige.Drawing.Vector(458.1201F, 61.11999F);
            this.ledOnPin.ActiveColor = System.Drawing.Color.Lime;
            this.ledOnPin.IsLedActive = false;
            this.ledOnPin.Location = new Prodige.Drawing.Vector(458.1201F, 33.92F);
            this.ledPGood.ActiveColor = System.Drawing.Color.Lime;
            this.ledPGood.IsLedActive = false;
            this.ledPGood.Location = new Prodige.Drawing.Vector(458.1201F, 88.31998F);
            this.indicatorOC.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorOC.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorOC.IsActive = false;
            this.indicatorOC.Location = new Prodige.Drawing.Vector(401.5999F, 64.88F);
            this.indicatorOC.Size = new Prodige.Drawing.FSize(21F, 42F);
            this.indicatorOC.Text = "OC";
            textAppearance30.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance30.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance30.Size = 6F;
            textAppearance30.Vertical = true;
            this.indicatorOC.TextAppearance = textAppearance30;
            this.energyMeter.ExpandWhenAround = true;
            this.energyMeter.Joules = 0D;
            this.energyMeter.Location = new Prodige.Drawing.Vector(37.99996F, -32.53634F);
            this.energyMeter.ScalingFactor = 3F;
            this.energyMeter.Size = new Prodige.Drawing.FSize(122.0001F, 113.0363F);
            this.energyMeter.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.BoundingBoxPosition, 0.2F, 0.2F);
            this.energyMeter.Watts = 0D;
            this.inputDial.DialValue = null;
            this.inputDial.ExpandWhenAround = true;
            this.inputDial.FloatValue = null;
            this.inputDial.HandSize = 8F;
            this.inputDial.Location = new Prodige.Drawing.Vector(54F, 95.00005F);
            this.inputDial.Max = 18F;
            this.inputDial.Min = 0F;
            this.inputDial.Ov = 12F;
            this.inputDial.OvLatched = false;
            this.inputDial.OvLive = false;
            this.inputDial.ScalingFactor = 2.3F;
            this.inputDial.ShowDiscreteDetents = true;
            this.inputDial.Size = new Prodige.Drawing.FSize(114.8818F, 120.045F);
            this.inputDial.Title = "Input";
            this.inputDial.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.BoundingBoxPosition, 0.2F, 0.5F);
            this.inputDial.Uv = 6F;
            this.inputDial.UvLatched = false;
            this.inputDial.UvLive = false;
            this.inputDial.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            this.vgpioDIal.DialValue = null;
            this.vgpioDIal.ExpandWhenAround = true;
            this.vgpioDIal.FloatValue = null;
            this.vgpioDIal.HandSize = 35F;
            this.vgpioDIal.Location = new Prodige.Drawing.Vector(339F, 177.955F);
            this.vgpioDIal.Max = 18F;
            this.vgpioDIal.Min = 0F;
            this.vgpioDIal.Ov = 12F;
            this.vgpioDIal.OvLatched = false;
            this.vgpioDIal.OvLive = false;
            this.vgpioDIal.ScalingFactor = 2.3F;
            this.vgpioDIal.ShowDiscreteDetents = false;
            this.vgpioDIal.Size = new Prodige.Drawing.FSize(114.8818F, 120.045F);
            this.vgpioDIal.Title = "VGPIO";
            this.vgpioDIal.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.BoundingBoxPosition, 0.8F, 0.5F);
            this.vgpioDIal.Uv = 6F;
            this.vgpioDIal.UvLatched = false;
            this.vgpioDIal.UvLive = false;
            this.vgpioDIal.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            this.vsourceDial.DialValue = null;
            this.vsourceDial.ExpandWhenAround = true;
            this.vsourceDial.FloatValue = null;
            this.vsourceDial.HandSize = 35F;
            this.vsourceDial.Location = new Prodige.Drawing.Vector(192F, -1.044952F);
            this.vsourceDial.Max = 18F;
            this.vsourceDial.Min = 0F;
            this.vsourceDial.Ov = 12F;
            this.vsourceDial.OvLatched = false;
            this.vsourceDial.OvLive = false;
            this.vsourceDial.ScalingFactor = 2.3F;
            this.vsourceDial.ShowDiscreteDetents = false;
            this.vsourceDial.Size = new Prodige.Drawing.FSize(114.8818F, 120.045F);
            this.vsourceDial.Title = "VOUT";
            this.vsourceDial.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.BoundingBoxPosition, 0.4999999F, 0.2F);
            this.vsourceDial.Uv = 6F;
            this.vsourceDial.UvLatched = false;
            this.vsourceDial.UvLive = false;
            this.vsourceDial.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            this.vsenseDial.DialValue = null;
            this.vsenseDial.ExpandWhenAround = true;
            this.vsenseDial.FloatValue = null;
            this.vsenseDial.HandSize = 35F;
            this.vsenseDial.Location = new Prodige.Drawing.Vector(192F, 95.00005F);
            this.vsenseDial.Max = 18F;
            this.vsenseDial.Min = 0F;
            this.vsenseDial.Ov = 12F;
            this.vsenseDial.OvLatched = false;
            this.vsenseDial.OvLive = false;
            this.vsenseDial.ScalingFactor = 2.3F;
            this.vsenseDial.ShowDiscreteDetents = false;
            this.vsenseDial.Size = new Prodige.Drawing.FSize(114.8818F, 120.045F);
            this.vsenseDial.Title = "VSENSE";
            this.vsenseDial.Uv = 6F;
            this.vsenseDial.UvLatched = false;
            this.vsenseDial.UvLive = false;
            this.vsenseDial.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            this.powerDial.DialValue = null;
            this.powerDial.ExpandWhenAround = true;
            this.powerDial.FloatValue = null;
            this.powerDial.HandSize = 35F;
            this.powerDial.Location = new Prodige.Drawing.Vector(192F, 191.045F);
            this.powerDial.Max = 18F;
            this.powerDial.Min = 0F;
            this.powerDial.Ov = 12F;
            this.powerDial.OvLatched = false;
            this.powerDial.OvLive = false;
            this.powerDial.ScalingFactor = 2.3F;
            this.powerDial.ShowDiscreteDetents = false;
            this.powerDial.Size = new Prodige.Drawing.FSize(114.8818F, 120.045F);
            this.powerDial.Title = "POWER";
            this.powerDial.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.BoundingBoxPosition, 0.5F, 0.5F);
            this.powerDial.Uv = 6F;
            this.powerDial.UvLatched = false;
            this.powerDial.UvLive = false;
            this.powerDial.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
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
            this.ledGpio1In.EndInit();
            this.ledGpio2In.EndInit();
            this.ledGPI1.EndInit();
            this.ledGPI2.EndInit();
            this.ledCmp1.EndInit();
            this.ledCmp2.EndInit();
            this.ledCmp3.EndInit();
            this.ledCmp4.EndInit();
            this.ledCmp5.EndInit();
            this.ledCmp6.EndInit();
            this.ledWP.EndInit();
            this.ledGpio3In.EndInit();
            this.ledAlertPin.EndInit();
            this.ledGpio2.EndInit();
            this.ledGpio1.EndInit();
            this.ledGpio3.EndInit();
            this.ledFetsOn.EndInit();
            this.ledOnPin.EndInit();
            this.ledPGood.EndInit();
            this.energyMeter.EndInit();
            this.inputDial.EndInit();
            this.vgpioDIal.EndInit();
            this.vsourceDial.EndInit();
            this.vsenseDial.EndInit();
            this.powerDial.EndInit();
            this.EndInit();
        }

        /// <summary>
        /// Each of the five dials has its Click event wired to this handler. The command for a
        /// sense or power dial click is chosen in OnClick instead.
        /// </summary>
        private void vsourceDial_Click(object sender, InputEventArgs e)
        {
        }
    }
}
