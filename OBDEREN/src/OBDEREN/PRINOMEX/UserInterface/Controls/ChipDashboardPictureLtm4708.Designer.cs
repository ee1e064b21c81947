namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    using OBDEREN.PRINOMEX.UserInterface.Controls.Symbols;
    using Prodige.Drawing;
    using Prodige.Drawing.Styles;
    using Linear.Common;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using static ChipDashboard;
    using global::PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.PropertyStuff;
    using System.Drawing;
    using System;

    public class ChipDashboardPictureLtm4708 : Picture , IChipDashboardPicture
    {
        private static Prodige.Drawing.Styles.Fill rect2GradientFill;

        private static Prodige.Drawing.Styles.Fill rect2SolidFill;

        private static Prodige.Drawing.Styles.Fill rect1GradientFill;

        private static Prodige.Drawing.Styles.Fill rect1SolidFill;

        private static Prodige.Drawing.Styles.Fill logoGradientFill;

        private static Prodige.Drawing.Styles.Fill logoSolidFill;

        private static bool _objectsBuilt;

        private bool _enableGradientDisplay;

        private bool _energyMeterMode;

        private EventHandler ChipSelectedEvent;
        private global::Prodige.Drawing.Rectangle rectangle2;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo linear_logo1;
        private global::Prodige.Drawing.Rectangle rectangle3;
        private global::Prodige.Drawing.PointText pointText11;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo linear_logo2;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.LEDAndLabel ledFaultB00;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.FaultSummaryIndicator faultSummaryIndicator1;
        private global::Prodige.Drawing.Group group3;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.ScaleOnHoverVI scaleOnHoverCh1;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.ScaleOnHoverVI scaleOnHoverCh2;
        private global::Prodige.Drawing.Rectangle rectVdd5Text;
        private global::Prodige.Drawing.Rectangle rectVdd5;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledVDD5OV;
        private global::Prodige.Drawing.PointText pointTextVdd5Ov;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledVDD5UV;
        private global::Prodige.Drawing.PointText pointTextVdd5Uv;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.ScaleOnHoverVI scaleOnHoverVDD5;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledGpio0;
        private global::Prodige.Drawing.PointText pointTextGpio0;
        private global::Prodige.Drawing.Rectangle rectangle1;
        private global::Prodige.Drawing.Rectangle rectCh1;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledCh1Ov;
        private global::Prodige.Drawing.PointText pointTextCh1Ov;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledCh1Uv;
        private global::Prodige.Drawing.PointText pointTextCh1Uv;
        private global::Prodige.Drawing.PointText pointTextCh1Idac;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledCh1Idac;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.ScaleOnHoverVI scaleOnHoverVo1Sns;
        private global::Prodige.Drawing.Rectangle rectVo1Sns;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledVo1SnsOv;
        private global::Prodige.Drawing.PointText pointTextVo1SnsOv;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledVo1SnsUv;
        private global::Prodige.Drawing.PointText pointTextVo1SnsUv;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledGpio1;
        private global::Prodige.Drawing.PointText pointTextGpio1;
        private global::Prodige.Drawing.Rectangle rectCh2;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledCh2Ov;
        private global::Prodige.Drawing.PointText pointTextCh2Ov;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledCh2Uv;
        private global::Prodige.Drawing.PointText pointTextCh2Uv;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledCh2Idac;
        private global::Prodige.Drawing.PointText pointTextCh2Idac;
        private global::Prodige.Drawing.Rectangle rectVo2Sns;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledVo2SnsOv;
        private global::Prodige.Drawing.PointText pointTextVo2SnsOv;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.VirtualLED ledVo2SnsUv;
        private global::Prodige.Drawing.PointText pointTextVo2SnsUv;
        private global::OBDEREN.PRINOMEX.UserInterface.Controls.ScaleOnHoverVI scaleOnHoverVo2Sns;
        private global::Prodige.Drawing.Rectangle rectCh2Text;
        private global::Prodige.Drawing.Rectangle rectVo2SnsText;
        private global::Prodige.Drawing.Rectangle rectVo1SnsText;
        private global::Prodige.Drawing.Rectangle rectCh1Text;
        private global::Prodige.Drawing.PointText txtAdcMonDisabled;

        public ChipDashboardPictureLtm4708()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the gradient display is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if enable gradient display; otherwise, <c>false</c>.
        /// </value>
        public bool EnableGradientDisplay
        {
            get
            {
                return _enableGradientDisplay;
            }

            set
            {
                _enableGradientDisplay = value;
                updateGradients();
            }
        }

        /// <summary>
        /// Sets the faults.
        /// </summary>
        /// <param name="chipFaults">The chip faults.</param>
        public void SetFaults(ChipFaultList chipFaults)
        {
            faultSummaryIndicator1.SetFaults(chipFaults);
        }

        public event EventHandler ChipSelected
        {
            add
            {
                EventHandler eventHandler = this.ChipSelectedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ChipSelectedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.ChipSelectedEvent;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ChipSelectedEvent, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Called when [click].
        /// </summary>
        /// <param name="args">The <see cref="Prodige.Drawing.InputEventArgs"/> instance containing the event data.</param>
        public override void OnClick(InputEventArgs args)
        {
            base.OnClick(args);

            _energyMeterMode = !_energyMeterMode;
            updateDisplay();
        }

        /// <summary>
        /// Update the form display to indicate chip-specific updates
        /// </summary>
        /// <param name="colorMap">A color map that tells what color to make the various displayed objects</param>
        /// <param name="chip">Chip object that is providing the data to show</param>
        public void UpdateChipStatus(ChipDashboard.ColorMap colorMap, Domain.Protocols.PmBus.IChip chip)
        {
            var devIox = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>();
            PagePropertyBag chipBag = devIox.GetChipBag(chip);


            var ledsFaultsLtm4708 = Domain.Protocols.PmBus.FaultLtm4708.Create((chipBag
                                    .GetFieldValue(CltPmbusCommand.FAULT_LTM4708.Name).
                                    CurrentValue.WordValue.EntireWord));

            scaleOnHoverVDD5.Voltage = (float)chipBag.GetFieldValue(CltPmbusCommand.VDD5_ADC_LTM4708.Name).FloatVal;

            scaleOnHoverCh1.Voltage = (float) CltObderen2970Ch0ATelemetryConverter.GetScaledValue(
                chipBag.GetFieldValuePair(CltPmbusCommand.CH1_ADC_LTM4708.Name));

            scaleOnHoverCh1.VoltageUnitName = chipBag.Obderen2970_Ch0AUnitName;

            scaleOnHoverVo1Sns.Voltage = (float)CltObderen2970Ch0BTelemetryConverter.GetScaledValue(
               chipBag.GetFieldValuePair(CltPmbusCommand.VO1SNS_ADC_LTM4708.Name));

            scaleOnHoverVo1Sns.VoltageUnitName = chipBag.Obderen2970_Ch0BUnitName;

            scaleOnHoverCh2.Voltage = (float)CltObderen2970Ch1ATelemetryConverter.GetScaledValue(
               chipBag.GetFieldValuePair(CltPmbusCommand.CH2_ADC_LTM4708.Name));

            scaleOnHoverCh2.VoltageUnitName = chipBag.Obderen2970_Ch1AUnitName;

            scaleOnHoverVo2Sns.Voltage = (float)CltObderen2970Ch1BTelemetryConverter.GetScaledValue(
              chipBag.GetFieldValuePair(CltPmbusCommand.VO2SNS_ADC_LTM4708.Name));

            scaleOnHoverVo2Sns.VoltageUnitName = chipBag.Obderen2970_Ch1BUnitName;

            var ldcAdcMonDisabled =
                chipBag.GetFieldValuePair(CltPmbusCommand.ADC_MON_LTM4708.Name)
                    .CurrentValue.WordValue.EntireWord == 0;
            txtAdcMonDisabled.Visible = ldcAdcMonDisabled;

            ledVDD5OV.IsLedActive = ledsFaultsLtm4708.vdd5_ov;
            ledVDD5UV.IsLedActive = ledsFaultsLtm4708.vdd5_uv;
            ledCh1Idac.IsLedActive = ledsFaultsLtm4708.ch1_idac;
            ledCh2Idac.IsLedActive = ledsFaultsLtm4708.ch2_idac;
            ledCh1Ov.IsLedActive = ledsFaultsLtm4708.ch1_ov;
            ledCh2Ov.IsLedActive = ledsFaultsLtm4708.ch2_ov;
            ledCh2Uv.IsLedActive = ledsFaultsLtm4708.ch2_uv;
            ledCh1Uv.IsLedActive = ledsFaultsLtm4708.ch1_uv;
            ledVo1SnsOv.IsLedActive = ledsFaultsLtm4708.vo1sns_ov;
            ledVo2SnsOv.IsLedActive = ledsFaultsLtm4708.vo2sns_ov;
            ledVo1SnsUv.IsLedActive = ledsFaultsLtm4708.vo1sns_uv;
            ledVo2SnsUv.IsLedActive = ledsFaultsLtm4708.vo2sns_uv;

            ledFaultB00.IsLedActive =
                chipBag.GetFieldValuePair(CltPmbusCommand.FAULT_INDEX_OBDEREN2970.Name).CurrentValue.RawUShortVal != 0;
                
            var ioReadFields = chipBag.GetFieldValuePair(CltPmbusCommand.IO_READ_OBDEREN2970.Name);

            var gpio0Value = (ioReadFields.CurrentValue.RawUShortVal & 0x10) != 0;
            var gpio1Value = (ioReadFields.CurrentValue.RawUShortVal & 0x20) != 0;

            ledGpio0.IsLedActive = gpio0Value;
            ledGpio1.IsLedActive = gpio1Value;
        }

        /// <summary>
        /// Updates the gradients.
        /// </summary>
        private void updateGradients()
        {
            buildObjects();

            rectangle2.Fill = _enableGradientDisplay ? rect2GradientFill : rect2SolidFill;
            rectangle1.Fill = _enableGradientDisplay ? rect1GradientFill : rect1SolidFill;
            linear_logo1.LogoFill = _enableGradientDisplay ? logoGradientFill : logoSolidFill;
        }

        /// <summary>
        /// Builds the objects.
        /// </summary>
        private void buildObjects()
        {
            if (_objectsBuilt)
            {
                return;
            }

            // We're trying to fool multiple syntax checking software here. Each section should be identical in
            // structure with different variable values.
            PathGradientFill pgf = (PathGradientFill)rectangle2.Fill;
            rect2GradientFill = pgf;
            rect2SolidFill = new SolidFill(pgf.StartColor);

            LinearGradientFill lgf = (LinearGradientFill)rectangle1.Fill;
            rect1GradientFill = lgf;
            rect1SolidFill = new SolidFill(lgf.StartColor);

            pgf = (PathGradientFill)linear_logo1.LogoFill;
            logoGradientFill = pgf;
            logoSolidFill = new SolidFill(pgf.EndColor);

            _objectsBuilt = true;
        }

        private void rectangle1_Click(object sender, InputEventArgs e)
        {
            if (ChipSelectedEvent != null)
            {
                ChipSelectedEvent.Invoke(this, new EventArgs());
            }

        }

        private void updateDisplay()
        {
            
        }

        private void InitializeComponent()
        {
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            PathGradientFill pathGradientFill11 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            this.rectangle3 = new Prodige.Drawing.Rectangle();
            this.pointText11 = new Prodige.Drawing.PointText();
            TextAppearance textAppearance9 = new TextAppearance(System.Drawing.Color.FromArgb(109, 255, 255, 255));
            this.group3 = new Prodige.Drawing.Group();
            this.linear_logo2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
            PathGradientFill pathGradientFill12 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            PathGradientFill pathGradientFill13 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            Prodige.Drawing.Styles.Stroke stroke17 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(116, 220, 220, 220));
            this.rectVdd5 = new Prodige.Drawing.Rectangle();
            this.pointTextVdd5Ov = new Prodige.Drawing.PointText();
            TextAppearance textAppearance11 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextVdd5Uv = new Prodige.Drawing.PointText();
            TextAppearance textAppearance12 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextGpio0 = new Prodige.Drawing.PointText();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            LinearGradientFill linearGradientFill2 = new LinearGradientFill();
            this.rectCh1 = new Prodige.Drawing.Rectangle();
            this.pointTextCh1Ov = new Prodige.Drawing.PointText();
            TextAppearance textAppearance15 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextCh1Uv = new Prodige.Drawing.PointText();
            TextAppearance textAppearance16 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextCh1Idac = new Prodige.Drawing.PointText();
            TextAppearance textAppearance17 = new TextAppearance(System.Drawing.Color.White);
            this.rectVo1Sns = new Prodige.Drawing.Rectangle();
            this.pointTextVo1SnsOv = new Prodige.Drawing.PointText();
            TextAppearance textAppearance18 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextVo1SnsUv = new Prodige.Drawing.PointText();
            TextAppearance textAppearance19 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextGpio1 = new Prodige.Drawing.PointText();
            this.rectCh2 = new Prodige.Drawing.Rectangle();
            this.pointTextCh2Ov = new Prodige.Drawing.PointText();
            TextAppearance textAppearance22 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextCh2Uv = new Prodige.Drawing.PointText();
            TextAppearance textAppearance23 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextCh2Idac = new Prodige.Drawing.PointText();
            TextAppearance textAppearance24 = new TextAppearance(System.Drawing.Color.White);
            this.rectVo2Sns = new Prodige.Drawing.Rectangle();
            this.pointTextVo2SnsOv = new Prodige.Drawing.PointText();
            TextAppearance textAppearance25 = new TextAppearance(System.Drawing.Color.White);
            this.pointTextVo2SnsUv = new Prodige.Drawing.PointText();
            TextAppearance textAppearance26 = new TextAppearance(System.Drawing.Color.White);
            this.rectVdd5Text = new Prodige.Drawing.Rectangle();
            Prodige.Drawing.Styles.Stroke stroke18 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            this.rectCh2Text = new Prodige.Drawing.Rectangle();
            Prodige.Drawing.Styles.Stroke stroke19 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            this.rectVo2SnsText = new Prodige.Drawing.Rectangle();
            Prodige.Drawing.Styles.Stroke stroke20 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            this.rectVo1SnsText = new Prodige.Drawing.Rectangle();
            Prodige.Drawing.Styles.Stroke stroke21 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            this.rectCh1Text = new Prodige.Drawing.Rectangle();
            Prodige.Drawing.Styles.Stroke stroke22 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.White);
            PathGradientFill pathGradientFill14 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            this.linear_logo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Symbols.Linear_logo();
            PathGradientFill pathGradientFill15 = new PathGradientFill(Prodige.Drawing.Styles.GradientType.Radial);
            Prodige.Drawing.Styles.Stroke stroke23 = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.FromArgb(116, 220, 220, 220));
            this.ledFaultB00 = new LEDAndLabel();
            this.faultSummaryIndicator1 = new FaultSummaryIndicator();
            this.ledVDD5OV = new VirtualLED();
            this.ledVDD5UV = new VirtualLED();
            this.ledGpio0 = new VirtualLED();
            this.ledCh1Ov = new VirtualLED();
            this.ledCh1Uv = new VirtualLED();
            this.ledCh1Idac = new VirtualLED();
            this.ledCh2Idac = new VirtualLED();
            this.ledVo1SnsOv = new VirtualLED();
            this.ledVo1SnsUv = new VirtualLED();
            this.scaleOnHoverVo1Sns = new ScaleOnHoverVI();
            this.scaleOnHoverCh1 = new ScaleOnHoverVI();
            this.ledGpio1 = new VirtualLED();
            this.ledCh2Ov = new VirtualLED();
            this.ledCh2Uv = new VirtualLED();
            this.ledVo2SnsOv = new VirtualLED();
            this.ledVo2SnsUv = new VirtualLED();
            this.scaleOnHoverCh2 = new ScaleOnHoverVI();
            this.scaleOnHoverVo2Sns = new ScaleOnHoverVI();
            this.scaleOnHoverVDD5 = new ScaleOnHoverVI();
            this.txtAdcMonDisabled = new Prodige.Drawing.PointText();
            ((System.ComponentModel.ISupportInitialize)this.linear_logo2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.linear_logo1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledFaultB00).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.faultSummaryIndicator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVDD5OV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVDD5UV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledGpio0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh1Ov).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh1Uv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh1Idac).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh2Idac).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVo1SnsOv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVo1SnsUv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverVo1Sns).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverCh1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledGpio1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh2Ov).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh2Uv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVo2SnsOv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVo2SnsUv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverCh2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverVo2Sns).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverVDD5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            pathGradientFill11.BlendFocus = 0F;
            pathGradientFill11.BlendFocusScale = 1F;
            pathGradientFill11.EndColor = System.Drawing.Color.FromArgb(139, 128, 0, 0);
            pathGradientFill11.EndOpacity = 0.5450981F;
            pathGradientFill11.FocusPoint = new Prodige.Drawing.Vector(0.100706F, 0.2929936F);
            pathGradientFill11.PathType = Prodige.Drawing.Styles.PathType.Ellipse;
            pathGradientFill11.StartColor = System.Drawing.Color.FromArgb(249, 231, 207, 207);
            pathGradientFill11.StartOpacity = 0.9764706F;
            this.rectangle2.Fill = pathGradientFill11;
            this.rectangle2.Location = new Prodige.Drawing.Vector(11F, -11F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(404.125F, 246F);
            // 
            // rectangle3
            // 
            LinearGradientFill linearGradientFill1 = new LinearGradientFill();
            linearGradientFill1.Angle = 0F;
            linearGradientFill1.BlendFactors.AddRange(new Prodige.Drawing.Styles.BlendFactor[] {
            new Prodige.Drawing.Styles.BlendFactor(0F, 0F),
            new Prodige.Drawing.Styles.BlendFactor(0.687F, 0.924F),
            new Prodige.Drawing.Styles.BlendFactor(0.786F, 1F),
            new Prodige.Drawing.Styles.BlendFactor(1F, 1F)});
            linearGradientFill1.EndColor = System.Drawing.Color.FromArgb(0, 64, 64, 64);
            linearGradientFill1.EndOpacity = 0F;
            linearGradientFill1.StartColor = System.Drawing.Color.FromArgb(207, 0, 0, 0);
            linearGradientFill1.StartOpacity = 0.8117647F;
            this.rectangle3.Fill = linearGradientFill1;
            this.rectangle3.Location = new Prodige.Drawing.Vector(89F, 173F);
            this.rectangle3.Size = new Prodige.Drawing.FSize(208F, 45.875F);
            this.rectangle3.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0F));
            this.rectangle3.Visible = false;
            // 
            // pointText11
            // 
            this.pointText11.Location = new Prodige.Drawing.Vector(198.4539F, 96F);
            this.pointText11.Scaling = new Prodige.Drawing.Scaling(0.9285715F, 0.9285715F);
            this.pointText11.Text = "Example Devices";
            textAppearance9.FillVisible = true;
            textAppearance9.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance9.Stroke = new Prodige.Drawing.Styles.Stroke(new Prodige.Drawing.Styles.SolidFill(0.2431373F));
            textAppearance9.StrokeVisible = true;
            this.pointText11.TextAppearance = textAppearance9;
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText11,
            this.linear_logo2});
            
            // 
            // linear_logo2
            // 
            pathGradientFill12.EndColor = System.Drawing.Color.White;
            pathGradientFill12.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
            pathGradientFill12.PathType = Prodige.Drawing.Styles.PathType.Ellipse;
            pathGradientFill12.StartColor = System.Drawing.Color.Black;
            this.linear_logo2.Fill = pathGradientFill12;
            this.linear_logo2.Location = new Prodige.Drawing.Vector(157.25F, 76.5F);
            pathGradientFill13.EndColor = System.Drawing.Color.FromArgb(68, 255, 255, 255);
            pathGradientFill13.EndOpacity = 0.2666667F;
            pathGradientFill13.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
            pathGradientFill13.PathType = Prodige.Drawing.Styles.PathType.Ellipse;
            pathGradientFill13.StartColor = System.Drawing.Color.FromArgb(68, 0, 0, 0);
            pathGradientFill13.StartOpacity = 0.2666667F;
            this.linear_logo2.LogoFill = pathGradientFill13;
            this.linear_logo2.Size = new Prodige.Drawing.FSize(82.40776F, 39F);
            stroke17.Width = 1F;
            this.linear_logo2.Stroke = stroke17;
            // 
            // rectVdd5
            // 
            this.rectVdd5.CornerRadii = new Prodige.Drawing.Radii(3F);
            this.rectVdd5.Fill = new SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectVdd5.Location = new Prodige.Drawing.Vector(30.5F, 7.25F);
            this.rectVdd5.Size = new Prodige.Drawing.FSize(148.625F, 29F);
            // 
            // pointTextVdd5Ov
            // 
            this.pointTextVdd5Ov.Location = new Prodige.Drawing.Vector(169.25F, 14.4243F);
            this.pointTextVdd5Ov.Text = "OV";
            textAppearance11.Size = 8F;
            this.pointTextVdd5Ov.TextAppearance = textAppearance11;
            // 
            // pointTextVdd5Uv
            // 
            this.pointTextVdd5Uv.Location = new Prodige.Drawing.Vector(40.5F, 14.4243F);
            this.pointTextVdd5Uv.Text = "UV";
            textAppearance12.Size = 8F;
            this.pointTextVdd5Uv.TextAppearance = textAppearance12;
            // 
            // pointTextGpio0
            // 
            this.pointTextGpio0.Location = new Prodige.Drawing.Vector(96.375F, 219F);
            this.pointTextGpio0.Text = "IO#0";           

            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(3F);
            linearGradientFill2.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill2.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle1.Fill = linearGradientFill2;
            this.rectangle1.Location = new Prodige.Drawing.Vector(22.75F, -2.75F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(382.125F, 233F);
            this.rectangle1.Click += this.rectangle1_Click;
            // 
            // rectCh1
            // 
            this.rectCh1.CornerRadii = new Prodige.Drawing.Radii(3F);
            this.rectCh1.Fill = new SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectCh1.Location = new Prodige.Drawing.Vector(30F, 116.5F);
            this.rectCh1.Size = new Prodige.Drawing.FSize(148.625F, 46.25F);
            // 
            // pointTextCh1Ov
            // 
            this.pointTextCh1Ov.Location = new Prodige.Drawing.Vector(168.75F, 123.9243F);
            this.pointTextCh1Ov.Text = "OV";
            textAppearance15.Size = 8F;
            this.pointTextCh1Ov.TextAppearance = textAppearance15;
            // 
            // pointTextCh1Uv
            // 
            this.pointTextCh1Uv.Location = new Prodige.Drawing.Vector(40F, 123.9243F);
            this.pointTextCh1Uv.Text = "UV";
            textAppearance16.Size = 8F;
            this.pointTextCh1Uv.TextAppearance = textAppearance16;
            // 
            // pointTextCh1Idac
            // 
            this.pointTextCh1Idac.Location = new Prodige.Drawing.Vector(99.5F, 153.4243F);
            this.pointTextCh1Idac.Text = "IDAC";
            textAppearance17.Size = 8F;
            this.pointTextCh1Idac.TextAppearance = textAppearance17;
            // 
            // rectVo1Sns
            // 
            this.rectVo1Sns.CornerRadii = new Prodige.Drawing.Radii(3F);
            this.rectVo1Sns.Fill = new SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectVo1Sns.Location = new Prodige.Drawing.Vector(30F, 56F);
            this.rectVo1Sns.Size = new Prodige.Drawing.FSize(148.625F, 29F);
            // 
            // pointTextVo1SnsOv
            // 
            this.pointTextVo1SnsOv.Location = new Prodige.Drawing.Vector(168.75F, 63.1743F);
            this.pointTextVo1SnsOv.Text = "OV";
            textAppearance18.Size = 8F;
            this.pointTextVo1SnsOv.TextAppearance = textAppearance18;
            // 
            // pointTextVo1SnsUv
            // 
            this.pointTextVo1SnsUv.Location = new Prodige.Drawing.Vector(40F, 63.1743F);
            this.pointTextVo1SnsUv.Text = "UV";
            textAppearance19.Size = 8F;
            this.pointTextVo1SnsUv.TextAppearance = textAppearance19;
            // 
            // pointTextGpio1
            // 
            this.pointTextGpio1.Location = new Prodige.Drawing.Vector(287.625F, 219F);
            this.pointTextGpio1.Text = "IO#1";

            // 
            // rectCh2
            // 
            this.rectCh2.CornerRadii = new Prodige.Drawing.Radii(3F);
            this.rectCh2.Fill = new SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectCh2.Location = new Prodige.Drawing.Vector(222.75F, 116.5F);
            this.rectCh2.Size = new Prodige.Drawing.FSize(148.625F, 46.25F);
            // 
            // pointTextCh2Ov
            // 
            this.pointTextCh2Ov.Location = new Prodige.Drawing.Vector(361.0001F, 123.9243F);
            this.pointTextCh2Ov.Text = "OV";
            textAppearance22.Size = 8F;
            this.pointTextCh2Ov.TextAppearance = textAppearance22;
            // 
            // pointTextCh2Uv
            // 
            this.pointTextCh2Uv.Location = new Prodige.Drawing.Vector(233.25F, 123.9243F);
            this.pointTextCh2Uv.Text = "UV";
            textAppearance23.Size = 8F;
            this.pointTextCh2Uv.TextAppearance = textAppearance23;
            // 
            // pointTextCh2Idac
            // 
            this.pointTextCh2Idac.Location = new Prodige.Drawing.Vector(287.5F, 154.4243F);
            this.pointTextCh2Idac.Text = "IDAC";
            textAppearance24.Size = 8F;
            this.pointTextCh2Idac.TextAppearance = textAppearance24;
            // 
            // rectVo2Sns
            // 
            this.rectVo2Sns.CornerRadii = new Prodige.Drawing.Radii(3F);
            this.rectVo2Sns.Fill = new SolidFill(System.Drawing.Color.FromArgb(64, 64, 64));
            this.rectVo2Sns.Location = new Prodige.Drawing.Vector(222F, 56F);
            this.rectVo2Sns.Size = new Prodige.Drawing.FSize(148.625F, 29F);
            // 
            // pointTextVo2SnsOv
            // 
            this.pointTextVo2SnsOv.Location = new Prodige.Drawing.Vector(361.0001F, 63.1743F);
            this.pointTextVo2SnsOv.Text = "OV";
            textAppearance25.Size = 8F;
            this.pointTextVo2SnsOv.TextAppearance = textAppearance25;
            // 
            // pointTextVo2SnsUv
            // 
            this.pointTextVo2SnsUv.Location = new Prodige.Drawing.Vector(233.25F, 63.1743F);
            this.pointTextVo2SnsUv.Text = "UV";
            textAppearance26.Size = 8F;
            this.pointTextVo2SnsUv.TextAppearance = textAppearance26;
            // 
            // rectVdd5Text
            // 
            this.rectVdd5Text.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectVdd5Text.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectVdd5Text.Location = new Prodige.Drawing.Vector(-9.062485F, 12.6875F);
            this.rectVdd5Text.Rotation = 90F;
            this.rectVdd5Text.Scaling = new Prodige.Drawing.Scaling(0.6555118F, 0.8333333F);
            this.rectVdd5Text.Size = new Prodige.Drawing.FSize(63.5F, 18.75F);
            stroke18.Width = 1F;
            this.rectVdd5Text.Stroke = stroke18;
            this.rectVdd5Text.Text = "VDD5";
            this.rectVdd5Text.TextAppearance = new TextAppearance(System.Drawing.Color.White);
            // 
            // rectCh2Text
            // 
            this.rectCh2Text.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectCh2Text.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectCh2Text.Location = new Prodige.Drawing.Vector(184.1875F, 130.25F);
            this.rectCh2Text.Rotation = 90F;
            this.rectCh2Text.Scaling = new Prodige.Drawing.Scaling(0.889764F, 0.8333333F);
            this.rectCh2Text.Size = new Prodige.Drawing.FSize(63.5F, 18.75F);
            stroke19.Width = 1F;
            this.rectCh2Text.Stroke = stroke19;
            this.rectCh2Text.Text = "CH2";
            this.rectCh2Text.TextAppearance = new TextAppearance(System.Drawing.Color.White);
            // 
            // rectVo2SnsText
            // 
            this.rectVo2SnsText.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectVo2SnsText.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectVo2SnsText.Location = new Prodige.Drawing.Vector(184.1875F, 59.9375F);
            this.rectVo2SnsText.Rotation = 90F;
            this.rectVo2SnsText.Scaling = new Prodige.Drawing.Scaling(0.6555118F, 0.8333333F);
            this.rectVo2SnsText.Size = new Prodige.Drawing.FSize(63.5F, 18.75F);
            stroke20.Width = 1F;
            this.rectVo2SnsText.Stroke = stroke20;
            this.rectVo2SnsText.Text = "VO2SNS";
            this.rectVo2SnsText.TextAppearance = new TextAppearance(System.Drawing.Color.White);
            // 
            // rectVo1SnsText
            // 
            this.rectVo1SnsText.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectVo1SnsText.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectVo1SnsText.Location = new Prodige.Drawing.Vector(-9.562487F, 59.9375F);
            this.rectVo1SnsText.Rotation = 90F;
            this.rectVo1SnsText.Scaling = new Prodige.Drawing.Scaling(0.6555118F, 0.8333333F);
            this.rectVo1SnsText.Size = new Prodige.Drawing.FSize(63.5F, 18.75F);
            stroke21.Width = 1F;
            this.rectVo1SnsText.Stroke = stroke21;
            this.rectVo1SnsText.Text = "VO1SNS";
            this.rectVo1SnsText.TextAppearance = new TextAppearance(System.Drawing.Color.White);
            // 
            // rectCh1Text
            // 
            this.rectCh1Text.CornerRadii = new Prodige.Drawing.Radii(5F);
            this.rectCh1Text.Fill = new SolidFill(System.Drawing.Color.Black);
            this.rectCh1Text.Location = new Prodige.Drawing.Vector(-9.562487F, 130.25F);
            this.rectCh1Text.Rotation = 90F;
            this.rectCh1Text.Scaling = new Prodige.Drawing.Scaling(0.889764F, 0.8333333F);
            this.rectCh1Text.Size = new Prodige.Drawing.FSize(63.5F, 18.75F);
            stroke22.Width = 1F;
            this.rectCh1Text.Stroke = stroke22;
            this.rectCh1Text.Text = "CH1";
            this.rectCh1Text.TextAppearance = new TextAppearance(System.Drawing.Color.White);

            pathGradientFill14.EndColor = System.Drawing.Color.White;
            pathGradientFill14.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
            pathGradientFill14.PathType = Prodige.Drawing.Styles.PathType.Ellipse;
            pathGradientFill14.StartColor = System.Drawing.Color.Black;
            this.linear_logo1.Fill = pathGradientFill14;
            this.linear_logo1.Location = new Prodige.Drawing.Vector(102.3903F, 189.25F);
            pathGradientFill15.EndColor = System.Drawing.Color.FromArgb(68, 255, 255, 255);
            pathGradientFill15.EndOpacity = 0.2666667F;
            pathGradientFill15.FocusPoint = new Prodige.Drawing.Vector(0.4153439F, 0.178344F);
            pathGradientFill15.PathType = Prodige.Drawing.Styles.PathType.Ellipse;
            pathGradientFill15.StartColor = System.Drawing.Color.FromArgb(68, 0, 0, 0);
            pathGradientFill15.StartOpacity = 0.2666667F;
            this.linear_logo1.LogoFill = pathGradientFill15;
            this.linear_logo1.Size = new Prodige.Drawing.FSize(177.4936F, 84F);
            stroke23.Width = 1F;
            this.linear_logo1.Stroke = stroke23;
            this.linear_logo1.Visible = false;
            

            this.ledFaultB00.ActiveColor = System.Drawing.Color.Red;
            this.ledFaultB00.ActiveText = null;
            this.ledFaultB00.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledFaultB00.ChangeBackgroundColors = false;
            this.ledFaultB00.ExpandWhenAround = false;
            this.ledFaultB00.InactiveText = null;
            this.ledFaultB00.IsLedActive = false;
            this.ledFaultB00.Label = "Fault B00 Reg.";            
            this.ledFaultB00.Location = new Prodige.Drawing.Vector(383.1745F, 89.8451F);
            this.ledFaultB00.Rotation = 90F;
            this.ledFaultB00.Scaling = new Prodige.Drawing.Scaling(11.5667F, 1.56541F);
            this.ledFaultB00.ShowLed = true;
            this.ledFaultB00.Size = new Prodige.Drawing.FSize(16.12987F, 13.74026F);
            this.ledFaultB00.UseBackgroundRect = false;
            // 
            // faultSummaryIndicator1
            // 
            this.faultSummaryIndicator1.Location = new Prodige.Drawing.Vector(24F, 179F);
            this.faultSummaryIndicator1.Visible = false;
            // 
            // ledVDD5OV
            // 
            this.ledVDD5OV.ActiveColor = System.Drawing.Color.Red;
            this.ledVDD5OV.IsLedActive = false;
            this.ledVDD5OV.Location = new Prodige.Drawing.Vector(161.3978F, 19.5F);
            this.ledVDD5OV.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledVDD5UV
            // 
            this.ledVDD5UV.ActiveColor = System.Drawing.Color.Red;
            this.ledVDD5UV.IsLedActive = false;
            this.ledVDD5UV.Location = new Prodige.Drawing.Vector(33.64772F, 19.5F);
            this.ledVDD5UV.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledGpio0
            // 
            this.ledGpio0.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio0.IsLedActive = false;
            this.ledGpio0.Location = new Prodige.Drawing.Vector(121.7955F, 211.7689F);
            this.ledGpio0.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledCh1Ov
            // 
            this.ledCh1Ov.ActiveColor = System.Drawing.Color.Red;
            this.ledCh1Ov.IsLedActive = false;
            this.ledCh1Ov.Location = new Prodige.Drawing.Vector(162.1477F, 128.25F);
            this.ledCh1Ov.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledCh1Uv
            // 
            this.ledCh1Uv.ActiveColor = System.Drawing.Color.Red;
            this.ledCh1Uv.IsLedActive = false;
            this.ledCh1Uv.Location = new Prodige.Drawing.Vector(33.39772F, 128.25F);
            this.ledCh1Uv.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledCh1Idac
            // 
            this.ledCh1Idac.ActiveColor = System.Drawing.Color.Red;
            this.ledCh1Idac.IsLedActive = false;
            this.ledCh1Idac.Location = new Prodige.Drawing.Vector(116.0455F, 146F);
            this.ledCh1Idac.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledCh2Idac
            // 
            this.ledCh2Idac.ActiveColor = System.Drawing.Color.Red;
            this.ledCh2Idac.IsLedActive = false;
            this.ledCh2Idac.Location = new Prodige.Drawing.Vector(303.0455F, 146.75F);
            this.ledCh2Idac.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledVo1SnsOv
            // 
            this.ledVo1SnsOv.ActiveColor = System.Drawing.Color.Red;
            this.ledVo1SnsOv.IsLedActive = false;
            this.ledVo1SnsOv.Location = new Prodige.Drawing.Vector(162.1477F, 68.25F);
            this.ledVo1SnsOv.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledVo1SnsUv
            // 
            this.ledVo1SnsUv.ActiveColor = System.Drawing.Color.Red;
            this.ledVo1SnsUv.IsLedActive = false;
            this.ledVo1SnsUv.Location = new Prodige.Drawing.Vector(33.39772F, 68.25F);
            this.ledVo1SnsUv.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // scaleOnHoverVo1Sns
            // 
            this.scaleOnHoverVo1Sns.CenterText = false;
            this.scaleOnHoverVo1Sns.ExpandWhenAround = true;
            this.scaleOnHoverVo1Sns.Label = "Vo1Sns E.U.";
            this.scaleOnHoverVo1Sns.Location = new Prodige.Drawing.Vector(35.74999F, 44F);
            this.scaleOnHoverVo1Sns.ScalingFactor = 1.3F;
            this.scaleOnHoverVo1Sns.ShowI = false;
            this.scaleOnHoverVo1Sns.ShowT = false;
            this.scaleOnHoverVo1Sns.ShowV = true;
            this.scaleOnHoverVo1Sns.Size = new Prodige.Drawing.FSize(128.5F, 69.90933F);
            this.scaleOnHoverVo1Sns.VoltageUnitName = "V";
            // 
            // scaleOnHoverCh1
            // 
            this.scaleOnHoverCh1.CenterText = false;
            this.scaleOnHoverCh1.ExpandWhenAround = true;
            this.scaleOnHoverCh1.Label = "Ch01 E.U.";
            this.scaleOnHoverCh1.Location = new Prodige.Drawing.Vector(36.74998F, 103.75F);
            this.scaleOnHoverCh1.ScalingFactor = 1.3F;
            this.scaleOnHoverCh1.ShowI = false;
            this.scaleOnHoverCh1.ShowT = false;
            this.scaleOnHoverCh1.ShowV = true;
            this.scaleOnHoverCh1.Size = new Prodige.Drawing.FSize(128.5F, 69.90933F);
            this.scaleOnHoverCh1.VoltageUnitName = "V";
            // 
            // ledGpio1
            // 
            this.ledGpio1.ActiveColor = System.Drawing.Color.Lime;
            this.ledGpio1.IsLedActive = false;
            this.ledGpio1.Location = new Prodige.Drawing.Vector(313.0455F, 211.7689F);
            this.ledGpio1.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledCh2Ov
            // 
            this.ledCh2Ov.ActiveColor = System.Drawing.Color.Red;
            this.ledCh2Ov.IsLedActive = false;
            this.ledCh2Ov.Location = new Prodige.Drawing.Vector(354.3978F, 128.25F);
            this.ledCh2Ov.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledCh2Uv
            // 
            this.ledCh2Uv.ActiveColor = System.Drawing.Color.Red;
            this.ledCh2Uv.IsLedActive = true;
            this.ledCh2Uv.Location = new Prodige.Drawing.Vector(226.6477F, 128.25F);
            this.ledCh2Uv.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledVo2SnsOv
            // 
            this.ledVo2SnsOv.ActiveColor = System.Drawing.Color.Red;
            this.ledVo2SnsOv.IsLedActive = false;
            this.ledVo2SnsOv.Location = new Prodige.Drawing.Vector(354.3978F, 68.25F);
            this.ledVo2SnsOv.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // ledVo2SnsUv
            // 
            this.ledVo2SnsUv.ActiveColor = System.Drawing.Color.Red;
            this.ledVo2SnsUv.IsLedActive = false;
            this.ledVo2SnsUv.Location = new Prodige.Drawing.Vector(226.6477F, 68.25F);
            this.ledVo2SnsUv.Size = new Prodige.Drawing.FSize(13.20455F, 14.46213F);
            // 
            // scaleOnHoverCh2
            // 
            this.scaleOnHoverCh2.CenterText = false;
            this.scaleOnHoverCh2.ExpandWhenAround = true;
            this.scaleOnHoverCh2.Label = "CH2";
            this.scaleOnHoverCh2.Location = new Prodige.Drawing.Vector(229.5F, 103.75F);
            this.scaleOnHoverCh2.ScalingFactor = 1.3F;
            this.scaleOnHoverCh2.ShowI = false;
            this.scaleOnHoverCh2.ShowT = false;
            this.scaleOnHoverCh2.ShowV = true;
            this.scaleOnHoverCh2.Size = new Prodige.Drawing.FSize(128.5F, 69.90933F);
            this.scaleOnHoverCh2.VoltageUnitName = "V";
            // 
            // scaleOnHoverVo2Sns
            // 
            this.scaleOnHoverVo2Sns.CenterText = false;
            this.scaleOnHoverVo2Sns.ExpandWhenAround = true;
            this.scaleOnHoverVo2Sns.Label = "Vo2Sns E.U.";
            this.scaleOnHoverVo2Sns.Location = new Prodige.Drawing.Vector(228.75F, 44F);
            this.scaleOnHoverVo2Sns.ScalingFactor = 1.3F;
            this.scaleOnHoverVo2Sns.ShowI = false;
            this.scaleOnHoverVo2Sns.ShowT = false;
            this.scaleOnHoverVo2Sns.ShowV = true;
            this.scaleOnHoverVo2Sns.Size = new Prodige.Drawing.FSize(128.5F, 69.90933F);
            this.scaleOnHoverVo2Sns.VoltageUnitName = "V";
            // 
            // scaleOnHoverVDD5
            // 
            this.scaleOnHoverVDD5.CenterText = false;
            this.scaleOnHoverVDD5.ExpandWhenAround = true;
            this.scaleOnHoverVDD5.Label = "VDD5  E.U.";
            this.scaleOnHoverVDD5.Location = new Prodige.Drawing.Vector(37.24999F, -5.5F);
            this.scaleOnHoverVDD5.ScalingFactor = 1.3F;
            this.scaleOnHoverVDD5.ShowI = false;
            this.scaleOnHoverVDD5.ShowT = false;
            this.scaleOnHoverVDD5.ShowV = true;
            this.scaleOnHoverVDD5.Size = new Prodige.Drawing.FSize(128.5F, 69.90933F);
            this.scaleOnHoverVDD5.VoltageUnitName = "V";
            // 
            // txtAdcMonDisabled
            // 
            this.txtAdcMonDisabled.Location = new Prodige.Drawing.Vector(218F, 114F);
            RenderAppearance renderAppearance1 = new RenderAppearance();
            renderAppearance1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
            renderAppearance1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            renderAppearance1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.txtAdcMonDisabled.RenderAppearance = renderAppearance1;
            this.txtAdcMonDisabled.Rotation = 328.0334F;
            this.txtAdcMonDisabled.Scaling = new Prodige.Drawing.Scaling(1.5F, 1.5F);
            this.txtAdcMonDisabled.Text = "ADC MON DISABLED";
            TextAppearance textAppearance45 = new TextAppearance(System.Drawing.Color.FromArgb(255, 0, 0));
            textAppearance45.FontStyle = System.Drawing.FontStyle.Bold;
            textAppearance45.Stroke = new Prodige.Drawing.Styles.Stroke(System.Drawing.Color.DarkRed);
            textAppearance45.StrokeVisible = true;
            this.txtAdcMonDisabled.TextAppearance = textAppearance45;
            this.txtAdcMonDisabled.Visible = false;
            // 
            // ChipDashboardPictureLtm4708
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle2,
            this.rectangle1,
            this.rectangle3,
            this.linear_logo1,
            this.ledFaultB00,
            this.faultSummaryIndicator1,
            this.group3,
            this.rectVdd5Text,
            this.rectVdd5,
            this.ledVDD5OV,
            this.pointTextVdd5Ov,
            this.ledVDD5UV,
            this.pointTextVdd5Uv,
            this.scaleOnHoverVDD5,
            this.ledGpio0,
            this.pointTextGpio0,
            this.rectCh1,
            this.ledCh1Ov,
            this.pointTextCh1Ov,
            this.ledCh1Uv,
            this.pointTextCh1Uv,
            this.ledCh1Idac,
            this.pointTextCh1Idac,
            this.rectVo1Sns,
            this.ledVo1SnsOv,
            this.pointTextVo1SnsOv,
            this.ledVo1SnsUv,
            this.pointTextVo1SnsUv,
            this.scaleOnHoverVo1Sns,
            this.scaleOnHoverCh1,
            this.ledGpio1,
            this.pointTextGpio1,
            this.rectCh2,
            this.ledCh2Ov,
            this.pointTextCh2Ov,
            this.ledCh2Uv,
            this.pointTextCh2Uv,
            this.ledCh2Idac,
            this.pointTextCh2Idac,
            this.rectVo2Sns,
            this.ledVo2SnsOv,
            this.pointTextVo2SnsOv,
            this.ledVo2SnsUv,
            this.pointTextVo2SnsUv,
            this.scaleOnHoverCh2,
            this.scaleOnHoverVo2Sns,
            this.rectCh2Text,
            this.rectVo2SnsText,
            this.rectVo1SnsText,
            this.rectCh1Text,
            this.txtAdcMonDisabled});
            ((System.ComponentModel.ISupportInitialize)this.linear_logo2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.linear_logo1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledFaultB00).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.faultSummaryIndicator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVDD5OV).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVDD5UV).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledGpio0).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh1Ov).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh1Uv).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh1Idac).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh2Idac).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVo1SnsOv).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVo1SnsUv).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverVo1Sns).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverCh1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledGpio1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh2Ov).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledCh2Uv).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVo2SnsOv).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ledVo2SnsUv).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverCh2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverVo2Sns).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.scaleOnHoverVDD5).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();

        }
    }
}
