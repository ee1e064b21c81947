/*
 * Draws a status dashboard for one chip and refreshes it from that chip's page properties. The
 * constructor builds every shape, indicator and LED through InitializeComponent. UpdateChipStatus
 * then stores the chip in _chip and calls updateGUI. updateGUI looks up the chip's property bag
 * and decodes the status word and the pads word from it. It pushes thresholds and trip flags onto
 * the twelve comparator indicators and pin levels onto eleven of the LEDs.
 */
using static OBDEREN.PRINOMEX.UserInterface.Controls.ChipDashboard;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusSystemFactory;
using System.Drawing;
using System.ComponentModel;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Dashboard for a six-channel supervisor: each row L1..L6 groups a channel label with its low
    /// and high comparator indicators.
    /// </summary>
    public class Obderen2936DashboardPicture : Prodige.Drawing.Picture, IChipDashboardPicture
    {
        /// <summary>
        /// Holds the chip from the latest UpdateChipStatus call. updateGUI uses it both as the key
        /// for the bag lookup and as the source of the channel register models.
        /// </summary>
        private CObderen2936Chip _chip;

        /// <summary>
        /// These rectangles, texts and tool-tip pictures are layout only, since updateGUI never
        /// reads or writes them.
        /// </summary>
        private Prodige.Drawing.Rectangle rectangle9;
        private ToolTipPicture toolTipPicture1;
        private ToolTipPicture toolTipPicture2;
        private Prodige.Drawing.PointText pointText2;
        private Prodige.Drawing.PointText pointText3;
        private ToolTipPicture toolTipPicture3;
        private ToolTipPicture toolTipPicture4;
        private ToolTipPicture toolTipPicture5;
        private ToolTipPicture toolTipPicture6;
        private ToolTipPicture toolTipPicture7;
        private ToolTipPicture toolTipPicture8;
        private Prodige.Drawing.Rectangle rectangle2;
        private Prodige.Drawing.Rectangle rectangle7;
        private Prodige.Drawing.PointText pointText9;
        private Prodige.Drawing.Rectangle rectangle6;
        private Prodige.Drawing.PointText pointText10;
        private Prodige.Drawing.Rectangle rectangle8;
        private Prodige.Drawing.PointText pointText11;

        /// <summary>
        /// Row captions: pointText1 and pointText4 through pointText8 carry the texts L1 to L6, in
        /// that order.
        /// </summary>
        private Prodige.Drawing.PointText pointText1;
        private Prodige.Drawing.PointText pointText4;
        private Prodige.Drawing.PointText pointText5;
        private Prodige.Drawing.PointText pointText6;
        private Prodige.Drawing.PointText pointText7;
        private Prodige.Drawing.PointText pointText8;
        /// <summary>
        /// The digit in each indicator name is its channel. updateGUI feeds _loN and _hiN from
        /// VN_THR and VN_CONFIG and from the VN_LO_FAULT and VN_HI_FAULT bits.
        /// </summary>
        private Obderen2933ComparatorDashboardIndicator _lo1;
        private Obderen2933ComparatorDashboardIndicator _hi1;
        private Obderen2933ComparatorDashboardIndicator _lo2;
        private Obderen2933ComparatorDashboardIndicator _hi2;
        private Obderen2933ComparatorDashboardIndicator _lo3;
        private Obderen2933ComparatorDashboardIndicator _hi3;
        private Obderen2933ComparatorDashboardIndicator _lo4;
        private Obderen2933ComparatorDashboardIndicator _hi4;
        private Obderen2933ComparatorDashboardIndicator _lo5;
        private Obderen2933ComparatorDashboardIndicator _hi5;
        private Obderen2933ComparatorDashboardIndicator _lo6;
        private Obderen2933ComparatorDashboardIndicator _hi6;
        /// <summary>
        /// The designer labels of the CMP, GPI and GPIO LEDs are replaced by setLed on every
        /// runtime refresh. They stay visible only before the first update and in the designer.
        /// </summary>
        private LEDAndLabel ledGpio1In;
        private Prodige.Drawing.Rectangle rectangle1;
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
        /// <summary>
        /// Each group binds one row caption to its two indicators, but the numbering is reversed.
        /// For example, group6 holds L1, group5 holds L2, and so on down to group1, which holds L6.
        /// </summary>
        private Prodige.Drawing.Group group2;
        private Prodige.Drawing.Group group3;
        private Prodige.Drawing.Group group4;
        private Prodige.Drawing.Group group5;
        private Prodige.Drawing.Group group6;
        private Prodige.Drawing.Group group1;


        /// <summary>
        /// InitializeComponent must run here, because updateGUI dereferences the indicator and LED
        /// fields that it creates.
        /// </summary>
        public Obderen2936DashboardPicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gradient display is fixed on; assignments are ignored.
        /// </summary>
        public bool EnableGradientDisplay { get => true; set { } }

        /// <summary>
        /// LicenseManager reports Designtime while the control is hosted by the Visual Studio
        /// designer, and Runtime otherwise.
        /// </summary>
        private bool isInDesignMode => System.ComponentModel.LicenseManager.UsageMode ==
                                       System.ComponentModel.LicenseUsageMode.Designtime;
        /// <summary>
        /// The colour map is not used; the chip must be a CObderen2936Chip with a
        /// Obderen2936ChipModel, or the casts throw.
        /// </summary>
        public void UpdateChipStatus(ChipDashboard.ColorMap c,  IChip chip)
        {
            // If the cast throws, the assignment never happens, so _chip keeps the previous chip
            // and no element is changed.
            _chip = (CObderen2936Chip) chip;
            updateGUI();
        }

        /// <summary>
        /// Runs one bag lookup, decodes two words from it, then sets the thresholds, the trip flags
        /// and finally the pad LEDs.
        /// </summary>
        private void updateGUI()
        {
            // The designer has no chip or registry, so the refresh is skipped there to keep the
            // layout editable.
            if (isInDesignMode)
                return;

            // The registry is resolved through the object factory on every refresh, and the bag is
            // looked up with the current chip as its key.
            var bag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetChipBag(_chip);
            // The status word is decoded from the bag's current value before the chip is connected
            // to the bag; both reads go through the same bag, so each refresh reflects one
            // snapshot of the page properties.
            StatusWordObderen2933 statusWord = StatusWordObderen2933.Create(bag.GetFieldValue(CltPmbusCommand.STATUS_WORD_OBDEREN2933.Name)
                .CurrentValue.WordValue.EntireWord);
            _chip.ConnectToPropBag(bag);

            // Each channel pairs its threshold register with its config register; the indicator
            // pairs must stay matched to the same channel number, since the fault flags below are
            // assigned by the same index.
            var c = (Obderen2936ChipModel) _chip.Model;
            setComparatorThresholds(_lo1, _hi1, c.V1_THR, c.V1_CONFIG);
            setComparatorThresholds(_lo2, _hi2, c.V2_THR, c.V2_CONFIG);
            setComparatorThresholds(_lo3, _hi3, c.V3_THR, c.V3_CONFIG);
            setComparatorThresholds(_lo4, _hi4, c.V4_THR, c.V4_CONFIG);
            setComparatorThresholds(_lo5, _hi5, c.V5_THR, c.V5_CONFIG);
            setComparatorThresholds(_lo6, _hi6, c.V6_THR, c.V6_CONFIG);

           // Fault flags are set after thresholds so a tripped state is applied to indicators
           // already showing the current threshold and polarity.
           _lo1.ComparatorTripped = statusWord.V1_LO_FAULT;
           _lo2.ComparatorTripped = statusWord.V2_LO_FAULT;
           _lo3.ComparatorTripped = statusWord.V3_LO_FAULT;
           _lo4.ComparatorTripped = statusWord.V4_LO_FAULT;
           _lo5.ComparatorTripped = statusWord.V5_LO_FAULT;
           _lo6.ComparatorTripped = statusWord.V6_LO_FAULT;

           // The high-side indicators take the HI_FAULT bits under the same channel index as the
           // low side above.
           _hi1.ComparatorTripped = statusWord.V1_HI_FAULT;
           _hi2.ComparatorTripped = statusWord.V2_HI_FAULT;
           _hi3.ComparatorTripped = statusWord.V3_HI_FAULT;
           _hi4.ComparatorTripped = statusWord.V4_HI_FAULT;
           _hi5.ComparatorTripped = statusWord.V5_HI_FAULT;
           _hi6.ComparatorTripped = statusWord.V6_HI_FAULT;

           // The pads word is read from the same bag after the chip is connected to it. Each named
           // bit drives exactly one LED.
           var pads = MfrPadsObderen2936.Create(bag.GetFieldValue(CltPmbusCommand.PADS_OBDEREN2936.Name).CurrentValue.WordValue.EntireWord);
           // nameof yields the bare member name, so "CMP1" becomes the label prefix and renaming
           // the property changes the text shown.
           setLed(ledCmp1, nameof(pads.CMP1), pads.CMP1);
           setLed(ledCmp2, nameof(pads.CMP2), pads.CMP2);
           setLed(ledCmp3, nameof(pads.CMP3), pads.CMP3);
           setLed(ledCmp4, nameof(pads.CMP4), pads.CMP4);
           setLed(ledCmp5, nameof(pads.CMP5), pads.CMP5);
           setLed(ledCmp6, nameof(pads.CMP6), pads.CMP6);
           setLed(ledGPI1, nameof(pads.GPI1), pads.GPI1);
           setLed(ledGPI2, nameof(pads.GPI2), pads.GPI2);
           // The GPIO LEDs show the output bits of the pads word, while their labels keep the
           // plain pin names.
           setLed(ledGpio1In, "GPIO1", pads.GPIO1_out);
           setLed(ledGpio2In, "GPIO2", pads.GPIO2_out);
           setLed(ledGpio3In, "GPIO3", pads.GPIO3_out);
           
        }

        /// <summary>
        /// The LED is always lit; the pin level is carried by colour and label instead, e.g. a high
        /// pin named CMP3 shows "CMP3=H" in blue, a low one "CMP3=L" in red.
        /// </summary>
        private void setLed(LEDAndLabel ledAndLabel, string cmp1, bool cmp2)
        {
            ledAndLabel.Label = $"{cmp1}={(cmp2 ? "H" : "L")}";
            ledAndLabel.IsLedActive = true;
            ledAndLabel.ActiveColor = cmp2 ? Color.Blue : Color.Red;
        }

        /// <summary>
        /// The polarity flag passed to each indicator is true only when that comparator's config
        /// selects OV; any other polarity value is treated as not OV.
        /// </summary>
        private void setComparatorThresholds(Obderen2933ComparatorDashboardIndicator loIndicator,
                                             Obderen2933ComparatorDashboardIndicator hiIndicator, 
                                             VThrRegModel thr, VConfigObderen2936RegModel config)
        {
            // The low indicator gets the low threshold with the low polarity, and the high
            // indicator gets the high pair. Swapping either argument would mismatch the values
            // within a channel.
            loIndicator.SetThreshold(thr.LowThresholdVoltage,
                                     config.PolarityLowCompIsOV);
            hiIndicator.SetThreshold(thr.HighThresholdVoltage,
                                     config.PolarityHighCompIsOV);
        }

        /// <summary>
        /// Creates all elements, then wraps their configuration between BeginInit and EndInit on
        /// every ISupportInitialize component and on the picture itself. This way each component
        /// completes its initialisation only after all its properties are set and the elements are
        /// added to this picture.
        /// </summary>
        private void InitializeComponent()
        {
            Prodige.Drawing.Styles.LinearGradientFill linearGradientFill2 = new Prodige.Drawing.Styles.LinearGradientFill();
            Prodige.Drawing.Styles.TextAppearance textAppearance11 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance12 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance13 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance14 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance20 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance21 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance22 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance23 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance24 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance25 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance26 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.TextAppearance textAppearance27 = new Prodige.Drawing.Styles.TextAppearance();
            Prodige.Drawing.Styles.PathGradientFill pathGradientFill2 = new Prodige.Drawing.Styles.PathGradientFill(Prodige.Drawing.Styles.GradientType.Horizonal);
            this.rectangle9 = new Prodige.Drawing.Rectangle();
            this.pointText2 = new Prodige.Drawing.PointText();
            this.pointText3 = new Prodige.Drawing.PointText();
            this.rectangle2 = new Prodige.Drawing.Rectangle();
            this.rectangle7 = new Prodige.Drawing.Rectangle();
            this.pointText9 = new Prodige.Drawing.PointText();
            this.rectangle6 = new Prodige.Drawing.Rectangle();
            this.pointText10 = new Prodige.Drawing.PointText();
            this.rectangle8 = new Prodige.Drawing.Rectangle();
            this.pointText11 = new Prodige.Drawing.PointText();
            this.pointText1 = new Prodige.Drawing.PointText();
            this.pointText4 = new Prodige.Drawing.PointText();
            this.pointText5 = new Prodige.Drawing.PointText();
            this.pointText6 = new Prodige.Drawing.PointText();
            this.pointText7 = new Prodige.Drawing.PointText();
            this.pointText8 = new Prodige.Drawing.PointText();
            this.rectangle1 = new Prodige.Drawing.Rectangle();
            this.group2 = new Prodige.Drawing.Group();
            this.group3 = new Prodige.Drawing.Group();
            this.group4 = new Prodige.Drawing.Group();
            this.group5 = new Prodige.Drawing.Group();
            this.group6 = new Prodige.Drawing.Group();
            this.toolTipPicture1 = new ToolTipPicture();
            this.toolTipPicture2 = new ToolTipPicture();
            this.toolTipPicture3 = new ToolTipPicture();
            this.toolTipPicture4 = new ToolTipPicture();
            this.toolTipPicture5 = new ToolTipPicture();
            this.toolTipPicture6 = new ToolTipPicture();
            this.toolTipPicture7 = new ToolTipPicture();
            this.toolTipPicture8 = new ToolTipPicture();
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
            this._lo6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._hi6 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._lo5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._hi5 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._lo4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._hi4 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._lo3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._hi3 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._lo2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._hi2 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._lo1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this._hi1 = new OBDEREN.PRINOMEX.UserInterface.Controls.Obderen2933ComparatorDashboardIndicator();
            this.group1 = new Prodige.Drawing.Group();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio1In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio2In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGPI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGPI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledWP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio3In)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // rectangle9
            // 
            this.rectangle9.CornerRadii = new Prodige.Drawing.Radii(10F);
            linearGradientFill2.Angle = 235F;
            linearGradientFill2.EndColor = System.Drawing.Color.Gainsboro;
            linearGradientFill2.StartColor = System.Drawing.Color.DarkGray;
            this.rectangle9.Fill = linearGradientFill2;
            this.rectangle9.Location = new Prodige.Drawing.Vector(15F, -48F);
            this.rectangle9.Size = new Prodige.Drawing.FSize(468F, 318F);
            // 
            // pointText2
            // 
            this.pointText2.Location = new Prodige.Drawing.Vector(125.7679F, 28F);
            this.pointText2.Text = "GPI";
            textAppearance11.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText2.TextAppearance = textAppearance11;
            // 
            // pointText3
            // 
            this.pointText3.Location = new Prodige.Drawing.Vector(206.7679F, 28F);
            this.pointText3.Text = "GPO";
            textAppearance12.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText3.TextAppearance = textAppearance12;
            // 
            // rectangle2
            // 
            this.rectangle2.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle2.Location = new Prodige.Drawing.Vector(268F, 185.2887F);
            this.rectangle2.Size = new Prodige.Drawing.FSize(82.95041F, 31.7113F);
            this.rectangle2.Text = "PADS";
            this.rectangle2.Visible = false;
            // 
            // rectangle7
            // 
            this.rectangle7.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle7.Location = new Prodige.Drawing.Vector(276F, 218.7835F);
            this.rectangle7.Size = new Prodige.Drawing.FSize(106F, 14.2165F);
            this.rectangle7.Text = "GPIO1\\2\\3_OUT";
            textAppearance13.Size = 8F;
            this.rectangle7.TextAppearance = textAppearance13;
            this.rectangle7.Visible = false;
            // 
            // pointText9
            // 
            this.pointText9.Location = new Prodige.Drawing.Vector(141.7679F, 1F);
            this.pointText9.Text = "WARNING & INPUTS";
            textAppearance14.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText9.TextAppearance = textAppearance14;
            // 
            // rectangle6
            // 
            this.rectangle6.CornerRadii = new Prodige.Drawing.Radii(10F);
            this.rectangle6.DrawAction = Prodige.Drawing.ShapeDrawAction.Edge;
            this.rectangle6.Location = new Prodige.Drawing.Vector(43F, 13F);
            this.rectangle6.Size = new Prodige.Drawing.FSize(202F, 238F);
            // 
            // pointText10
            // 
            this.pointText10.Location = new Prodige.Drawing.Vector(330.7679F, 1F);
            this.pointText10.Text = "CMP";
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
            // pointText11
            // 
            this.pointText11.Location = new Prodige.Drawing.Vector(257.7679F, -28F);
            this.pointText11.Text = "OBDEREN2936";
            textAppearance21.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText11.TextAppearance = textAppearance21;
            // 
            // pointText1
            // 
            this.pointText1.Location = new Prodige.Drawing.Vector(63F, 52.5F);
            this.pointText1.Text = "L1";
            textAppearance22.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText1.TextAppearance = textAppearance22;
            // 
            // pointText4
            // 
            this.pointText4.Location = new Prodige.Drawing.Vector(63F, 86.5F);
            this.pointText4.Text = "L2";
            textAppearance23.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText4.TextAppearance = textAppearance23;
            // 
            // pointText5
            // 
            this.pointText5.Location = new Prodige.Drawing.Vector(63F, 120.5F);
            this.pointText5.Text = "L3";
            textAppearance24.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText5.TextAppearance = textAppearance24;
            // 
            // pointText6
            // 
            this.pointText6.Location = new Prodige.Drawing.Vector(63F, 154.5F);
            this.pointText6.Text = "L4";
            textAppearance25.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText6.TextAppearance = textAppearance25;
            // 
            // pointText7
            // 
            this.pointText7.Location = new Prodige.Drawing.Vector(63F, 188.5F);
            this.pointText7.Text = "L5";
            textAppearance26.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText7.TextAppearance = textAppearance26;
            // 
            // pointText8
            // 
            this.pointText8.Location = new Prodige.Drawing.Vector(63F, 222.5F);
            this.pointText8.Text = "L6";
            textAppearance27.FontStyle = System.Drawing.FontStyle.Bold;

            this.pointText8.TextAppearance = textAppearance27;
            // 
            // rectangle1
            // 
            this.rectangle1.CornerRadii = new Prodige.Drawing.Radii(10F);
            pathGradientFill2.BlendFocus = 0F;
            pathGradientFill2.BlendFocusScale = 1F;
            pathGradientFill2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(128)))), 0, 0);
            pathGradientFill2.EndOpacity = 0.5450981F;
            pathGradientFill2.FocusPoint = new Prodige.Drawing.Vector(0.100706F, 0.2929936F);
            pathGradientFill2.PathType = Prodige.Drawing.Styles.PathType.GradientFromCenter;
            pathGradientFill2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(231)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            pathGradientFill2.StartOpacity = 0.9764706F;
            this.rectangle1.Fill = pathGradientFill2;
            this.rectangle1.Location = new Prodige.Drawing.Vector(36F, -15F);
            this.rectangle1.Size = new Prodige.Drawing.FSize(439F, 277F);
            // 
            // group2
            // 
            this.group2.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText7,
            this._lo5,
            this._hi5});
            // 
            // group3
            // 
            this.group3.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText6,
            this._lo4,
            this._hi4});
            // 
            // group4
            // 
            this.group4.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText5,
            this._lo3,
            this._hi3});
            // 
            // group5
            // 
            this.group5.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText4,
            this._lo2,
            this._hi2});
            // 
            // group6
            // 
            this.group6.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText1,
            this._lo1,
            this._hi1});
            // 
            // toolTipPicture1
            // 
            this.toolTipPicture1.Location = new Prodige.Drawing.Vector(115F, 101F);
            this.toolTipPicture1.ToolTipMaximumWidth = 0;
            // 
            // toolTipPicture2	
            // 
            this.toolTipPicture2.Location = new Prodige.Drawing.Vector(119F, 67F);
            this.toolTipPicture2.ToolTipMaximumWidth = 0;
            // 
            // toolTipPicture3
            // 
            this.toolTipPicture3.Location = new Prodige.Drawing.Vector(119F, 101F);
            this.toolTipPicture3.ToolTipMaximumWidth = 0;
            // 
            // toolTipPicture4
            // 
            this.toolTipPicture4.Location = new Prodige.Drawing.Vector(119F, 136F);
            this.toolTipPicture4.ToolTipMaximumWidth = 0;
            // 
            // toolTipPicture5
            // 
            this.toolTipPicture5.Location = new Prodige.Drawing.Vector(119F, 169F);
            this.toolTipPicture5.ToolTipMaximumWidth = 0;
            // 
            // toolTipPicture6
            // 
            this.toolTipPicture6.Location = new Prodige.Drawing.Vector(119F, 203F);
            this.toolTipPicture6.ToolTipMaximumWidth = 0;
            // 
            // toolTipPicture7
            // 
            this.toolTipPicture7.Location = new Prodige.Drawing.Vector(119F, 203F);
            this.toolTipPicture7.ToolTipMaximumWidth = 0;
            // 
            // toolTipPicture8
            // 
            this.toolTipPicture8.Location = new Prodige.Drawing.Vector(119F, 237F);
            this.toolTipPicture8.ToolTipMaximumWidth = 0;
            // 
            // ledGpio1In
            // 
            this.ledGpio1In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio1In.ActiveText = "";
            this.ledGpio1In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio1In.ChangeBackgroundColors = false;
            this.ledGpio1In.ExpandWhenAround = false;
            this.ledGpio1In.InactiveText = "";
            this.ledGpio1In.IsLedActive = false;
            this.ledGpio1In.Label = "GPIO1";
            this.ledGpio1In.Location = new Prodige.Drawing.Vector(384F, 23.6488F);
            this.ledGpio1In.ShowLed = true;
            this.ledGpio1In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGpio1In.UseBackgroundRect = false;
            // 
            // ledGpio2In
            // 
            this.ledGpio2In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio2In.ActiveText = "";
            this.ledGpio2In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio2In.ChangeBackgroundColors = false;
            this.ledGpio2In.ExpandWhenAround = false;
            this.ledGpio2In.InactiveText = "";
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
            this.ledGPI1.ActiveText = "";
            this.ledGPI1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGPI1.ChangeBackgroundColors = false;
            this.ledGPI1.ExpandWhenAround = false;
            this.ledGPI1.InactiveText = "";
            this.ledGPI1.IsLedActive = false;
            this.ledGPI1.Label = "GPI1";
            this.ledGPI1.Location = new Prodige.Drawing.Vector(259F, 19.88293F);
            this.ledGPI1.ShowLed = true;
            this.ledGPI1.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGPI1.UseBackgroundRect = false;
            // 
            // ledGPI2
            // 
            this.ledGPI2.ActiveColor = System.Drawing.Color.Lime;
            this.ledGPI2.ActiveText = "";
            this.ledGPI2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGPI2.ChangeBackgroundColors = false;
            this.ledGPI2.ExpandWhenAround = false;
            this.ledGPI2.InactiveText = "";
            this.ledGPI2.IsLedActive = false;
            this.ledGPI2.Label = "GPI2";
            this.ledGPI2.Location = new Prodige.Drawing.Vector(259F, 37F);
            this.ledGPI2.ShowLed = true;
            this.ledGPI2.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGPI2.UseBackgroundRect = false;
            // 
            // ledCmp1
            // 
            this.ledCmp1.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp1.ActiveText = "";
            this.ledCmp1.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp1.ChangeBackgroundColors = false;
            this.ledCmp1.ExpandWhenAround = false;
            this.ledCmp1.InactiveText = "";
            this.ledCmp1.IsLedActive = false;
            this.ledCmp1.Label = "CMP1";
            this.ledCmp1.Location = new Prodige.Drawing.Vector(384F, 114.8293F);
            this.ledCmp1.ShowLed = true;
            this.ledCmp1.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp1.UseBackgroundRect = false;
            // 
            // ledCmp2
            // 
            this.ledCmp2.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp2.ActiveText = "";
            this.ledCmp2.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp2.ChangeBackgroundColors = false;
            this.ledCmp2.ExpandWhenAround = false;
            this.ledCmp2.InactiveText = "";
            this.ledCmp2.IsLedActive = false;
            this.ledCmp2.Label = "CMP2";
            this.ledCmp2.Location = new Prodige.Drawing.Vector(384F, 135.9464F);
            this.ledCmp2.ShowLed = true;
            this.ledCmp2.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp2.UseBackgroundRect = false;
            // 
            // ledCmp3
            // 
            this.ledCmp3.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp3.ActiveText = "";
            this.ledCmp3.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp3.ChangeBackgroundColors = false;
            this.ledCmp3.ExpandWhenAround = false;
            this.ledCmp3.InactiveText = "";
            this.ledCmp3.IsLedActive = false;
            this.ledCmp3.Label = "CMP3";
            this.ledCmp3.Location = new Prodige.Drawing.Vector(384F, 157.0634F);
            this.ledCmp3.ShowLed = true;
            this.ledCmp3.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp3.UseBackgroundRect = false;
            // 
            // ledCmp4
            // 
            this.ledCmp4.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp4.ActiveText = "";
            this.ledCmp4.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp4.ChangeBackgroundColors = false;
            this.ledCmp4.ExpandWhenAround = false;
            this.ledCmp4.InactiveText = "";
            this.ledCmp4.IsLedActive = false;
            this.ledCmp4.Label = "CMP4";
            this.ledCmp4.Location = new Prodige.Drawing.Vector(384F, 178.1805F);
            this.ledCmp4.ShowLed = true;
            this.ledCmp4.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp4.UseBackgroundRect = false;
            // 
            // ledCmp5
            // 
            this.ledCmp5.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp5.ActiveText = "";
            this.ledCmp5.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp5.ChangeBackgroundColors = false;
            this.ledCmp5.ExpandWhenAround = false;
            this.ledCmp5.InactiveText = "";
            this.ledCmp5.IsLedActive = false;
            this.ledCmp5.Label = "CMP5";
            this.ledCmp5.Location = new Prodige.Drawing.Vector(384F, 199.2975F);
            this.ledCmp5.ShowLed = true;
            this.ledCmp5.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledCmp5.UseBackgroundRect = false;
            // 
            // ledCmp6
            // 
            this.ledCmp6.ActiveColor = System.Drawing.Color.Lime;
            this.ledCmp6.ActiveText = "";
            this.ledCmp6.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledCmp6.ChangeBackgroundColors = false;
            this.ledCmp6.ExpandWhenAround = false;
            this.ledCmp6.InactiveText = "";
            this.ledCmp6.IsLedActive = false;
            this.ledCmp6.Label = "CMP6";
            this.ledCmp6.Location = new Prodige.Drawing.Vector(384F, 220.4146F);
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
            this.ledWP.Label = "WP*";
            this.ledWP.Location = new Prodige.Drawing.Vector(259F, 27F);
            this.ledWP.ShowLed = true;
            this.ledWP.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledWP.UseBackgroundRect = false;
            this.ledWP.Visible = false;
            // 
            // ledGpio3In
            // 
            this.ledGpio3In.ActiveColor = System.Drawing.Color.Red;
            this.ledGpio3In.ActiveText = "";
            this.ledGpio3In.BackgroundRectColor = System.Drawing.Color.Gray;
            this.ledGpio3In.ChangeBackgroundColors = false;
            this.ledGpio3In.ExpandWhenAround = false;
            this.ledGpio3In.InactiveText = "";
            this.ledGpio3In.IsLedActive = false;
            this.ledGpio3In.Label = "GPIO3";
            this.ledGpio3In.Location = new Prodige.Drawing.Vector(384F, 57.88293F);
            this.ledGpio3In.ShowLed = true;
            this.ledGpio3In.Size = new Prodige.Drawing.FSize(158F, 18.88293F);
            this.ledGpio3In.UseBackgroundRect = false;
            // 
            // _lo6
            // 
            this._lo6.ComparatorTripped = false;
            this._lo6.Location = new Prodige.Drawing.Vector(92F, 207F);
            this._lo6.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _hi6
            // 
            this._hi6.ComparatorTripped = false;
            this._hi6.Location = new Prodige.Drawing.Vector(167F, 207F);
            this._hi6.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _lo5
            // 
            this._lo5.ComparatorTripped = false;
            this._lo5.Location = new Prodige.Drawing.Vector(92F, 173F);
            this._lo5.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            this._hi5.ComparatorTripped = false;
            this._hi5.Location = new Prodige.Drawing.Vector(167F, 173F);
            this._hi5.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // _lo4
            // 
            this._lo4.ComparatorTripped = false;
            this._lo4.Location = new Prodige.Drawing.Vector(92F, 139F);
            this._lo4.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _hi4
            // 
            this._hi4.ComparatorTripped = false;
            this._hi4.Location = new Prodige.Drawing.Vector(167F, 139F);
            this._hi4.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _lo3
            // 
            this._lo3.ComparatorTripped = false;
            this._lo3.Location = new Prodige.Drawing.Vector(92F, 105F);
            this._lo3.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _hi3
            // 
            this._hi3.ComparatorTripped = false;
            this._hi3.Location = new Prodige.Drawing.Vector(167F, 105F);
            this._hi3.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _lo2
            // 
            this._lo2.ComparatorTripped = false;
            this._lo2.Location = new Prodige.Drawing.Vector(92F, 71F);
            this._lo2.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _hi2
            // 
            this._hi2.ComparatorTripped = false;
            this._hi2.Location = new Prodige.Drawing.Vector(167F, 71F);
            this._hi2.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _lo1
            // 
            this._lo1.ComparatorTripped = false;
            this._lo1.Location = new Prodige.Drawing.Vector(92F, 37F);
            this._lo1.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // _hi1
            // 
            this._hi1.ComparatorTripped = false;
            this._hi1.Location = new Prodige.Drawing.Vector(167F, 37F);
            this._hi1.Size = new Prodige.Drawing.FSize(67.53572F, 31F);

            // 
            // group1
            // 
            this.group1.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.pointText8,
            this._lo6,
            this._hi6});
            // 
            // Obderen2936DashboardPicture
            // 
            this.Elements.AddRange(new Prodige.Drawing.Element[] {
            this.rectangle9,
            this.rectangle1,
            this.toolTipPicture1,
            this.toolTipPicture2,
            this.pointText2,
            this.pointText3,
            this.toolTipPicture3,
            this.toolTipPicture4,
            this.toolTipPicture5,
            this.toolTipPicture6,
            this.toolTipPicture7,
            this.toolTipPicture8,
            this.rectangle2,
            this.rectangle7,
            this.pointText9,
            this.rectangle6,
            this.pointText10,
            this.rectangle8,
            this.pointText11,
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
            this.ledGpio3In,
            this.group2,
            this.group3,
            this.group4,
            this.group5,
            this.group6,
            this.group1});
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolTipPicture8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio1In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio2In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGPI1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGPI2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledCmp6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledWP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledGpio3In)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hi1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
