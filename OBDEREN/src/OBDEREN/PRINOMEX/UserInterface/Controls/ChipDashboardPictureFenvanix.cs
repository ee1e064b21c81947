/*
 * Draws a live dashboard for one power-management chip: LEDs for its pad signals and alert line,
 * voltage, current and temperature readouts for each page and for the input, an efficiency figure,
 * and a fading reset warning. Each refresh goes through UpdateChipStatus. It moves the event
 * subscription when the chip instance changes, and reads the chip and page property bags from the
 * registry. It then decodes MFR_COMMON and a pads word chosen by device type, and hands both to
 * SetPadsValues before filling the readouts. State kept between calls is the current chip, a
 * stopwatch timing the gap between refreshes, the last real-time tick count and a duplicate flag;
 * resetDuplicateChips clears the last two, and is called from the refresh path and from
 * ConnectionStateChanged. SetBoundsCore resizes the picture by moving and scaling mainGroup
 * against the outer frame.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Diagnostics.CodeAnalysis;
    using Common;
    using Domain.Protocols.PmBus;
    using Engine;
    using Linear.Common;
    using Linear.Common.Interfaces;
    using PropertyStuff;
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;

    /// <summary>
    /// Dashboard picture for one chip. It is fed through UpdateChipStatus and tracks the chip's
    /// real-time counter to flag a chip reset.
    /// </summary>
    public class ChipDashboardPictureFenvanix : Picture, ChipDashboard.IChipDashboardPicture, IChipObserver
    {
        /// <summary>
        /// Per-page readouts, where list position i shows device page i; the constructor fills it
        /// with lblVI0 and lblVI1.
        /// </summary>
        private readonly List<ScaleOnHoverVI> _viDisplays;
        /// <summary>
        /// The chip from the last UpdateChipStatus call; it is null before the first call and is
        /// compared by reference to detect a change of chip.
        /// </summary>
        private IChip _chip;
        private bool _chan1Visible;
        /// <summary>
        /// Real-time counter from the last reading that was not a reset, in 200 µs ticks; it is 0
        /// after any reset of tracking.
        /// </summary>
        private ulong _lastTicks200us;
        /// <summary>
        /// Set when the counter steps backwards without a reset; resetDuplicateChips and a reset
        /// reading clear it.
        /// </summary>
        private bool _duplicateChipsAcking;
        /// <summary>
        /// Times the gap between UpdateChipStatus calls; it is created on the first call.
        /// </summary>
        private Stopwatch sw;

        private Prodige.Drawing.Rectangle rectangle1;
        private Symbols.Linear_logo linear_logo1;
        private LEDAndLabel ledAlertB;
        private LEDAndLabel ledPowerGood0;
        private PointText pointText2;
        private LEDAndLabel ledAndLabel1;
        private PointText pointText1;
        private LEDAndLabel ledAndLabel2;
        private PointText pointText3;
        private Polyline polyline5;
        private LEDAndLabel ledGpio0;
        private LEDAndLabel ledRun0;
        /// <summary>
        /// Outer rounded frame, 432 by 274 at (6, 3); its bounds serve as the picture's bounds.
        /// </summary>
        private Prodige.Drawing.Rectangle rectangle2;
        private PointText pointText5;
        private PointText pointText10;
        private LEDAndLabel ledAndLabel11;
        private LEDAndLabel ledAndLabel10;
        private PointText pointText9;
        private LEDAndLabel ledAndLabel13;
        private PointText pointText12;
        private LEDAndLabel ledPowerGood1;
        private PointText pointText4;
        private LEDAndLabel ledAndLabel4;
        private PointText pointText6;
        private LEDAndLabel ledAndLabel5;
        private PointText pointText7;
        private LEDAndLabel ledGpio1;
        private LEDAndLabel ledRun1;
        private LEDAndLabel ledAndLabel12;
        private PointText pointText11;
        private PointText pointText13;
        private DigitalNumericDisplay efficiencyDisplay;
        private Prodige.Drawing.Rectangle rectangle3;
        private PointText pointText14;
        private Prodige.Drawing.Rectangle rectangle4;
        private Prodige.Drawing.Rectangle rectangle5;
        private Prodige.Drawing.Rectangle rectangle6;
        private Prodige.Drawing.Rectangle rectangle7;
        private Prodige.Drawing.Rectangle rectangle8;
        private Prodige.Drawing.Rectangle rectangle9;
        private Group group1;
        private Group group2;
        private Group group3;
        /// <summary>
        /// Readouts for device pages 0 and 1, written through _viDisplays.
        /// </summary>
        private ScaleOnHoverVI lblVI0;
        private ScaleOnHoverVI lblVI1;
        /// <summary>
        /// Red warning text whose opacity fades as the chip's tick counter grows.
        /// </summary>
        private PointText txtResetOccurred;
        /// <summary>
        /// Input-side readout fed from READ_VIN, the optional READ_IIN and READ_TEMPERATURE_2.
        /// </summary>
        private ScaleOnHoverVI scaleOnHoverVI1;
        private Polyline polyline1;
        /// <summary>
        /// Holds the efficiency digits, their labels and the hidden gradient rectangles; it is
        /// hidden when the chip has no READ_IIN field.
        /// </summary>
        private Group groupEfficiencyDisplay;
        /// <summary>
        /// The picture's only direct child, so moving or scaling it moves and scales the whole
        /// drawing.
        /// </summary>
        private Group mainGroup;

        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "Prodige.Drawing.Elements.Picture")]
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "Prodige.Drawing.Elements.PointText")]
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "Prodige.Drawing.Elements.Rectangle")]
        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "Prodige.Drawing.Elements.Polyline")]
        public ChipDashboardPictureFenvanix()
        {
            // The fields read below are still null until InitializeComponent runs, so the list is
            // rebuilt afterwards with the real displays.
            _viDisplays = new List<ScaleOnHoverVI>();

            // Builds the element tree; no other member can touch the drawing fields before this
            // runs.
            InitializeComponent();

            // Index 0 and 1 match device pages 0 and 1, so a chip with more than two pages would
            // index past the end in UpdateChipStatus.
            _viDisplays = new List<ScaleOnHoverVI> { lblVI0, lblVI1 };
        }


        /// <summary>
        /// Always reports true, and assignments are ignored.
        /// </summary>
        public bool EnableGradientDisplay { get { return true; } set { } }

        /// <summary>
        /// Backed by _chan1Visible, which SetPadsValues writes directly and then reads back through
        /// this property.
        /// </summary>
        protected bool Chan1Visible
        {
            get { return _chan1Visible; }
            set { _chan1Visible = value; }
        }

        /// <summary>
        /// Needs _chip set first, because it reads _chip.DevicePages and _chip.DeviceType.
        /// </summary>
        public void SetPadsValues(MfrPadsFenvanix pads, MfrCommon common)
        {
            // The flag is inverted: the LED lights when the chip is driving the alert.
            ledAlertB.IsLedActive = !common.chip_not_driving_alert;
            // Page-0 LEDs are updated on every call, whatever the page count.
            ledPowerGood0.IsLedActive = pads.PowerGood0;
            ledRun0.IsLedActive = pads.RUN0;
            ledGpio0.IsLedActive = pads.GPIOP0B;

            // Second-channel LEDs and labels are shown only for chips with at least two pages.
            _chan1Visible = _chip.DevicePages.Length >= 2;
            if (_chan1Visible)
            {
                ledRun1.IsLedActive = pads.RUN1;
                ledGpio1.IsLedActive = pads.GPIOP1B;
                ledPowerGood1.IsLedActive = pads.PowerGood1;
            }

            // Formats the type name for the label, e.g. an enum name Obderen3882_1 becomes
            // OBDEREN3882-1.
            var deviceTypeString = _chip.DeviceType.ToString().ToUpper();
            deviceTypeString = deviceTypeString.Replace("_", "-");
            // Substring(0, 3) throws if the device type name is shorter than three characters.
            pointText11.Text = deviceTypeString.Substring(0, 3) + deviceTypeString.Substring(3);

            // group1 holds the channel-1 LEDs and their frame, and pointText4 and lblVI1 belong to
            // the same channel, so they all hide together for single-page chips.
            Chan1Visible = _chan1Visible;
            lblVI1.Visible = Chan1Visible;
            group1.Visible = Chan1Visible;
            pointText4.Visible = Chan1Visible;
        }

        /// <summary>
        /// Steps run in this order: gap and chip-change checks, the pads word and LEDs, per-page
        /// readouts, input readout and efficiency, then reset detection from the chip's real-time
        /// counter.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap c, IChip chip)
        {
            //-----------------------------------------------
            // Time elapsed ... was it > 2 seconds?
            //-----------------------------------------------
            if (sw == null)
            {
                // A new stopwatch reads 0 ms, so the first call never takes the gap reset.
                sw = new Stopwatch();
            }
            // After a gap of more than 2 s between updates, the saved tick baseline is stale, so
            // duplicate tracking starts over.
            if (sw.ElapsedMilliseconds > 2000)
            {
                resetDuplicateChips();
            }
            // Restarting here makes the next call measure only the time since this one.
            sw.Reset();
            sw.Start();


            //-----------------------------------------------
            // see if we're changing to a new chip
            //-----------------------------------------------
            bool chipDifferent = false;
            // A different chip instance moves the event subscription over to the new chip.
            if (ReferenceEquals(_chip, chip) == false)
            {
                // Unregisters from the previous chip, which is null on the first call, and then
                // registers this picture to receive events for the new chip.
                chipDifferent = true;
                ObjectFactory.GetInstance<IEventPublisher>().UnRegister(this, _chip);
                ObjectFactory.GetInstance<IEventPublisher>().RegisterForChipEvents(this, chip);
            }
            // A chip that is no longer found also loses its tick baseline.
            if (chipDifferent || (_chip != null && _chip.Found == false))
            {
                resetDuplicateChips();
            }



            //---------------------------------
            // Get pertinent data
            //---------------------------------
            var registry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            // The chip bag supplies MFR_COMMON, the pads word, input readings, READ_TEMPERATURE_2
            // and the real-time counter; page bags supply the per-page values.
            var chipProperties = registry.GetChipBag(chip);
            MfrPadsFenvanix pads = null;
            MfrCommon mfr_common = MfrCommon.Create(chipProperties.GetFieldValue(CltPmbusCommand.MFR_COMMON.Name).CurrentValue.ByteValue);
            // Must be assigned before SetPadsValues, which reads _chip.
            _chip = chip;
            // The pads register looked up depends on the device type, but every branch decodes its
            // word with MfrPadsFenvanix.Create.
            if (chip.DeviceType == eMfrType.Fenvanix)
            {
                // This branch finds its field by the command's Command value, whereas the other
                // pads branches use Name.
                pads = MfrPadsFenvanix.Create(chipProperties.GetFieldValue(CltPmbusCommand.MFR_PADS_FENVANIX.Command).CurrentValue.WordValue.EntireWord);
            }
            else if (chip.DeviceType == eMfrType.Obderen3883)
            {
                pads = MfrPadsFenvanix.Create(chipProperties.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN3883.Name).CurrentValue.WordValue.EntireWord);
            }
            else if (chip.DeviceType == eMfrType.Obderen3882Pre || chip.DeviceType == eMfrType.Obderen3882 ||
                chip.DeviceType == eMfrType.Obderen3882_1 || chip.DeviceType == eMfrType.Obderen3882_2 ||
                chip.DeviceType == eMfrType.Obderen7883)
            {
                pads = MfrPadsFenvanix.Create(chipProperties.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN3882.Name).CurrentValue.WordValue.EntireWord);
            }
            else if (chip.DeviceType == eMfrType.Obderen3886 || chip.DeviceType == eMfrType.Obderen3886_1 || chip.DeviceType == eMfrType.Ltm4766 ||
                chip.DeviceType == eMfrType.Obderen3887 || chip.DeviceType == eMfrType.Obderen3884 ||
                chip.DeviceType == eMfrType.Ltm4699 || chip.DeviceType == eMfrType.Obderen7132 ||
                chip.DeviceType == eMfrType.Ltm4675 ||
                chip.DeviceType == eMfrType.Ltm4686 || chip.DeviceType == eMfrType.Ltm4686B || chip.DeviceType == eMfrType.Ltm4685 ||
                chip.DeviceType == eMfrType.Ltm4676A ||
                chip.DeviceType == eMfrType.Ltm4677 ||
                chip.DeviceType == eMfrType.Ltm4678 || chip.DeviceType == eMfrType.Ltm4678A ||
                chip.DeviceType == eMfrType.Ltm4683 || chip.DeviceType == eMfrType.Ltm4682 || chip.DeviceType == eMfrType.Ltm4681 ||
                chip.DeviceType == eMfrType.Ltm4680 ||
                chip.DeviceType == eMfrType.Ltm4664 || chip.DeviceType == eMfrType.Ltm4700 || chip.DeviceType == eMfrType.Ltm4706 ||
                chip.DeviceType == eMfrType.Obderen3889 || chip.DeviceType == eMfrType.Obderen7880)
            {
                pads = MfrPadsFenvanix.Create(chipProperties.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN3886.Name).CurrentValue.WordValue.EntireWord);
            }
            else if (chip.GetChipInfo.IsDerivedFrom3888)
            {
                // Only the low 14 bits are kept, e.g. 0xFFFF becomes 0x3FFF.
                pads = MfrPadsFenvanix.Create((ushort)(chipProperties.GetFieldValue(CltPmbusCommand.MFR_PADS_OBDEREN3888.Name).CurrentValue.WordValue.EntireWord & 0x3FFF));
            }
            else
            {
                // Any type not matched above falls back to the Fenvanix pads register, looked up
                // by Name.
                pads = MfrPadsFenvanix.Create(chipProperties.GetFieldValue(CltPmbusCommand.MFR_PADS_FENVANIX.Name).CurrentValue.WordValue.EntireWord);
            }
            SetPadsValues(pads, mfr_common);

            // Sized per device page. Only onArray and textArray are filled in the loop.
            var onArray = new bool[chip.DevicePages.Length];
            var textArray = new string[chip.DevicePages.Length];
            var textVoltArray = new string[chip.DevicePages.Length];
            Voens.ColorGrad[] arr = new Voens.ColorGrad[chip.DevicePages.Length];



            // Shared index into the arrays and _viDisplays, advanced once per page.
            int i = 0;
            // Defaults to the per-page READ_IOUT field.
            string readIoutCommandName = CltPmbusCommand.READ_IOUT.Name;
            // This part reports output current through the global read-current command instead of
            // the per-page one.
            if (chip.DeviceType == eMfrType.Obderen7880)
            {
                readIoutCommandName = CltPmbusCommand.READ_IOUT_GLOBAL.Name;
            }

            // Collects output power from all pages for the efficiency ratio below.
            float powoutTotal = 0;
            foreach (IDevicePage page in chip.DevicePages)
            {
                // Each page has its own property bag, keyed by the page reference.
                PagePropertyBag pageProperties = registry.GetPageBag(page.PageRef);
                onArray[i] = pageProperties.IsOutputEnabled();
                textArray[i] = page.Name;
                FieldValuePair volt = pageProperties.GetFieldValue(CltPmbusCommand.READ_VOUT.Name);
                var voltf = volt.FloatVal;
                textVoltArray[i] = volt.CurrentValue.ConvertToUIType(CltPmbusCommand.READ_VOUT, volt.WorkingModes).ToString();
                float curr = pageProperties.GetFieldValue(readIoutCommandName).FloatVal;
                float temp = pageProperties.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_1_PAGED.Name).FloatVal;
                // Summed output power across pages, e.g. 1.2 V × 10 A + 3.3 V × 5 A = 28.5 W.
                powoutTotal += voltf * curr;
                // Writes page i's voltage, current and temperature into the matching readout in
                // _viDisplays.
                _viDisplays[i].Voltage = voltf;
                _viDisplays[i].Current = curr;
                _viDisplays[i].Temp = temp;
                i++;
            }

            //---------------------------------
            // EFFICIENCY
            //---------------------------------
            float vin = (float)chipProperties.GetFieldValue(CltPmbusCommand.READ_VIN.Command).FloatVal;
            float iin = 0;
            bool hasIin = false;
            // Input current is optional. Without it iin stays 0, and the efficiency group and
            // input current display are hidden.
            if (chipProperties.HasFieldValue(CltPmbusCommand.READ_IIN.Command))
            {
                hasIin = true;
                iin = (float)chipProperties.GetFieldValue(CltPmbusCommand.READ_IIN.Command).FloatVal;
            }
            groupEfficiencyDisplay.Visible = hasIin;

            // The input readout's temperature comes from the chip bag's READ_TEMPERATURE_2 field.
            float tempLocal = chipProperties.GetFieldValue(CltPmbusCommand.READ_TEMPERATURE_2.Name).FloatVal;
            scaleOnHoverVI1.Voltage = vin;
            scaleOnHoverVI1.Current = iin;
            scaleOnHoverVI1.Temp = tempLocal;
            // The input readout shows current only when the chip has a READ_IIN field.
            scaleOnHoverVI1.ShowI = hasIin;

            // Example: 28.5 W out, 12 V × 2.5 A = 30 W in, so 0.95, shown as 95.
            float eff = powoutTotal / (vin * iin);
            // With zero input voltage or current, a fixed 0.95 is shown instead of the ratio.
            if (vin == 0 || iin == 0)
            {
                eff = 95f / 100f;
            }
            // The result is clamped to the range 0 to 0.98.
            eff = (float)Math.Min(98d / 100d, eff);
            // Lower clamp: a negative ratio, e.g. from a negative current reading, becomes 0.
            eff = (float)Math.Max(0, eff);
            eff = Math.Min(eff, 1);
            // Scaled to percent for the digits, e.g. 0.42 shows as 42.
            efficiencyDisplay.DisplayValue = eff * 100;
            // The digits and labels are always switched on; whether they appear depends on
            // groupEfficiencyDisplay's visibility, set above.
            efficiencyDisplay.Visible = true;
            pointText14.Visible = true;
            pointText13.Visible = true;
            //---------------------------------
            // DUPLICATE CHIPS CHECKING
            //---------------------------------
            byte[] valbytes = chipProperties.GetFieldValue(CltPmbusCommand.MFR_REAL_TIME_OBDEREN.Name).CurrentValue.ByteBlockValue;
            UInt64 val = 0;
            // Bytes are assembled least-significant first. For example { 0x10, 0x27 } gives 0x2710
            // = 10000. Only up to 8 bytes fit in the ulong; earlier bytes are shifted out beyond
            // that.
            for (int i2 = 0; i2 < valbytes.Length; i2++)
            {
                // Shifts the bytes gathered so far up by one byte, then ORs in the next byte,
                // walking the array from its last element to its first.
                val <<= 8;
                val |= valbytes[(valbytes.Length - i2 - 1)];
            }

            // Ticks are in 200 µs units, so 10000 ticks is 2 s.
            Shared200UsTickTimespan curTime = new Shared200UsTickTimespan(val);
            // 50000 ticks × 200 µs = 10 s. A counter below this is taken to mean the chip
            // restarted recently.
            ulong thresholdTicks = 50000;

            // True when this reading counts as a recent restart; it selects the warning text and
            // keeps this reading out of the baseline.
            bool didReset = false;
            // An empty block reads as 0 ticks but is not treated as a reset.
            if (valbytes.Length != 0 && curTime.Ticks < thresholdTicks)
            {
                // A reset clears the baseline, so the next update's counter is compared against 0.
                _lastTicks200us = 0;
                didReset = true;
            }
            if (!_duplicateChipsAcking)
            {
                // The counter going backwards without a reset means the value came from a
                // different chip at the same address. Once set, the flag stays until cleared.
                _duplicateChipsAcking = (((didReset == false) && (curTime.Ticks < _lastTicks200us)));
            }
            // A reset reading also clears any duplicate flag.
            if (didReset)
            {
                _duplicateChipsAcking = false;
            }


            // dealing with special cases ...
            _duplicateChipsAcking = false;


            // The warning text reads as a reset message whenever didReset is set, and as the
            // duplicate message otherwise.
            txtResetOccurred.Visible = didReset || _duplicateChipsAcking;
            txtResetOccurred.Text = didReset ? "RESET OCCURRED!" : "Multiple Chips Found";
            // The reset warning fades as the counter grows. For example, 25000 ticks gives opacity
            // 0.5, and at 50000 ticks it reaches 0.
            float opacity = 1f - ((float)curTime.Ticks * 1f) / ((float)thresholdTicks);
            // A duplicate warning stays fully opaque instead of fading.
            if (_duplicateChipsAcking)
            {
                opacity = 1.0f;
            }
            // At 50000 ticks or more the computed opacity reaches 0 or below; then didReset is
            // false, so the text is either hidden or, for duplicates, set to 1.
            txtResetOccurred.TextAppearance.Opacity = opacity;

            // The baseline is kept only from non-reset readings.
            if (didReset == false)
            {
                // After a reset reading, the baseline stays at the 0 written above.
                _lastTicks200us = curTime.Ticks;
            }
        }

        /// <summary>
        /// Online, found, lost and register events from the publisher arrive here but change
        /// nothing.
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

        /// <summary>
        /// Any connection change for the watched chip, or any change while no chip is set, restarts
        /// duplicate tracking.
        /// </summary>
        public void ConnectionStateChanged(Guid chipId, eChipConnectionState state)
        {
            // With no chip yet, a connection change for any chip clears tracking.
            if (_chip == null)
            {
                resetDuplicateChips();
                return;
            }

            if (_chip.ChipId == chipId)
            {
                resetDuplicateChips();
            }
        }

        public void RegistersChanged(Guid chipId)
        {
        }

        protected override FRectangle GetBoundsCore()
        {
            // The outer rounded rectangle defines the picture's bounds.
            return rectangle2.Bounds;
        }

        /// <summary>
        /// Scale factors are the new frame size over the current one; e.g. setting the 432-wide
        /// frame to 864 wide gives 2, which multiplies mainGroup's width.
        /// </summary>
        protected override bool SetBoundsCore(FRectangle newBounds, Prodige.Drawing.BoundsChanges changes)
        {
            // Returning false tells the caller nothing changed.
            if (newBounds == rectangle2.Bounds)
            {
                return false;
            }

            // The whole drawing moves and scales as one group, using rectangle2 as the reference
            // frame.
            Vector move = newBounds.Location - rectangle2.Location;
            // Moves by the offset between the new and current top-left corners before scaling.
            mainGroup.Location += move;
            FSize scale = new FSize(newBounds.Size.Width / rectangle2.Size.Width,
                newBounds.Size.Height / rectangle2.Size.Height);
            mainGroup.Size = new FSize(mainGroup.Size.Width * scale.Width, mainGroup.Size.Height * scale.Height);
            return true;
        }

        private void rectangle1_Click(object sender, InputEventArgs e)
        {
        }

        private void voens1_ChannelSelected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Zeroing the baseline makes the next reading a fresh start, so it cannot look like a
        /// backwards step.
        /// </summary>
        private void resetDuplicateChips()
        {
            _lastTicks200us = 0;
            _duplicateChipsAcking = false;
        }

        /// <summary>
        /// Creates the drawing elements and sets their fixed colours, fills, positions and
        /// rotations. It then nests them into group1, group2, group3, groupEfficiencyDisplay and
        /// mainGroup, and adds mainGroup to the picture. The BeginInit and EndInit calls bracket
        /// the setup of each component that supports batched initialization.
        /// </summary>
        private void InitializeComponent()
        {
            LinearGradientFill linearGradientFill1 = new LinearGradientFill();
            TextAppearance textAppearance1 = new TextAppearance(Color.Black);
            TextAppearance textAppearance2 = new TextAppearance();
            TextAppearance textAppearance3 = new TextAppearance();
            PathGradientFill pathGradientFill1 = new PathGradientFill(GradientType.Radial);
            TextAppearance textAppearance4 = new TextAppearance();
            TextAppearance textAppearance5 = new TextAppearance();
            TextAppearance textAppearance6 = new TextAppearance();
            TextAppearance textAppearance7 = new TextAppearance();
            TextAppearance textAppearance8 = new TextAppearance(Color.Black);
            TextAppearance textAppearance9 = new TextAppearance();
            TextAppearance textAppearance10 = new TextAppearance();
            TextAppearance textAppearance11 = new TextAppearance(Color.FromArgb(109, 255, 255, 255));
            TextAppearance textAppearance12 = new TextAppearance(Color.White);
            LinearGradientFill linearGradientFill2 = new LinearGradientFill();
            TextAppearance textAppearance13 = new TextAppearance(Color.DimGray);
            LinearGradientFill linearGradientFill3 = new LinearGradientFill();
            LinearGradientFill linearGradientFill4 = new LinearGradientFill();
            LinearGradientFill linearGradientFill5 = new LinearGradientFill();
            LinearGradientFill linearGradientFill6 = new LinearGradientFill();
            RenderAppearance renderAppearance1 = new RenderAppearance();
            PathGradientFill pathGradientFill2 = new PathGradientFill(GradientType.Radial);
            PathGradientFill pathGradientFill3 = new PathGradientFill(GradientType.Radial);
            Stroke stroke1 = new Stroke(Color.FromArgb(116, 220, 220, 220));
            RenderAppearance renderAppearance2 = new RenderAppearance();
            TextAppearance textAppearance14 = new TextAppearance(Color.FromArgb(255, 0, 0));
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
            this.pointText4 = new PointText();
            this.pointText6 = new PointText();
            this.pointText7 = new PointText();
            this.pointText11 = new PointText();
            this.pointText13 = new PointText();
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.pointText14 = new PointText();
            this.rectangle4 = new Prodige.Drawing.Rectangle();
            this.rectangle5 = new Prodige.Drawing.Rectangle();
            this.rectangle6 = new Prodige.Drawing.Rectangle();
            this.rectangle7 = new Prodige.Drawing.Rectangle();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.group1 = new Group();
            this.ledPowerGood1 = new LEDAndLabel();
            this.ledAndLabel4 = new LEDAndLabel();
            this.ledAndLabel5 = new LEDAndLabel();
            this.ledGpio1 = new LEDAndLabel();
            this.ledRun1 = new LEDAndLabel();
            this.ledAndLabel12 = new LEDAndLabel();
            this.group2 = new Group();
            this.ledPowerGood0 = new LEDAndLabel();
            this.ledGpio0 = new LEDAndLabel();
            this.ledRun0 = new LEDAndLabel();
            this.group3 = new Group();
            this.linear_logo1 = new Symbols.Linear_logo();
            this.txtResetOccurred = new PointText();
            this.polyline1 = new Polyline();
            this.ledAlertB = new LEDAndLabel();
            this.ledAndLabel1 = new LEDAndLabel();
            this.ledAndLabel2 = new LEDAndLabel();
            this.ledAndLabel11 = new LEDAndLabel();
            this.ledAndLabel10 = new LEDAndLabel();
            this.ledAndLabel13 = new LEDAndLabel();
            this.efficiencyDisplay = new DigitalNumericDisplay();
            this.lblVI0 = new ScaleOnHoverVI();
            this.lblVI1 = new ScaleOnHoverVI();
            this.scaleOnHoverVI1 = new ScaleOnHoverVI();
            this.groupEfficiencyDisplay = new Group();
            this.mainGroup = new Group();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerGood1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledRun1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerGood0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledRun0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efficiencyDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleOnHoverVI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // rectangle1
            //
            linearGradientFill1.EndColor = Color.Gainsboro;
            linearGradientFill1.StartColor = Color.DarkGray;
            this.rectangle1.Fill = linearGradientFill1;
            this.rectangle1.Location = new Vector(85.98791f, 62.86139f);
            this.rectangle1.Size = new FSize(205.0121f, 201.1386f);
            //
            // pointText2
            //
            this.pointText2.Location = new Vector(216f, 97.49008f);
            this.pointText2.Text = "";
            textAppearance1.FontStyle = FontStyle.Bold;
            textAppearance1.HorizontalAlignment = StringAlignment.Far;
            this.pointText2.TextAppearance = textAppearance1;
            this.pointText2.TransformationReference = new TransformationReference(TransformationReferenceType.MiddleRight);
            //
            // pointText1
            //
            this.pointText1.Location = new Vector(246.3237f, 109f);
            this.pointText1.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText1.Text = "";
            textAppearance2.HorizontalAlignment = StringAlignment.Far;
            this.pointText1.TextAppearance = textAppearance2;
            this.pointText1.Visible = false;
            //
            // pointText3
            //
            this.pointText3.Location = new Vector(246.3237f, 124f);
            this.pointText3.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText3.Text = "";
            textAppearance3.HorizontalAlignment = StringAlignment.Far;
            this.pointText3.TextAppearance = textAppearance3;
            this.pointText3.Visible = false;
            //
            // polyline5
            //
            this.polyline5.DrawAction = ShapeDrawAction.Edge;
            this.polyline5.Points.AddRange(new Vector[] {
                new Vector(77f, 75.77228f),
                new Vector(84.80646f, 75.77228f)});
            //
            // rectangle2
            //
            this.rectangle2.CornerRadii = new Radii(10f);
            pathGradientFill1.BlendFocus = 0f;
            pathGradientFill1.BlendFocusScale = 1f;
            pathGradientFill1.EndColor = Color.FromArgb(139, 128, 0, 0);
            pathGradientFill1.EndOpacity = 0.5450981f;
            pathGradientFill1.FocusPoint = new Vector(0.100706f, 0.2929936f);
            pathGradientFill1.PathType = PathType.Ellipse;
            pathGradientFill1.StartColor = Color.FromArgb(249, 231, 207, 207);
            pathGradientFill1.StartOpacity = 0.9764706f;
            this.rectangle2.Fill = pathGradientFill1;
            this.rectangle2.Location = new Vector(6f, 3f);
            this.rectangle2.Size = new FSize(432f, 274f);
            //
            // pointText5
            //
            this.pointText5.Location = new Vector(145f, 122.4901f);
            this.pointText5.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText5.Text = "";
            textAppearance4.FontStyle = FontStyle.Bold;
            this.pointText5.TextAppearance = textAppearance4;
            this.pointText5.Visible = false;
            //
            // pointText10
            //
            this.pointText10.Location = new Vector(246.3237f, 141f);
            this.pointText10.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText10.Text = "";
            textAppearance5.HorizontalAlignment = StringAlignment.Far;
            this.pointText10.TextAppearance = textAppearance5;
            this.pointText10.Visible = false;
            //
            // pointText9
            //
            this.pointText9.Location = new Vector(132.3237f, 141f);
            this.pointText9.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText9.Text = "";
            textAppearance6.HorizontalAlignment = StringAlignment.Far;
            this.pointText9.TextAppearance = textAppearance6;
            this.pointText9.Visible = false;
            //
            // pointText12
            //
            this.pointText12.Location = new Vector(132.3237f, 156f);
            this.pointText12.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText12.Text = "";
            textAppearance7.HorizontalAlignment = StringAlignment.Far;
            this.pointText12.TextAppearance = textAppearance7;
            this.pointText12.Visible = false;
            //
            // pointText4
            //
            this.pointText4.Location = new Vector(217f, 181.4901f);
            this.pointText4.Text = "";
            textAppearance8.FontStyle = FontStyle.Bold;
            textAppearance8.HorizontalAlignment = StringAlignment.Far;
            this.pointText4.TextAppearance = textAppearance8;
            this.pointText4.TransformationReference = new TransformationReference(TransformationReferenceType.MiddleRight);
            //
            // pointText6
            //
            this.pointText6.Location = new Vector(290.6618f, 148.6619f);
            this.pointText6.Rotation = 90f;
            this.pointText6.Scaling = new Scaling(0.6f, 0.6000001f);
            this.pointText6.Text = "";
            textAppearance9.HorizontalAlignment = StringAlignment.Far;
            this.pointText6.TextAppearance = textAppearance9;
            this.pointText6.Visible = false;
            //
            // pointText7
            //
            this.pointText7.Location = new Vector(194.3237f, 263f);
            this.pointText7.Scaling = new Scaling(0.6000001f, 0.6f);
            this.pointText7.Text = "";
            textAppearance10.HorizontalAlignment = StringAlignment.Far;
            this.pointText7.TextAppearance = textAppearance10;
            this.pointText7.Visible = false;
            //
            // pointText11
            //
            this.pointText11.Location = new Vector(250.7191f, 241.5f);
            this.pointText11.Scaling = new Scaling(0.9285715f, 0.9285715f);
            this.pointText11.Text = "";
            textAppearance11.FillVisible = true;
            textAppearance11.FontStyle = FontStyle.Bold;
            textAppearance11.Stroke = new Stroke(new SolidFill(0.2431373f));
            textAppearance11.StrokeVisible = true;
            this.pointText11.TextAppearance = textAppearance11;
            //
            // pointText13
            //
            this.pointText13.Location = new Vector(132f, 203.4901f);
            this.pointText13.Scaling = new Scaling(0.8000002f, 0.8f);
            this.pointText13.Text = "";
            textAppearance12.FontStyle = FontStyle.Bold;
            this.pointText13.TextAppearance = textAppearance12;
            this.pointText13.TransformationReference = new TransformationReference(TransformationReferenceType.MiddleCenter);
            //
            // rectangle3
            //
            linearGradientFill2.Angle = 0f;
            linearGradientFill2.BlendFactors.AddRange(new BlendFactor[] {
                new BlendFactor(0f, 0f),
                new BlendFactor(0.687f, 0.924f),
                new BlendFactor(0.786f, 1f),
                new BlendFactor(1f, 1f)});
            linearGradientFill2.EndColor = Color.FromArgb(0, 64, 64, 64);
            linearGradientFill2.EndOpacity = 0f;
            linearGradientFill2.StartColor = Color.FromArgb(207, 0, 0, 0);
            linearGradientFill2.StartOpacity = 0.8117647f;
            this.rectangle3.Fill = linearGradientFill2;
            this.rectangle3.Location = new Vector(86.00001f, 194f);
            this.rectangle3.Size = new FSize(204.0001f, 70.875f);
            this.rectangle3.Stroke = new Stroke(new SolidFill(0f));
            //
            // pointText14
            //
            this.pointText14.Location = new Vector(132f, 204.4901f);
            this.pointText14.Scaling = new Scaling(0.8000002f, 0.8f);
            this.pointText14.Text = "";
            textAppearance13.FontStyle = FontStyle.Bold;
            this.pointText14.TextAppearance = textAppearance13;
            this.pointText14.TransformationReference = new TransformationReference(TransformationReferenceType.MiddleCenter);
            //
            // rectangle4
            //
            linearGradientFill3.Angle = 24f;
            linearGradientFill3.BlendFactors.AddRange(new BlendFactor[] {
                new BlendFactor(0f, 0f),
                new BlendFactor(0.43f, 0f),
                new BlendFactor(0.48f, 0.496f),
                new BlendFactor(0.5f, 1f),
                new BlendFactor(0.52f, 0.321f),
                new BlendFactor(0.55f, 0f),
                new BlendFactor(1f, 0f)});
            linearGradientFill3.EndColor = Color.FromArgb(0, 192, 0);
            linearGradientFill3.StartColor = Color.FromArgb(0, 0, 192, 0);
            linearGradientFill3.StartOpacity = 0f;
            this.rectangle4.Fill = linearGradientFill3;
            this.rectangle4.Location = new Vector(106f, 214f);
            this.rectangle4.Size = new FSize(74.00002f, 51f);
            this.rectangle4.Stroke = new Stroke(new SolidFill(0f));
            this.rectangle4.Visible = false;
            //
            // rectangle5
            //
            this.rectangle5.CornerRadii = new Radii(10f);
            this.rectangle5.Fill = new SolidFill(Color.FromArgb(128, 128, 128));
            this.rectangle5.Location = new Vector(243.625f, 63.87503f);
            this.rectangle5.Rotation = 90f;
            this.rectangle5.Size = new FSize(20.25f, 68f);
            this.rectangle5.Stroke = new Stroke(Color.FromArgb(64, 64, 64));
            //
            // rectangle6
            //
            this.rectangle6.CornerRadii = new Radii(10f);
            this.rectangle6.Fill = new SolidFill(Color.FromArgb(128, 128, 128));
            this.rectangle6.Location = new Vector(241.8493f, 147.4007f);
            this.rectangle6.Rotation = 90f;
            this.rectangle6.Size = new FSize(20.75f, 67.125f);
            this.rectangle6.Stroke = new Stroke(Color.FromArgb(64, 64, 64));
            //
            // rectangle7
            //
            linearGradientFill4.Angle = 35f;
            linearGradientFill4.BlendFactors.AddRange(new BlendFactor[] {
                new BlendFactor(0f, 0f),
                new BlendFactor(0.43f, 0f),
                new BlendFactor(0.48f, 0.496f),
                new BlendFactor(0.5f, 1f),
                new BlendFactor(0.52f, 0.321f),
                new BlendFactor(0.55f, 0f),
                new BlendFactor(1f, 0f)});
            linearGradientFill4.EndColor = Color.FromArgb(0, 192, 0);
            linearGradientFill4.StartColor = Color.FromArgb(0, 0, 192, 0);
            linearGradientFill4.StartOpacity = 0f;
            this.rectangle7.Fill = linearGradientFill4;
            this.rectangle7.Location = new Vector(107f, 214f);
            this.rectangle7.Size = new FSize(76.00002f, 51f);
            this.rectangle7.Stroke = new Stroke(new SolidFill(0f));
            this.rectangle7.Visible = false;
            //
            // rectangle8
            //
            linearGradientFill5.Angle = 11f;
            linearGradientFill5.BlendFactors.AddRange(new BlendFactor[] {
                new BlendFactor(0f, 0f),
                new BlendFactor(0.43f, 0f),
                new BlendFactor(0.48f, 0.496f),
                new BlendFactor(0.5f, 1f),
                new BlendFactor(0.52f, 0.321f),
                new BlendFactor(0.55f, 0f),
                new BlendFactor(1f, 0f)});
            linearGradientFill5.EndColor = Color.FromArgb(0, 192, 0);
            linearGradientFill5.StartColor = Color.FromArgb(0, 0, 192, 0);
            linearGradientFill5.StartOpacity = 0f;
            this.rectangle8.Fill = linearGradientFill5;
            this.rectangle8.Location = new Vector(106f, 214f);
            this.rectangle8.Size = new FSize(77.00001f, 51f);
            this.rectangle8.Stroke = new Stroke(new SolidFill(0f));
            this.rectangle8.Visible = false;
            //
            // rectangle9
            //
            linearGradientFill6.Angle = 0f;
            linearGradientFill6.BlendFactors.AddRange(new BlendFactor[] {
                new BlendFactor(0f, 0f),
                new BlendFactor(0.43f, 0f),
                new BlendFactor(0.48f, 0.496f),
                new BlendFactor(0.5f, 1f),
                new BlendFactor(0.52f, 0.321f),
                new BlendFactor(0.55f, 0f),
                new BlendFactor(1f, 0f)});
            linearGradientFill6.EndColor = Color.FromArgb(0, 192, 0);
            linearGradientFill6.StartColor = Color.FromArgb(0, 0, 192, 0);
            linearGradientFill6.StartOpacity = 0f;
            this.rectangle9.Fill = linearGradientFill6;
            this.rectangle9.Location = new Vector(105f, 214f);
            this.rectangle9.Size = new FSize(79.00002f, 50.375f);
            this.rectangle9.Stroke = new Stroke(new SolidFill(0f));
            this.rectangle9.Visible = false;
            //
            // group1
            //
            this.group1.Elements.AddRange(new Element[] {
                this.rectangle6,
                this.ledPowerGood1,
                this.ledAndLabel4,
                this.pointText6,
                this.ledAndLabel5,
                this.ledGpio1,
                this.ledRun1,
                this.ledAndLabel12});
            //
            // ledPowerGood1
            //
            this.ledPowerGood1.ActiveColor = Color.Lime;
            this.ledPowerGood1.ActiveText = null;
            this.ledPowerGood1.BackgroundRectColor = Color.Gray;
            this.ledPowerGood1.ChangeBackgroundColors = false;
            this.ledPowerGood1.ExpandWhenAround = false;
            this.ledPowerGood1.InactiveText = null;
            this.ledPowerGood1.IsLedActive = false;
            this.ledPowerGood1.Label = "";
            this.ledPowerGood1.Location = new Vector(187.1402f, 249.6587f);
            this.ledPowerGood1.Rotation = 90f;
            this.ledPowerGood1.ShowLed = true;
            this.ledPowerGood1.Size = new FSize(175.2013f, 20.15765f);
            this.ledPowerGood1.UseBackgroundRect = false;
            //
            // ledAndLabel4
            //
            this.ledAndLabel4.ActiveColor = Color.Lime;
            this.ledAndLabel4.ActiveText = null;
            this.ledAndLabel4.BackgroundRectColor = Color.Gray;
            this.ledAndLabel4.ChangeBackgroundColors = false;
            this.ledAndLabel4.ExpandWhenAround = false;
            this.ledAndLabel4.InactiveText = null;
            this.ledAndLabel4.IsLedActive = false;
            this.ledAndLabel4.Label = "";
            this.ledAndLabel4.Location = new Vector(220.1106f, 198.277f);
            this.ledAndLabel4.Rotation = 90f;
            this.ledAndLabel4.ShowLed = true;
            this.ledAndLabel4.Size = new FSize(106.0001f, 12.12215f);
            this.ledAndLabel4.UseBackgroundRect = false;
            this.ledAndLabel4.Visible = false;
            //
            // ledAndLabel5
            //
            this.ledAndLabel5.ActiveColor = Color.Lime;
            this.ledAndLabel5.ActiveText = null;
            this.ledAndLabel5.BackgroundRectColor = Color.Gray;
            this.ledAndLabel5.ChangeBackgroundColors = false;
            this.ledAndLabel5.ExpandWhenAround = false;
            this.ledAndLabel5.InactiveText = null;
            this.ledAndLabel5.IsLedActive = false;
            this.ledAndLabel5.Label = "";
            this.ledAndLabel5.Location = new Vector(204.1106f, 198.277f);
            this.ledAndLabel5.Rotation = 90f;
            this.ledAndLabel5.ShowLed = true;
            this.ledAndLabel5.Size = new FSize(106.0001f, 12.12215f);
            this.ledAndLabel5.UseBackgroundRect = false;
            this.ledAndLabel5.Visible = false;
            //
            // ledGpio1
            //
            this.ledGpio1.ActiveColor = Color.Lime;
            this.ledGpio1.ActiveText = null;
            this.ledGpio1.BackgroundRectColor = Color.Gray;
            this.ledGpio1.ChangeBackgroundColors = false;
            this.ledGpio1.ExpandWhenAround = false;
            this.ledGpio1.InactiveText = null;
            this.ledGpio1.IsLedActive = false;
            this.ledGpio1.Label = "";
            this.ledGpio1.Location = new Vector(141.64f, 249.1587f);
            this.ledGpio1.Rotation = 90f;
            this.ledGpio1.ShowLed = true;
            this.ledGpio1.Size = new FSize(175.2013f, 21.15765f);
            this.ledGpio1.UseBackgroundRect = false;
            //
            // ledRun1
            //
            this.ledRun1.ActiveColor = Color.Lime;
            this.ledRun1.ActiveText = null;
            this.ledRun1.BackgroundRectColor = Color.Gray;
            this.ledRun1.ChangeBackgroundColors = false;
            this.ledRun1.ExpandWhenAround = false;
            this.ledRun1.InactiveText = null;
            this.ledRun1.IsLedActive = false;
            this.ledRun1.Label = "";
            this.ledRun1.Location = new Vector(164.6403f, 249.1587f);
            this.ledRun1.Rotation = 90f;
            this.ledRun1.ShowLed = true;
            this.ledRun1.Size = new FSize(175.2013f, 21.15765f);
            this.ledRun1.UseBackgroundRect = false;
            //
            // ledAndLabel12
            //
            this.ledAndLabel12.ActiveColor = Color.Lime;
            this.ledAndLabel12.ActiveText = null;
            this.ledAndLabel12.BackgroundRectColor = Color.Gray;
            this.ledAndLabel12.ChangeBackgroundColors = false;
            this.ledAndLabel12.ExpandWhenAround = false;
            this.ledAndLabel12.InactiveText = null;
            this.ledAndLabel12.IsLedActive = false;
            this.ledAndLabel12.Label = "";
            this.ledAndLabel12.Location = new Vector(187.1107f, 198.277f);
            this.ledAndLabel12.Rotation = 90f;
            this.ledAndLabel12.ShowLed = true;
            this.ledAndLabel12.Size = new FSize(106.0001f, 12.12215f);
            this.ledAndLabel12.UseBackgroundRect = false;
            this.ledAndLabel12.Visible = false;
            //
            // group2
            //
            this.group2.Elements.AddRange(new Element[] {
                this.rectangle5,
                this.ledPowerGood0,
                this.ledGpio0,
                this.ledRun0});
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.group2.RenderAppearance = renderAppearance1;
            //
            // ledPowerGood0
            //
            this.ledPowerGood0.ActiveColor = Color.Lime;
            this.ledPowerGood0.ActiveText = null;
            this.ledPowerGood0.BackgroundRectColor = Color.Gray;
            this.ledPowerGood0.ChangeBackgroundColors = false;
            this.ledPowerGood0.ExpandWhenAround = false;
            this.ledPowerGood0.InactiveText = null;
            this.ledPowerGood0.IsLedActive = false;
            this.ledPowerGood0.Label = "";
            this.ledPowerGood0.Location = new Vector(188.2281f, 166.5706f);
            this.ledPowerGood0.Rotation = 90f;
            this.ledPowerGood0.ShowLed = true;
            this.ledPowerGood0.Size = new FSize(175.2013f, 20.15765f);
            this.ledPowerGood0.UseBackgroundRect = false;
            //
            // ledRun0
            //
            this.ledRun0.ActiveColor = Color.Lime;
            this.ledRun0.ActiveText = null;
            this.ledRun0.BackgroundRectColor = Color.Gray;
            this.ledRun0.ChangeBackgroundColors = false;
            this.ledRun0.ExpandWhenAround = false;
            this.ledRun0.InactiveText = null;
            this.ledRun0.IsLedActive = false;
            this.ledRun0.Label = "";
            this.ledRun0.Location = new Vector(165.7284f, 166.0706f);
            this.ledRun0.Rotation = 90f;
            this.ledRun0.ShowLed = true;
            this.ledRun0.Size = new FSize(175.2013f, 21.15765f);
            this.ledRun0.UseBackgroundRect = false;
            //
            // ledGpio0
            //
            this.ledGpio0.ActiveColor = Color.Lime;
            this.ledGpio0.ActiveText = null;
            this.ledGpio0.BackgroundRectColor = Color.Gray;
            this.ledGpio0.ChangeBackgroundColors = false;
            this.ledGpio0.ExpandWhenAround = false;
            this.ledGpio0.InactiveText = null;
            this.ledGpio0.IsLedActive = false;
            this.ledGpio0.Label = "";
            this.ledGpio0.Location = new Vector(142.7283f, 166.0706f);
            this.ledGpio0.Rotation = 90f;
            this.ledGpio0.ShowLed = true;
            this.ledGpio0.Size = new FSize(175.2013f, 21.15765f);
            this.ledGpio0.UseBackgroundRect = false;
            //
            // group3
            //
            this.group3.Elements.AddRange(new Element[] {
                this.pointText11,
                this.linear_logo1});
            //
            // linear_logo1
            //
            pathGradientFill2.EndColor = Color.White;
            pathGradientFill2.FocusPoint = new Vector(0.4153439f, 0.178344f);
            pathGradientFill2.PathType = PathType.Ellipse;
            pathGradientFill2.StartColor = Color.Black;
            this.linear_logo1.Fill = pathGradientFill2;
            this.linear_logo1.Location = new Vector(209.5152f, 222f);
            pathGradientFill3.EndColor = Color.FromArgb(68, 255, 255, 255);
            pathGradientFill3.EndOpacity = 0.2666667f;
            pathGradientFill3.FocusPoint = new Vector(0.4153439f, 0.178344f);
            pathGradientFill3.PathType = PathType.Ellipse;
            pathGradientFill3.StartColor = Color.FromArgb(68, 0, 0, 0);
            pathGradientFill3.StartOpacity = 0.2666667f;
            this.linear_logo1.LogoFill = pathGradientFill3;
            this.linear_logo1.Size = new FSize(82.40776f, 39f);
            stroke1.Width = 1f;
            this.linear_logo1.Stroke = stroke1;
            //
            // txtResetOccurred
            //
            this.txtResetOccurred.Location = new Vector(315f, 250f);
            renderAppearance2.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.txtResetOccurred.RenderAppearance = renderAppearance2;
            this.txtResetOccurred.Scaling = new Scaling(1.5f, 1.5f);
            this.txtResetOccurred.Text = "";
            textAppearance14.FontStyle = FontStyle.Bold;
            textAppearance14.Stroke = new Stroke(Color.DarkRed);
            textAppearance14.StrokeVisible = true;
            this.txtResetOccurred.TextAppearance = textAppearance14;
            //
            // polyline1
            //
            this.polyline1.DrawAction = ShapeDrawAction.Edge;
            this.polyline1.Points.AddRange(new Vector[] {
                new Vector(88f, 111f),
                new Vector(58f, 111f),
                new Vector(58f, 51f)});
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
            this.ledAlertB.Location = new Vector(164.0861f, 70.19358f);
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
            // efficiencyDisplay
            //
            this.efficiencyDisplay.Location = new Vector(103.8136f, 212f);
            this.efficiencyDisplay.Size = new FSize(95.18644f, 49.80162f);
            //
            // lblVI0
            //
            this.lblVI0.ExpandWhenAround = true;
            this.lblVI0.Label = "";
            this.lblVI0.Location = new Vector(275.9999f, 57f);
            this.lblVI0.ScalingFactor = 1.2f;
            this.lblVI0.ShowI = true;
            this.lblVI0.ShowT = true;
            this.lblVI0.ShowV = true;
            this.lblVI0.Size = new FSize(159.9143f, 87f);
            //
            // lblVI1
            //
            this.lblVI1.ExpandWhenAround = true;
            this.lblVI1.Label = "";
            this.lblVI1.Location = new Vector(275.9999f, 141f);
            this.lblVI1.ScalingFactor = 1.2f;
            this.lblVI1.ShowI = true;
            this.lblVI1.ShowT = true;
            this.lblVI1.ShowV = true;
            this.lblVI1.Size = new FSize(159.9143f, 87f);
            //
            // scaleOnHoverVI1
            //
            this.scaleOnHoverVI1.ExpandWhenAround = true;
            this.scaleOnHoverVI1.Label = "";
            this.scaleOnHoverVI1.Location = new Vector(19.00001f, 16f);
            this.scaleOnHoverVI1.ScalingFactor = 1.3f;
            this.scaleOnHoverVI1.ShowI = false;
            this.scaleOnHoverVI1.ShowT = true;
            this.scaleOnHoverVI1.ShowV = true;
            this.scaleOnHoverVI1.Size = new FSize(152.5619f, 83f);
            //
            // groupEfficiencyDisplay
            //
            this.groupEfficiencyDisplay.Elements.AddRange(new Element[] {
                this.pointText14,
                this.pointText13,
                this.rectangle7,
                this.rectangle8,
                this.rectangle9,
                this.efficiencyDisplay});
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
                this.pointText4,
                this.pointText2,
                this.group3,
                this.group1,
                this.lblVI0,
                this.lblVI1,
                this.txtResetOccurred,
                this.polyline1,
                this.scaleOnHoverVI1,
                this.groupEfficiencyDisplay});
            //
            // ChipDashboardPictureFenvanix
            //
            this.Elements.AddRange(new Element[] {
                this.mainGroup});
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerGood1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledRun1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPowerGood0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledRun0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linear_logo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAlertB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledAndLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efficiencyDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleOnHoverVI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
