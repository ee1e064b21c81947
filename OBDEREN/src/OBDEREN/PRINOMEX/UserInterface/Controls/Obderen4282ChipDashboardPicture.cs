/*
 * Shows the live state of one power-monitoring chip as a picture of lights, fault flags, four
 * telemetry dials and an energy meter. The constructor lays out every element once. After that,
 * each UpdateChipStatus call stores the chip and calls updateGUI, which connects the chip to its
 * property bag and copies status bits, latched log bits, converted readings and alarm thresholds
 * onto the elements. Clicks are routed through OnClick, which maps the dial that was hit to a
 * PMBus command and passes it to the application controller. updateGUI needs _chip, so
 * UpdateChipStatus must run before any refresh.
 */
using System;
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using Linear.Common;
using Linear.Common.Utilities;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Dashboard picture for one chip. It shows status lights, fault and alarm flags, four
    /// telemetry dials with their alarm limits, and an energy meter, all refreshed from the chip's
    /// register model on each status update.
    /// </summary>
    public class Obderen4282ChipDashboardPicture : SelectablePicture, IChipDashboardPicture
    {
        /// <summary>
        /// Until the first UpdateChipStatus, every light and indicator is off and every dial shows
        /// the layout defaults: range 0 to 18, OV mark 12 and UV mark 6, with no value.
        /// </summary>
        public Obderen4282ChipDashboardPicture()
        {
            InitializeComponent();
        }

        #region IChipDashboardPicture implementation
        /// <summary>
        /// Always reports true. The setter ignores its value, so callers cannot turn the gradient
        /// display off.
        /// </summary>
        public bool EnableGradientDisplay
        {
            get { return true; }
            set { return; }
        }
        /// <summary>
        /// The ColorMap argument is not used. The chip is stored and then the whole display is
        /// redrawn from it.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip)
        {
            // The direct cast throws InvalidCastException for any chip that is not a
            // CObderen4282Chip, so this picture must only be given that chip type.
            _chip = (CltPmbusSystemFactory.CObderen4282Chip) chip;

            // _chip has to be assigned first because updateGUI reads it straight away. A new chip
            // passed in here replaces the old one for every later refresh.
            updateGUI();
        }

        #endregion

        /// <summary>
        /// Maps the clicked dial to the register it displays. Clicking the input dial selects the
        /// meter register.
        /// </summary>
        public override void OnClick(Prodige.Drawing.InputEventArgs args)
        {
            // This starting value is never sent. Every branch that leaves handled true assigns its
            // own command, and the else branch stops the selection.
            CltPmbusCommand command = CltPmbusCommand.POWER_OBDEREN4281__SLASH__2;
            bool handled = true;

            // The checks run in order and the first matching dial wins, so if one click touches
            // several dials the earlier branch decides.
            if (args.AffectedElements.Contains(inputDial))
            {
                command = CltPmbusCommand.METER_OBDEREN4281__SLASH__2;
            }
            else if (args.AffectedElements.Contains(vgpioDIal))
            {
                command = CltPmbusCommand.VGPIO_OBDEREN4281__SLASH__2;
            }
            else if (args.AffectedElements.Contains(vsenseDial))
            {
                command = CltPmbusCommand.VSENSE_OBDEREN4281__SLASH__2;
            }
            else if (args.AffectedElements.Contains(vsourceDial))
            {
                command = CltPmbusCommand.VSOURCE_OBDEREN4281__SLASH__2;
            }
            else if (args.AffectedElements.Contains(powerDial))
            {
                command = CltPmbusCommand.POWER_OBDEREN4281__SLASH__2;
            }
            else
            {
                handled = false;
            }

            // A command is selected only when a dial was hit. Otherwise the click is passed to the
            // base class.
            if (handled)
                ObjectFactory.GetInstance<IApplicationController>().SelectedCommand(command);

            // This test is the complement of the one above, so each click runs exactly one of the
            // two actions: selecting a command or calling the base handler.
            if (!handled)
            {
                base.OnClick(args);
            }
        }

        /// <summary>
        /// Rebuilds every indicator from the chip's model and property bag. It assumes _chip has
        /// already been set by UpdateChipStatus.
        /// </summary>
        private void updateGUI()
        {
            // One bag is fetched per refresh. The model connection and every field lookup below
            // use it, so all values shown come from the same bag.
            PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(_chip);
            // The chip is connected to its property bag before Model is read and before any field
            // values are taken from that bag.
            _chip.ConnectToPropBag(bag);

            Obderen4282ChipModel m = _chip.Model;

            // Each light takes its STATUS bit directly, so a true bit lights it in that light's
            // active colour.
            ledFetsOn.IsLedActive = m.STATUS.ON_STATUS;
            ledGpio1.IsLedActive = m.STATUS.GPIO1_STATUS;
            ledGpio2.IsLedActive = m.STATUS.GPIO2_STATUS;
            ledGpio3.IsLedActive = m.STATUS.GPIO3_STATUS;
            // This light is on when ALERTB_STATUS is false, so it is the inverse of the flag,
            // unlike the other lights.
            ledAlertPin.IsLedActive = !m.STATUS.ALERTB_STATUS;
            ledOnPin.IsLedActive = m.STATUS.ON_PIN_STATUS;
            ledPGood.IsLedActive = m.STATUS.POWER_GOOD_STATUS; 

            // These flags follow the current STATUS bits, so each one goes dark as soon as its bit
            // clears.
            indicatorFETBad.IsActive = m.STATUS.FET_BAD_COOLDOWN_STATUS;
            indicatorFETShort.IsActive = m.STATUS.FET_SHORT_PRESENT;
            indicatorOC.IsActive = m.STATUS.OC_COOLDOWN_STATUS;
            indicatorOV.IsActive = m.STATUS.OV_STATUS;
            indicatorUV.IsActive = m.STATUS.UV_STATUS;

            // These alarm flags read ADC_ALERT_LOG, the same source as the latched marks on the
            // dials below. Each flag therefore agrees with its dial's latched mark.
            indicatorPowerAlarmHi.IsActive = m.ADC_ALERT_LOG.POWER_ALARM_HIGH;
            indicatorPowerAlarmLo.IsActive = m.ADC_ALERT_LOG.POWER_ALARM_LOW;
            indicatorVGpioAlarmHi.IsActive = m.ADC_ALERT_LOG.GPIO_ALARM_HIGH;
            indicatorVGpioAlarmLo.IsActive = m.ADC_ALERT_LOG.GPIO_ALARM_LOW;
            indicatorVSenseAlarmHi.IsActive = m.ADC_ALERT_LOG.VSENSE_ALARM_HIGH;
            indicatorVSenseAlarmLo.IsActive = m.ADC_ALERT_LOG.VSENSE_ALARM_LOW;
            indicatorVSourceAlarmHi.IsActive = m.ADC_ALERT_LOG.VSOURCE_ALARM_HIGH;
            indicatorVSourceAlarmLo.IsActive = m.ADC_ALERT_LOG.VSOURCE_ALARM_LOW;

            // Fields are looked up by the command name. The power field is read again further down
            // for the power dial.
            FieldValuePair powerVal = bag.GetFieldValuePair(CltPmbusCommand.POWER_OBDEREN4281__SLASH__2.Name);
            FieldValuePair energyVal = bag.GetFieldValuePair(CltPmbusCommand.METER_OBDEREN4281__SLASH__2.Name);


            // The meter and the power dial read the same POWER field through the same converter,
            // so they show the same watts.
            energyMeter.Watts = CltObderen4282PowerConverter.GetPower(powerVal);
            energyMeter.Joules = CltObderen4282MeterEnergyConverter.GetEnergyJoules(energyVal);

            // Latched marks come from the fault log and live marks come from the current status,
            // so a fault that has cleared stays marked as latched.
            inputDial.OvLatched = m.FAULT_LOG.OV_FAULT;
            // Only the four OV/UV marks of the input dial are updated. Its value, text and limits
            // keep what InitializeComponent set.
            inputDial.OvLive = m.STATUS.OV_STATUS;
            inputDial.UvLatched = m.FAULT_LOG.UV_FAULT;
            inputDial.UvLive = m.STATUS.UV_STATUS;
 
            // VSense
            double vSenseAmps = CltObderen4282VSenseTelemetryConverter.GetCurrent(bag.GetFieldValuePair(CltPmbusCommand.VSENSE_OBDEREN4281__SLASH__2.Name));
            // These doubles feed the live comparisons. The dial marks below read the same model
            // properties again.
            double vSenseAlertAmpsMax = m.VSENSE_ALARM_MAX.AlarmThresholdAmps;
            double vSenseAlertAmpsMin = m.VSENSE_ALARM_MIN.AlarmThresholdAmps;

            // The dial limits are floats, so the double thresholds lose precision here. The live
            // comparisons below use the full double values.
            vsenseDial.Ov = (float) m.VSENSE_ALARM_MAX.AlarmThresholdAmps;
            vsenseDial.Uv = (float) m.VSENSE_ALARM_MIN.AlarmThresholdAmps;
            vsenseDial.OvLatched = m.ADC_ALERT_LOG.VSENSE_ALARM_HIGH;
            // Live flags are worked out here from the reading and the threshold, and they include
            // equality. Latched flags come from ADC_ALERT_LOG. For example, 5.00 A against a 5.00
            // A maximum counts as over.
            vsenseDial.OvLive = vSenseAmps >= vSenseAlertAmpsMax;
            vsenseDial.UvLatched = m.ADC_ALERT_LOG.VSENSE_ALARM_LOW;
            vsenseDial.UvLive = vSenseAmps <= vSenseAlertAmpsMin;
            // DialValue takes the unrounded reading, while FloatValue gets the two-decimal text.
            vsenseDial.DialValue = vSenseAmps;

            // Shows two decimals with the unit suffix, so 1.234 A appears rounded to two places.
            vsenseDial.FloatValue = NumUtil.FormatNum(vSenseAmps, 2, "A", false);

            // VSource
            double vSourceVolts = CltObderen4282VSourceTelemetryConverter.GetVoltage(bag.GetFieldValuePair(CltPmbusCommand.VSOURCE_OBDEREN4281__SLASH__2.Name));
            // VSource thresholds come from AlarmThresholdVolts and the VSense thresholds from
            // AlarmThresholdAmps. Each dial reads its own register pair.
            double vSourceAlertVoltsMax = m.VSOURCE_ALARM_MAX.AlarmThresholdVolts;
            double vSourceAlertVoltsMin = m.VSOURCE_ALARM_MIN.AlarmThresholdVolts;

            vsourceDial.Ov = (float) vSourceAlertVoltsMax;
            vsourceDial.Uv = (float) vSourceAlertVoltsMin;
            vsourceDial.OvLatched = m.ADC_ALERT_LOG.VSOURCE_ALARM_HIGH;
            // Same inclusive test as VSense. A 12.00 V reading against a 12.00 V maximum sets
            // OvLive, and against a 12.00 V minimum it sets UvLive too.
            vsourceDial.OvLive = vSourceVolts >= vSourceAlertVoltsMax;
            vsourceDial.UvLatched = m.ADC_ALERT_LOG.VSOURCE_ALARM_LOW;
            vsourceDial.UvLive = vSourceVolts <= vSourceAlertVoltsMin;
            vsourceDial.DialValue = vSourceVolts;

            vsourceDial.FloatValue = NumUtil.FormatNum(vSourceVolts, 2, "V", false);

            // Power
            double powerWatts = CltObderen4282PowerConverter.GetPower(bag.GetFieldValuePair(CltPmbusCommand.POWER_OBDEREN4281__SLASH__2.Name));
            // The power and GPIO thresholds are read from AlarmThreshold, while the other two
            // dials use unit-named properties.
            double powerAlertWattsMax = m.POWER_ALARM_MAX.AlarmThreshold;
            double powerAlertWattsMin = m.POWER_ALARM_MIN.AlarmThreshold;

            powerDial.Ov = (float) powerAlertWattsMax;
            powerDial.Uv = (float) powerAlertWattsMin;
            powerDial.OvLatched = m.ADC_ALERT_LOG.POWER_ALARM_HIGH;
            // Unlike the GPIO dial below, power is compared without rounding. 10.0004 W against a
            // 10.0000 W maximum counts as over, and 9.9996 W does not.
            powerDial.OvLive = powerWatts >= powerAlertWattsMax;
            powerDial.UvLatched = m.ADC_ALERT_LOG.POWER_ALARM_LOW;
            powerDial.UvLive = powerWatts <= powerAlertWattsMin;
            powerDial.DialValue = powerWatts;

            powerDial.FloatValue = NumUtil.FormatNum(powerWatts, 2, "W", false);

            // VGPIO
            double vGpioVolts = CltObderen4282VGpioTelemetryConverter.GetVoltage(bag.GetFieldValuePair(CltPmbusCommand.VGPIO_OBDEREN4281__SLASH__2.Name));
            // The VGPIO thresholds are taken whatever the GND/GPIO mode chosen for the title at
            // the end.
            double vGpioAlertVoltsMax = m.VGPIO_ALARM_MAX.AlarmThreshold;
            double vGpioAlertVoltsMin = m.VGPIO_ALARM_MIN.AlarmThreshold;

            vgpioDIal.Ov = (float) vGpioAlertVoltsMax;
            vgpioDIal.Uv = (float) vGpioAlertVoltsMin;

            vgpioDIal.FloatValue = NumUtil.FormatNum(vGpioVolts, 2, "V", false);
            vgpioDIal.OvLatched = m.ADC_ALERT_LOG.GPIO_ALARM_HIGH;
            // Both sides are rounded to three decimals before comparing, so a reading within
            // rounding of the limit still counts as reaching it. For example, 2.9996 V and a
            // 3.0004 V maximum both round to 3.000, and OvLive becomes true.
            vgpioDIal.OvLive = Math.Round(vGpioVolts, 3) >= Math.Round(vGpioAlertVoltsMax, 3);
            vgpioDIal.UvLatched = m.ADC_ALERT_LOG.GPIO_ALARM_LOW;
            // The low side rounds the same way. A 0.0004 V reading against a 0 V minimum becomes
            // 0.000 <= 0.000, so UvLive is set.
            vgpioDIal.UvLive = Math.Round(vGpioVolts, 3) <= Math.Round(vGpioAlertVoltsMin, 3);
            vgpioDIal.DialValue = vGpioVolts;
            vgpioDIal.FloatValue = NumUtil.FormatNum(vGpioVolts, 2, "V", false);

            // The dial title follows ILIM_ADJUST.GPIO_MODE, showing "GPIO" when it is set and
            // "GND" otherwise.
            vgpioDIal.Title = m.ILIM_ADJUST.GPIO_MODE ? "GPIO" : "GND";
        }

        /// <summary>
        /// Sets the low indicator to the UV threshold and the high indicator to the OV threshold.
        /// The config argument is not read.
        /// </summary>
        private void setComparatorThresholds(Obderen2933ComparatorDashboardIndicator loIndicator, Obderen2933ComparatorDashboardIndicator hiIndicator, Obderen2937VThresholdRegModel thr, Obderen2937VRangeRegModel config)
        {
            // The threshold goes to the low indicator with false and to the high indicator with
            // true, so that flag tells each indicator which side it marks.
            loIndicator.SetThreshold(thr.uv_threshold, false);
            hiIndicator.SetThreshold(thr.ov_threshold, true);
        }

        #region Component Designer generated code


        /// <summary>
        /// Creates every element, sets its style, position and start state, then adds the elements
        /// to this picture's Elements. The BeginInit/EndInit pairs from ISupportInitialize bracket
        /// all property setting. group1 and group2 are set invisible, so their contents are hidden
        /// with them. That includes the alarm and OV/UV indicators that updateGUI updates.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill1 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill1 = new Prodige.Drawing.Styles.PathGradientFill((Prodige.Drawing.Styles.GradientType)(Prodige.Drawing.Styles.GradientType.Center));
            Prodige.Drawing.Styles.TextAppearance textAppearance19 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance20 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance21 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance22 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance23 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance29 = new Prodige.Drawing.Styles.TextAppearance(System.Drawing.Color.FromArgb(((int) (((byte) (92)))), ((int) (((byte) (255)))), ((int) (((byte) (0)))), ((int) (((byte) (0))))));
            Prodige.Drawing.Styles.TextAppearance textAppearance37 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance38 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance39 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance40 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance41 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance42 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance43 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance44 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance45 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance46 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance47 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance48 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance49 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance50 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance51 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance52 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance53 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance54 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance55 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance56 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance57 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance58 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance59 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance60 = new Prodige.Drawing.Styles.TextAppearance();
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle7 = new Prodige.Drawing.Rectangle();
            this.pointText10 = new Prodige.Drawing.PointText();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.group1 = new Prodige.Drawing.Group();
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
            this.ledAlertPin = new VirtualLED();
            this.ledGpio2 = new VirtualLED();
            this.ledGpio1 = new VirtualLED();
            this.indicatorFETBad = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.indicatorFETShort = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.ledGpio3 = new VirtualLED();
            this.ledFetsOn = new VirtualLED();
            this.ledOnPin = new VirtualLED();
            this.ledPGood = new VirtualLED();
            this.indicatorOC = new OBDEREN.PRINOMEX.UserInterface.Controls.FaultIndicatorRectangle();
            this.energyMeter = new OBDEREN.PRINOMEX.UserInterface.Controls.electricity_meter.Picture1();
            this.inputDial = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.vgpioDIal = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.vsourceDial = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.vsenseDial = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            this.powerDial = new OBDEREN.PRINOMEX.UserInterface.Controls.TelemetryStatusDial();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio1In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio2In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGPI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGPI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledWP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio3In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledAlertPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledFetsOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledOnPin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledPGood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.energyMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.inputDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.vgpioDIal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.vsourceDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.vsenseDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.powerDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            // 
            // rectangle9
            // 
            this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
            linearGradientFill1.Angle = 235F;
            linearGradientFill1.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill1.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle9.Fill = linearGradientFill1;
            this.rectangle9.Location = new Prodige.Drawing.Vector(62F, 194F);
            this.rectangle9.Size = new Prodige.Drawing.FSize(76F, 109F);
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            pathGradientFill1.BlendFocus = 0F;
            pathGradientFill1.BlendFocusScale = 1F;
            pathGradientFill1.EndColor = System.Drawing.Color.FromArgb(((int) (((byte) (139)))), ((int) (((byte) (128)))), ((int) (((byte) (0)))), ((int) (((byte) (0)))));
            pathGradientFill1.EndOpacity = 0.5450981F;
            pathGradientFill1.FocusPoint = new Prodige.Drawing.Vector(0.100706F, 0.2929936F);
            pathGradientFill1.PathType = Prodige.Drawing.Styles.PathType.Rectangle;
            pathGradientFill1.StartColor = System.Drawing.Color.FromArgb(((int) (((byte) (249)))), ((int) (((byte) (231)))), ((int) (((byte) (207)))), ((int) (((byte) (207)))));
            pathGradientFill1.StartOpacity = 0.9764706F;
            this.rectangle1.Fill = pathGradientFill1;
            this.rectangle1.Location = new Prodige.Drawing.Vector(40F, -11F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(442.5F, 277F);
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.Location = new Prodige.Drawing.Vector(268F, 185.2887F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(82.95041F, 31.7113F);
            this.rectangle2.Text = "GPIO1";
            this.rectangle2.Visible = false;
            // 
            // rectangle7
            // 
            this.rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle7.Location = new Prodige.Drawing.Vector(276F, 218.7835F);
            this.rectangle7.Size = new Prodige.Drawing.FSize(106F, 14.2165F);
            this.rectangle7.Text = "GPIO2";
            textAppearance19.Size = 8F;
            this.rectangle7.TextAppearance = textAppearance19;
            this.rectangle7.Visible = false;
            // 
            // pointText10
            // 
            this.pointText10.Location = new Prodige.Drawing.Vector(330.7679F, 1F);
            this.pointText10.Text = "GPIO Input";
            textAppearance20.FontStyle = System.Drawing.FontStyle.Bold;
            this.pointText10.TextAppearance = textAppearance20;
            // 
            // rectangle8
            // 
            this.rectangle8.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle8.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle8.Location = new Prodige.Drawing.Vector(257F, 13F);
            this.rectangle8.Size = new Prodige.Drawing.FSize(145F, 238F);
            // 
            // group1
            // 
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
            // 
            // ledGpio1In
            // 
            this.ledGpio1In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio1In.ActiveText = "ON";
            this.ledGpio1In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio1In.ChangeBackgroundColors = false;
            this.ledGpio1In.ExpandWhenAround = false;
            this.ledGpio1In.InactiveText = "OFF";
            this.ledGpio1In.IsLedActive = false;
            this.ledGpio1In.Label = "GPIO1";
            this.ledGpio1In.Location = new Prodige.Drawing.Vector(384F, 59.6488F);
            this.ledGpio1In.ShowLed = true;
            this.ledGpio1In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGpio1In.UseBackgroundRect = false;
            // 
            // ledGpio2In
            // 
            this.ledGpio2In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio2In.ActiveText = "ON";
            this.ledGpio2In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio2In.ChangeBackgroundColors = false;
            this.ledGpio2In.ExpandWhenAround = false;
            this.ledGpio2In.InactiveText = "OFF";
            this.ledGpio2In.IsLedActive = false;
            this.ledGpio2In.Label = "GPIO2";
            this.ledGpio2In.Location = new Prodige.Drawing.Vector(384F, 40.76587F);
            this.ledGpio2In.ShowLed = true;
            this.ledGpio2In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGpio2In.UseBackgroundRect = false;
            // 
            // ledGPI1
            // 
            this.ledGPI1.ActiveColor = System.Drawing.Color.Lime;
            this.ledGPI1.ActiveText = "ON";
            this.ledGPI1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGPI1.ChangeBackgroundColors = false;
            this.ledGPI1.ExpandWhenAround = false;
            this.ledGPI1.InactiveText = "OFF";
            this.ledGPI1.IsLedActive = false;
            this.ledGPI1.Label = "GPI1";
            this.ledGPI1.Location = new Prodige.Drawing.Vector(259F, 45.88293F);
            this.ledGPI1.ShowLed = true;
            this.ledGPI1.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGPI1.UseBackgroundRect = false;
            // 
            // ledGPI2
            // 
            this.ledGPI2.ActiveColor = System.Drawing.Color.Lime;
            this.ledGPI2.ActiveText = "ON";
            this.ledGPI2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGPI2.ChangeBackgroundColors = false;
            this.ledGPI2.ExpandWhenAround = false;
            this.ledGPI2.InactiveText = "OFF";
            this.ledGPI2.IsLedActive = false;
            this.ledGPI2.Label = "GPI2";
            this.ledGPI2.Location = new Prodige.Drawing.Vector(259F, 27F);
            this.ledGPI2.ShowLed = true;
            this.ledGPI2.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGPI2.UseBackgroundRect = false;
            // 
            // ledCmp1
            // 
            this.ledCmp1.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp1.ActiveText = "ON";
            this.ledCmp1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp1.ChangeBackgroundColors = false;
            this.ledCmp1.ExpandWhenAround = false;
            this.ledCmp1.InactiveText = "OFF";
            this.ledCmp1.IsLedActive = false;
            this.ledCmp1.Label = "CMP1";
            this.ledCmp1.Location = new Prodige.Drawing.Vector(384F, 204.8293F);
            this.ledCmp1.ShowLed = true;
            this.ledCmp1.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp1.UseBackgroundRect = false;
            // 
            // ledCmp2
            // 
            this.ledCmp2.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp2.ActiveText = "ON";
            this.ledCmp2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp2.ChangeBackgroundColors = false;
            this.ledCmp2.ExpandWhenAround = false;
            this.ledCmp2.InactiveText = "OFF";
            this.ledCmp2.IsLedActive = false;
            this.ledCmp2.Label = "CMP2";
            this.ledCmp2.Location = new Prodige.Drawing.Vector(384F, 185.9463F);
            this.ledCmp2.ShowLed = true;
            this.ledCmp2.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp2.UseBackgroundRect = false;
            // 
            // ledCmp3
            // 
            this.ledCmp3.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp3.ActiveText = "ON";
            this.ledCmp3.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp3.ChangeBackgroundColors = false;
            this.ledCmp3.ExpandWhenAround = false;
            this.ledCmp3.InactiveText = "OFF";
            this.ledCmp3.IsLedActive = false;
            this.ledCmp3.Label = "CMP3";
            this.ledCmp3.Location = new Prodige.Drawing.Vector(384F, 167.0634F);
            this.ledCmp3.ShowLed = true;
            this.ledCmp3.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp3.UseBackgroundRect = false;
            // 
            // ledCmp4
            // 
            this.ledCmp4.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp4.ActiveText = "ON";
            this.ledCmp4.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp4.ChangeBackgroundColors = false;
            this.ledCmp4.ExpandWhenAround = false;
            this.ledCmp4.InactiveText = "OFF";
            this.ledCmp4.IsLedActive = false;
            this.ledCmp4.Label = "CMP4";
            this.ledCmp4.Location = new Prodige.Drawing.Vector(384F, 148.1805F);
            this.ledCmp4.ShowLed = true;
            this.ledCmp4.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp4.UseBackgroundRect = false;
            // 
            // ledCmp5
            // 
            this.ledCmp5.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp5.ActiveText = "ON";
            this.ledCmp5.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp5.ChangeBackgroundColors = false;
            this.ledCmp5.ExpandWhenAround = false;
            this.ledCmp5.InactiveText = "OFF";
            this.ledCmp5.IsLedActive = false;
            this.ledCmp5.Label = "CMP5";
            this.ledCmp5.Location = new Prodige.Drawing.Vector(384F, 129.2975F);
            this.ledCmp5.ShowLed = true;
            this.ledCmp5.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp5.UseBackgroundRect = false;
            // 
            // ledCmp6
            // 
            this.ledCmp6.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp6.ActiveText = "ON";
            this.ledCmp6.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp6.ChangeBackgroundColors = false;
            this.ledCmp6.ExpandWhenAround = false;
            this.ledCmp6.InactiveText = "OFF";
            this.ledCmp6.IsLedActive = false;
            this.ledCmp6.Label = "CMP6";
            this.ledCmp6.Location = new Prodige.Drawing.Vector(384F, 110.4146F);
            this.ledCmp6.ShowLed = true;
            this.ledCmp6.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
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
            this.ledWP.Label = "W/P";
            this.ledWP.Location = new Prodige.Drawing.Vector(259F, 27F);
            this.ledWP.ShowLed = true;
            this.ledWP.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledWP.UseBackgroundRect = false;
            this.ledWP.Visible = false;
            // 
            // ledGpio3In
            // 
            this.ledGpio3In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio3In.ActiveText = "ON";
            this.ledGpio3In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio3In.ChangeBackgroundColors = false;
            this.ledGpio3In.ExpandWhenAround = false;
            this.ledGpio3In.InactiveText = "OFF";
            this.ledGpio3In.IsLedActive = false;
            this.ledGpio3In.Label = "GPIO3";
            this.ledGpio3In.Location = new Prodige.Drawing.Vector(384F, 21.88293F);
            this.ledGpio3In.ShowLed = true;
            this.ledGpio3In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGpio3In.UseBackgroundRect = false;
            // 
            // pointText16
            // 
            this.pointText16.Location = new Prodige.Drawing.Vector(485.688F, 8.619997F);
            this.pointText16.Text = "GPI2";
            textAppearance21.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance21.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText16.TextAppearance = textAppearance21;
            // 
            // pointText17
            // 
            this.pointText17.Location = new Prodige.Drawing.Vector(485.688F, 215.04F);
            this.pointText17.Text = "GPIO2";
            textAppearance22.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance22.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText17.TextAppearance = textAppearance22;
            // 
            // pointText18
            // 
            this.pointText18.Location = new Prodige.Drawing.Vector(485.688F, 185.04F);
            this.pointText18.Text = "GPIO1";
            textAppearance23.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance23.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText18.TextAppearance = textAppearance23;
            // 
            // lblWriteProtectOverlay
            // 
            this.lblWriteProtectOverlay.Location = new Prodige.Drawing.Vector(95.74744F, 256.3805F);
            this.lblWriteProtectOverlay.Rotation = 330F;
            this.lblWriteProtectOverlay.Text = "Write Protect";
            textAppearance29.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance29.Size = 36F;
            this.lblWriteProtectOverlay.TextAppearance = textAppearance29;
            this.lblWriteProtectOverlay.Visible = false;
            // 
            // rectangle15
            // 
            this.rectangle15.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle15.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle15.Location = new Prodige.Drawing.Vector(343F, 56F);
            this.rectangle15.Size = new Prodige.Drawing.FSize(95.8999F, 56.84003F);
            // 
            // pointText27
            // 
            this.pointText27.Location = new Prodige.Drawing.Vector(348.4479F, 48.04001F);
            this.pointText27.Scaling = new Prodige.Drawing.Scaling(0.9F, 0.9F);
            this.pointText27.Text = "DC \'2326";
            textAppearance37.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance37.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText27.TextAppearance = textAppearance37;
            // 
            // pointText12
            // 
            this.pointText12.Location = new Prodige.Drawing.Vector(96.71057F, 235.882F);
            this.pointText12.Text = "GPI-";
            textAppearance38.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance38.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText12.TextAppearance = textAppearance38;
            // 
            // pointText19
            // 
            this.pointText19.Location = new Prodige.Drawing.Vector(104.6693F, 245.2463F);
            this.pointText19.Text = "GPI1";
            textAppearance39.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance39.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance39.Size = 9F;
            this.pointText19.TextAppearance = textAppearance39;
            // 
            // pointText21
            // 
            this.pointText21.Location = new Prodige.Drawing.Vector(104.6693F, 253.0205F);
            this.pointText21.Text = "GPI2";
            textAppearance40.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance40.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance40.Size = 9F;
            this.pointText21.TextAppearance = textAppearance40;
            // 
            // pointText22
            // 
            this.pointText22.Location = new Prodige.Drawing.Vector(104.6693F, 260.7948F);
            this.pointText22.Text = "CMPIN";
            textAppearance41.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance41.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance41.Size = 9F;
            this.pointText22.TextAppearance = textAppearance41;
            // 
            // pointText23
            // 
            this.pointText23.Location = new Prodige.Drawing.Vector(104.4871F, 268.569F);
            this.pointText23.Text = "CMPOUT";
            textAppearance42.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance42.HorizontalAlignment = System.Drawing.StringAlignment.Far;
            textAppearance42.Size = 9F;
            this.pointText23.TextAppearance = textAppearance42;
            // 
            // rectangle3
            // 
            this.rectangle3.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle3.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle3.Location = new Prodige.Drawing.Vector(91.67407F, 238.3158F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(22.95371F, 34.48955F);
            // 
            // pointText24
            // 
            this.pointText24.Location = new Prodige.Drawing.Vector(485.688F, 246.56F);
            this.pointText24.Text = "GPIO3";
            textAppearance43.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance43.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText24.TextAppearance = textAppearance43;
            // 
            // pointText13
            // 
            this.pointText13.Location = new Prodige.Drawing.Vector(485.688F, 74.21999F);
            this.pointText13.Text = "Power Good";
            textAppearance44.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance44.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText13.TextAppearance = textAppearance44;
            // 
            // pointText25
            // 
            this.pointText25.Location = new Prodige.Drawing.Vector(485.688F, 47.02F);
            this.pointText25.Text = "Alert";
            textAppearance45.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance45.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText25.TextAppearance = textAppearance45;
            // 
            // pointText26
            // 
            this.pointText26.Location = new Prodige.Drawing.Vector(485.688F, 101.42F);
            this.pointText26.Text = "FETs ON";
            textAppearance46.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance46.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText26.TextAppearance = textAppearance46;
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(95.00269F, 205.6744F);
            this.pointText1.Text = "Programmable Comparator";
            textAppearance47.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance47.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.pointText1.TextAppearance = textAppearance47;
            // 
            // rectangle4
            // 
            this.rectangle4.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle4.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle4.Location = new Prodige.Drawing.Vector(96.01489F, 208.1082F);
            this.rectangle4.Size = new Prodige.Drawing.FSize(14.20089F, 14.22532F);
            // 
            // group2
            // 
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
            // 
            // indicatorVSourceAlarmHi
            // 
            this.indicatorVSourceAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSourceAlarmHi.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVSourceAlarmHi.IsActive = false;
            this.indicatorVSourceAlarmHi.Location = new Prodige.Drawing.Vector(108.2319F, 265.1526F);
            this.indicatorVSourceAlarmHi.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVSourceAlarmHi.Text = "H";
            textAppearance48.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance48.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance48.Size = 6F;
            this.indicatorVSourceAlarmHi.TextAppearance = textAppearance48;
            // 
            // indicatorVSourceAlarmLo
            // 
            this.indicatorVSourceAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSourceAlarmLo.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVSourceAlarmLo.IsActive = false;
            this.indicatorVSourceAlarmLo.Location = new Prodige.Drawing.Vector(105.2432F, 265.1526F);
            this.indicatorVSourceAlarmLo.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVSourceAlarmLo.Text = "L";
            textAppearance49.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance49.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance49.Size = 6F;
            this.indicatorVSourceAlarmLo.TextAppearance = textAppearance49;
            // 
            // indicatorVGpioAlarmHi
            // 
            this.indicatorVGpioAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVGpioAlarmHi.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVGpioAlarmHi.IsActive = false;
            this.indicatorVGpioAlarmHi.Location = new Prodige.Drawing.Vector(108.2319F, 257.3784F);
            this.indicatorVGpioAlarmHi.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVGpioAlarmHi.Text = "H";
            textAppearance50.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance50.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance50.Size = 6F;
            this.indicatorVGpioAlarmHi.TextAppearance = textAppearance50;
            // 
            // indicatorVGpioAlarmLo
            // 
            this.indicatorVGpioAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVGpioAlarmLo.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVGpioAlarmLo.IsActive = false;
            this.indicatorVGpioAlarmLo.Location = new Prodige.Drawing.Vector(105.2432F, 257.3784F);
            this.indicatorVGpioAlarmLo.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVGpioAlarmLo.Text = "L";
            textAppearance51.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance51.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance51.Size = 6F;
            this.indicatorVGpioAlarmLo.TextAppearance = textAppearance51;
            // 
            // indicatorVSenseAlarmHi
            // 
            this.indicatorVSenseAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSenseAlarmHi.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVSenseAlarmHi.IsActive = false;
            this.indicatorVSenseAlarmHi.Location = new Prodige.Drawing.Vector(108.2319F, 249.6041F);
            this.indicatorVSenseAlarmHi.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVSenseAlarmHi.Text = "H";
            textAppearance52.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance52.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance52.Size = 6F;
            this.indicatorVSenseAlarmHi.TextAppearance = textAppearance52;
            // 
            // indicatorVSenseAlarmLo
            // 
            this.indicatorVSenseAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorVSenseAlarmLo.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorVSenseAlarmLo.IsActive = false;
            this.indicatorVSenseAlarmLo.Location = new Prodige.Drawing.Vector(105.2432F, 249.6041F);
            this.indicatorVSenseAlarmLo.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorVSenseAlarmLo.Text = "L";
            textAppearance53.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance53.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance53.Size = 6F;
            this.indicatorVSenseAlarmLo.TextAppearance = textAppearance53;
            // 
            // indicatorPowerAlarmHi
            // 
            this.indicatorPowerAlarmHi.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorPowerAlarmHi.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorPowerAlarmHi.IsActive = false;
            this.indicatorPowerAlarmHi.Location = new Prodige.Drawing.Vector(108.2319F, 241.8298F);
            this.indicatorPowerAlarmHi.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorPowerAlarmHi.Text = "H";
            textAppearance54.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance54.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance54.Size = 6F;
            this.indicatorPowerAlarmHi.TextAppearance = textAppearance54;
            // 
            // indicatorPowerAlarmLo
            // 
            this.indicatorPowerAlarmLo.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorPowerAlarmLo.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorPowerAlarmLo.IsActive = false;
            this.indicatorPowerAlarmLo.Location = new Prodige.Drawing.Vector(105.2432F, 241.8298F);
            this.indicatorPowerAlarmLo.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorPowerAlarmLo.Text = "L";
            textAppearance55.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance55.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance55.Size = 6F;
            this.indicatorPowerAlarmLo.TextAppearance = textAppearance55;
            // 
            // indicatorOV
            // 
            this.indicatorOV.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorOV.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorOV.IsActive = false;
            this.indicatorOV.Location = new Prodige.Drawing.Vector(103.4556F, 211.2057F);
            this.indicatorOV.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorOV.Text = "+";
            textAppearance56.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance56.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance56.Size = 6F;
            this.indicatorOV.TextAppearance = textAppearance56;
            // 
            // indicatorUV
            // 
            this.indicatorUV.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorUV.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorUV.IsActive = false;
            this.indicatorUV.Location = new Prodige.Drawing.Vector(100.4668F, 211.2057F);
            this.indicatorUV.Size = new Prodige.Drawing.FSize(2.988764F, 6.832836F);
            this.indicatorUV.Text = "-";
            textAppearance57.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance57.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance57.Size = 6F;
            this.indicatorUV.TextAppearance = textAppearance57;
            // 
            // ledAlertPin
            // 
            this.ledAlertPin.ActiveColor = System.Drawing.Color.Red;
            this.ledAlertPin.IsLedActive = false;
            this.ledAlertPin.Location = new Prodige.Drawing.Vector(458.1201F, -4.480003F);
            // 
            // ledGpio2
            // 
            this.ledGpio2.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio2.IsLedActive = false;
            this.ledGpio2.Location = new Prodige.Drawing.Vector(458.1201F, 201.44F);
            // 
            // ledGpio1
            // 
            this.ledGpio1.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio1.IsLedActive = false;
            this.ledGpio1.Location = new Prodige.Drawing.Vector(458.1201F, 171.44F);
            // 
            // indicatorFETBad
            // 
            this.indicatorFETBad.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorFETBad.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorFETBad.IsActive = false;
            this.indicatorFETBad.Location = new Prodige.Drawing.Vector(360F, 64.88F);
            this.indicatorFETBad.Size = new Prodige.Drawing.FSize(21F, 42F);
            this.indicatorFETBad.Text = "FB";
            textAppearance58.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance58.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance58.Size = 6F;
            textAppearance58.Vertical = true;
            this.indicatorFETBad.TextAppearance = textAppearance58;
            // 
            // indicatorFETShort
            // 
            this.indicatorFETShort.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorFETShort.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorFETShort.IsActive = false;
            this.indicatorFETShort.Location = new Prodige.Drawing.Vector(381F, 64.88F);
            this.indicatorFETShort.Size = new Prodige.Drawing.FSize(21F, 42F);
            this.indicatorFETShort.Text = "FS";
            textAppearance59.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance59.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance59.Size = 6F;
            textAppearance59.Vertical = true;
            this.indicatorFETShort.TextAppearance = textAppearance59;
            // 
            // ledGpio3
            // 
            this.ledGpio3.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio3.IsLedActive = false;
            this.ledGpio3.Location = new Prodige.Drawing.Vector(458.1201F, 232.96F);
            // 
            // ledFetsOn
            // 
            this.ledFetsOn.ActiveColor = System.Drawing.Color.Lime;
            this.ledFetsOn.IsLedActive = false;
            this.ledFetsOn.Location = new Prodige.Drawing.Vector(458.1201F, 61.11999F);
            // 
            // ledOnPin
            // 
            this.ledOnPin.ActiveColor = System.Drawing.Color.Lime;
            this.ledOnPin.IsLedActive = false;
            this.ledOnPin.Location = new Prodige.Drawing.Vector(458.1201F, 33.92F);
            // 
            // ledPGood
            // 
            this.ledPGood.ActiveColor = System.Drawing.Color.Lime;
            this.ledPGood.IsLedActive = false;
            this.ledPGood.Location = new Prodige.Drawing.Vector(458.1201F, 88.31998F);
            // 
            // indicatorOC
            // 
            this.indicatorOC.ActiveBackColor = System.Drawing.Color.Red;
            this.indicatorOC.Fill = new Prodige.Drawing.Styles.SolidFill(System.Drawing.Color.White);
            this.indicatorOC.IsActive = false;
            this.indicatorOC.Location = new Prodige.Drawing.Vector(401.5999F, 64.88F);
            this.indicatorOC.Size = new Prodige.Drawing.FSize(21F, 42F);
            this.indicatorOC.Text = "OC";
            textAppearance60.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance60.HorizontalAlignment = System.Drawing.StringAlignment.Center;
            textAppearance60.Size = 6F;
            textAppearance60.Vertical = true;
            this.indicatorOC.TextAppearance = textAppearance60;
            // 
            // energyMeter
            // 
            this.energyMeter.ExpandWhenAround = true;
            this.energyMeter.Joules = 0;
            this.energyMeter.Location = new Prodige.Drawing.Vector(37.99996F, -32.53634F);
            this.energyMeter.ScalingFactor = 3F;
            this.energyMeter.Size = new Prodige.Drawing.FSize(122.0001F, 113.0363F);
            this.energyMeter.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.AroundPoint, 0.2F, 0.2F);
            this.energyMeter.Watts = 0;
            // 
            // inputDial
            // 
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
            this.inputDial.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.AroundPoint, 0.2F, 0.5F);
            this.inputDial.Uv = 6F;
            this.inputDial.UvLatched = false;
            this.inputDial.UvLive = false;
            this.inputDial.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            // 
            // vgpioDIal
            // 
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
            this.vgpioDIal.Title = "GPIO";
            this.vgpioDIal.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.AroundPoint, 0.8F, 0.5F);
            this.vgpioDIal.Uv = 6F;
            this.vgpioDIal.UvLatched = false;
            this.vgpioDIal.UvLive = false;
            this.vgpioDIal.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            // 
            // vsourceDial
            // 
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
            this.vsourceDial.Title = "VSource";
            this.vsourceDial.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.AroundPoint, 0.4999999F, 0.2F);
            this.vsourceDial.Uv = 6F;
            this.vsourceDial.UvLatched = false;
            this.vsourceDial.UvLive = false;
            this.vsourceDial.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            // 
            // vsenseDial
            // 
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
            this.vsenseDial.Title = "VSense";
            this.vsenseDial.Uv = 6F;
            this.vsenseDial.UvLatched = false;
            this.vsenseDial.UvLive = false;
            this.vsenseDial.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            // 
            // powerDial
            // 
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
            this.powerDial.Title = "PWR";
            this.powerDial.TransformationReference = new Prodige.Drawing.TransformationReference(Prodige.Drawing.TransformationReferenceType.AroundPoint, 0.5F, 0.5F);
            this.powerDial.Uv = 6F;
            this.powerDial.UvLatched = false;
            this.powerDial.UvLive = false;
            this.powerDial.Click += new Prodige.Drawing.InputEventHandler(this.vsourceDial_Click);
            // 
            // Obderen4282ChipDashboardPicture
            // 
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
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio1In)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio2In)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGPI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGPI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledCmp6)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledWP)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio3In)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledAlertPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledGpio3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledFetsOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledOnPin)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.ledPGood)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.energyMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.inputDial)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.vgpioDIal)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.vsourceDial)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.vsenseDial)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.powerDial)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();

        }

        #endregion

        /// <summary>
        /// All five dials attach this empty handler to their Click events. Command selection
        /// happens in OnClick instead.
        /// </summary>
        private void vsourceDial_Click(object sender, Prodige.Drawing.InputEventArgs e)
        {
        }

        private Prodige.Drawing.Rectangle rectangle9;
        private Prodige.Drawing.Rectangle rectangle1;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle7;
        private Prodige.Drawing.PointText pointText10;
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
        private Prodige.Drawing.Group group1;
        private Prodige.Drawing.PointText pointText16;
        /// <summary>
        /// This light is on when ALERTB_STATUS is false.
        /// </summary>
        private VirtualLED ledAlertPin;
        private Prodige.Drawing.PointText pointText17;
        private VirtualLED ledGpio2;
        private Prodige.Drawing.PointText pointText18;
        private VirtualLED ledGpio1;
        private FaultIndicatorRectangle indicatorFETBad;
        private Prodige.Drawing.PointText lblWriteProtectOverlay;
        private Prodige.Drawing.Rectangle rectangle15;
        private Prodige.Drawing.PointText pointText27;
        private FaultIndicatorRectangle indicatorFETShort;
        private Prodige.Drawing.PointText pointText12;
        private FaultIndicatorRectangle indicatorPowerAlarmHi;
        private FaultIndicatorRectangle indicatorPowerAlarmLo;
        private Prodige.Drawing.PointText pointText19;
        private Prodige.Drawing.PointText pointText21;
        private Prodige.Drawing.PointText pointText22;
        private Prodige.Drawing.PointText pointText23;
        private Prodige.Drawing.Rectangle rectangle3;
        private FaultIndicatorRectangle indicatorVSenseAlarmHi;
        private FaultIndicatorRectangle indicatorVSenseAlarmLo;
        private FaultIndicatorRectangle indicatorVGpioAlarmHi;
        private FaultIndicatorRectangle indicatorVGpioAlarmLo;
        private FaultIndicatorRectangle indicatorVSourceAlarmHi;
        private FaultIndicatorRectangle indicatorVSourceAlarmLo;
        private Prodige.Drawing.PointText pointText24;
        private VirtualLED ledGpio3;
        private Prodige.Drawing.PointText pointText13;
        private VirtualLED ledFetsOn;
        private Prodige.Drawing.PointText pointText25;
        private VirtualLED ledOnPin;
        private Prodige.Drawing.PointText pointText26;
        private VirtualLED ledPGood;
        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.Rectangle rectangle4;
        private FaultIndicatorRectangle indicatorOV;
        private FaultIndicatorRectangle indicatorUV;
        /// <summary>
        /// Receives watts and joules on every refresh.
        /// </summary>
        private electricity_meter.Picture1 energyMeter;
        /// <summary>
        /// Only its OV/UV marks change after layout, and clicking it selects the meter command.
        /// </summary>
        private TelemetryStatusDial inputDial;
        /// <summary>
        /// The title switches between "GPIO" and "GND" on each refresh, following
        /// ILIM_ADJUST.GPIO_MODE.
        /// </summary>
        private TelemetryStatusDial vgpioDIal;
        private TelemetryStatusDial vsenseDial;
        private TelemetryStatusDial powerDial;
        private TelemetryStatusDial vsourceDial;
        private Prodige.Drawing.Group group2;
        private FaultIndicatorRectangle indicatorOC;
        /// <summary>
        /// This is null until UpdateChipStatus stores a chip. It is only set through the cast
        /// there, so it always holds that one chip type.
        /// </summary>
        private OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory.CObderen4282Chip _chip;
    }
}
