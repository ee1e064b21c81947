/*
 * Edits one RailConfig in a WinForms control: name, address, nominal voltage and range,
 * current-sense method, gain, temperature coefficient, current limit, slave phases and DRVCC.
 * ShowTemplate or ShowGeneriTemplate must run first, because it binds the config and shows or
 * hides controls for the chip family. After that, each change handler writes its edit into
 * _railConfig and calls updateGui. For 3888 rails updateGui refreshes only the per-phase label;
 * for other rails it rebuilds the current-limit radio list from gain, range and phase counts.
 * updateTemplateFromGUI copies every control back in one pass. Re-entry flags stop handlers that
 * set each other's controls from looping.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Handlers fire whenever code assigns a control's value, so many steps below depend on which
    /// handlers an assignment triggers and in what order.
    /// </summary>
    public class RailSettings : UserControl
    {
        /// <summary>
        /// Used only by getILimits, to round-trip the gain through the Linear5_11 format.
        /// </summary>
        private Linear.Common.NumericalLib.PmbusNumlib _numLib;
        /// <summary>
        /// _reselectingILimit, _handleCurrentLimitChange and rb_checkChanging stop re-entry between
        /// handlers that set each other's controls.
        /// </summary>
        private bool _reselectingILimit;
        /// <summary>
        /// Only ShowGeneriTemplate sets these. ShowTemplate leaves them as they were, and every
        /// mode switch in updateGui and the handlers reads them.
        /// </summary>
        private bool _is3888, _is3889;
        /// <summary>
        /// When set, groupBox8 is hidden and the voltage that selects the high range drops from 2.5
        /// to 1.375.
        /// </summary>
        private bool _is718X;
        /// <summary>
        /// The window bounds _currentSenseVoltage. numRailACurrentLimit_ValueChanged clamps into
        /// it, and numRailAIoutCalGain_ValueChanged builds the limit spinner's range from it.
        /// </summary>
        private int _minimumCurrentSenseVoltage;
        private int _maximumCurrentSenseVoltage;
        /// <summary>
        /// The sense voltage is a whole number, and it is the value kept when the gain changes. The
        /// spinner's limit is recomputed from it.
        /// </summary>
        private int _currentSenseVoltage;
        /// <summary>
        /// This is false only while numRailAIoutCalGain_ValueChanged resets the limit spinner's
        /// range, increment and value.
        /// </summary>
        private bool _handleCurrentLimitChange;
        private bool rb_checkChanging;

        private AddItemChoice.DesignTemplate _template;
        private AddItemChoice.GeneriDesignTemplate _generiTemplate;
        /// <summary>
        /// The config every handler writes into, one edit at a time. updateTemplateFromGUI writes
        /// all its fields at once.
        /// </summary>
        private RailConfig _railConfig;

        /// <summary>
        /// Owns the LTNumSpinner instances built in InitializeComponent, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox8;
        private Label label21;
        private LTNumSpinner numRailATempCo;
        private Label label22;
        private Label label20;
        private Panel panel2;
        private System.Windows.Forms.RadioButton radioRailAMethodSenseR;
        private System.Windows.Forms.RadioButton radioRailAMethodDCR;
        private Label lblPerPhaseCurrentLimit;
        private Label label19;
        private System.Windows.Forms.RadioButton radioRailACurrentLimitHighRange;
        private GroupBox groupBox5;
        private FlowLayoutPanel flowRailACurrentLimits;
        private System.Windows.Forms.RadioButton radioRailACurrentLimitLowRange;
        private Label label15;
        private LTNumSpinner numRailAIoutCalGain;
        private Label label17;
        private GroupBox groupBox7;
        private Label label18;
        private System.Windows.Forms.RadioButton radioRailAVoltageHighRange;
        private System.Windows.Forms.RadioButton radioRailALowVoltageRange;
        private LTNumSpinner numRailAVoltage;
        private Label label7;
        private Label label8;
        private Label label16;
        private Label label6;
        private TextBox txtRailAName;
        private Dialogs.FixedLengthHexTextbox railARailAddress;
        private Label label1;
        private LTNumSpinner ltNumSlavePhases;
        private LTNumSpinner numRailACurrentLimit;
        private Label lblTotalCurrentLimit;
        private Label lblPhaseCurrentLimit;
        private Panel panelDrvcc;
        private Label lblDrvcc;
        private System.Windows.Forms.RadioButton radio9;
        private System.Windows.Forms.RadioButton radio7d4;
        private System.Windows.Forms.RadioButton radio6d3;

        /// <summary>
        /// _railConfig stays null until ShowTemplate or ShowGeneriTemplate runs, and the change
        /// handlers dereference it.
        /// </summary>
        public RailSettings()
        {
            _numLib = new Linear.Common.NumericalLib.PmbusNumlib();
            // Sense-voltage window and starting point; a 3888 rail limit is voltage * phases /
            // gain.
            _minimumCurrentSenseVoltage = 50;
            _maximumCurrentSenseVoltage = 400;
            _currentSenseVoltage = 150;
            // The current-limit handler acts only while this is true.
            _handleCurrentLimitChange = true;

            InitializeComponent();
        }

        /// <summary>
        /// getNumPhases reads the _is3888 field directly, so it and this property always agree.
        /// </summary>
        private bool Is3888
        {
            get { return _is3888; }
            set { _is3888 = value; }
        }

        private bool Is3889
        {
            get { return _is3889; }
            set { _is3889 = value; }
        }

        private bool Is718x
        {
            get { return _is718X; }
            set { _is718X = value; }
        }

        /// <summary>
        /// Each spinner value is a decimal, and it is narrowed to float for the config. The address
        /// and slave-phase values are cast to byte and int.
        /// </summary>
        public void updateTemplateFromGUI()
        {
            _railConfig.IoutCalGain = (float)(this.numRailAIoutCalGain.Value);
            _railConfig.IOutCalGainTempCo = (float)(this.numRailATempCo.Value);
            _railConfig.Name = this.txtRailAName.Text;
            _railConfig.NominalVoltage = (float)(this.numRailAVoltage.Value);
            _railConfig.RailAddress = (byte)(this.railARailAddress.Value);
            // getILimits reads the phase counts from _railConfig, so it uses the slave-phase count
            // stored before the spinner value is written below.
            _railConfig.RailCurrentLimit = (float)(getILimitFromGUI(_railConfig));
            _railConfig.RailUsesLowRangeILimit = this.radioRailACurrentLimitLowRange.Checked;
            _railConfig.RailUsesLowVoltageRange = radioRailALowVoltageRange.Checked;
            _railConfig.NumSlavePhases = (int)ltNumSlavePhases.Value;
            // DRVCC is written only for 3889 parts; other families keep the stored value.
            if (Is3889)
                _railConfig.DRVCC = getDrvccFromGui();
            // Goes to the System.Diagnostics trace listeners only. Nothing here affects the
            // config.
            Trace.WriteLine("updateTemplateFromGUI");
            Trace.WriteLine($"name={_railConfig.Name} adr={_railConfig.RailAddress} numSlave={_railConfig.NumSlavePhases}");
            Trace.WriteLine($"IcalGain={_railConfig.IoutCalGain} TC={_railConfig.IOutCalGainTempCo}");
            Trace.WriteLine($"Nom V {_railConfig.NominalVoltage} LV={_railConfig.RailUsesLowVoltageRange} {(Is3889 ? $"DVRCC={_railConfig.DRVCC}" : string.Empty)}");
            Trace.WriteLine($"IlimitVal={_railConfig.RailCurrentLimit} IlimitRangeBit={_railConfig.RailUsesLowRangeILimit}");

        }

        /// <summary>
        /// Binds the config and template, then shows name and address, rebuilds the list and
        /// applies the method rule. For the module types listed below, it also forces the DCR
        /// method and a gain of 65.
        /// </summary>
        public void ShowTemplate(AddItemChoice.DesignTemplate template, RailConfig railConfig)
        {
            // _railConfig must be set before the Text assignments below, because their TextChanged
            // handlers write the name and address into it.
            _template = template;
            _railConfig = railConfig;

            // Formats as two upper-case hex digits, so address 79 shows as "0x4F". The TextChanged
            // handler then parses it back into the config.
            this.railARailAddress.Text = $"0x{_railConfig.RailAddress:X02}";
            this.txtRailAName.Text = _railConfig.Name;

            updateGui();

            // This is called directly because the method radio may already hold its state, in
            // which case no CheckedChanged fires to apply the temperature-coefficient rule.
            this.radioRailAMethodDCR_CheckedChanged(this, null);

            // This local only drives the controls below; updateGui and the handlers read the
            // Is3888 property, which this method leaves as it was. ChipConfigs[0] is indexed
            // directly, so the template needs at least one chip config.
            bool is3888 = ((template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4675)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4686)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4686B)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4685)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4676)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4676A)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4677)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4678)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4678A)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4683)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4682)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4681)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4680)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4664)
                || (template.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4700));

            // Checking DCR raises its handler only if it was not already checked. Setting the gain
            // to 65 raises the gain handler, which stores 65 and rescales the limit spinner. The
            // spinner is disabled only afterwards.
            if (is3888)
            {
                this.radioRailAMethodDCR.Checked = true;
                this.numRailAIoutCalGain.Value = 65M;
                this.numRailAIoutCalGain.Enabled = false;
            }

            // For these modules the sense-resistor button stays visible but cannot be chosen. For
            // every other type it is enabled again.
            this.radioRailAMethodSenseR.Enabled = !is3888;

        }

        /// <summary>
        /// Binds the config, then works out the family flags and lays out the controls for that
        /// family. It sets the default gain, rebuilds, and applies the method rule. Last it loads
        /// fixed gain and temperature coefficient for the listed modules and sets the address
        /// limits.
        /// </summary>
        public void ShowGeneriTemplate(AddItemChoice.GeneriDesignTemplate generiTemplate, RailConfig railConfig)
        {
            _generiTemplate = generiTemplate;
            _railConfig = railConfig;

            // The flags are set before any control is touched. The value assignments below raise
            // handlers that call updateGui, and updateGui branches on Is3888.
            Is3888 = (_generiTemplate != null) && (_generiTemplate.AppliesToMfrType(Linear.Common.Interfaces.eMfrType.Obderen3888) || _generiTemplate.AppliesToMfrType(Linear.Common.Interfaces.eMfrType.Obderen3888_1)
                                                                                                      || _generiTemplate.AppliesToMfrType(Linear.Common.Interfaces.eMfrType.Obderen3888_9));
            // Only the first chip config decides the 3889 case.
            Is3889 = (_generiTemplate != null) && global::PRINOMEX.ChipInfo.MfrIs3889(_generiTemplate.ChipConfigs[0].MfrType);
            bool is3888 = Is3888;

            // The only effect is a default gain of 5 instead of 2 further down.
            bool is7880 = (_generiTemplate != null) && (_generiTemplate.ChipConfigs != null) && (_generiTemplate.ChipConfigs.Count > 0) && (_generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Obderen7880);


            Is718x = (_generiTemplate != null) && _generiTemplate.AllChipsAreLT718x();

            // Resets the window to the constructor's 50..400 with a start of 150. That way a
            // control reused for a new template does not carry over an earlier sense voltage.
            if (is3888)
            {
                _minimumCurrentSenseVoltage = 50;
                _maximumCurrentSenseVoltage = 400;
                _currentSenseVoltage = 150;
            }

            this.railARailAddress.Text = $"0x{_railConfig.RailAddress:X02}";
            this.txtRailAName.Text = _railConfig.Name;

            // 3888 voltages show three decimals. The voltage-range buttons are hidden for 3888
            // because numRailAVoltage_ValueChanged still chooses the range on its own.
            this.numRailAVoltage.DecimalPlaces = is3888 ? 3 : 1;
            this.label8.Visible = !is3888;
            this.radioRailALowVoltageRange.Visible = !is3888;
            this.radioRailAVoltageHighRange.Visible = !is3888;

            // setDrvccInGui checks the button for the stored value. This raises
            // drvCC_CheckedChanged, which writes the same value back.
            this.panelDrvcc.Visible = Is3889;
            if (Is3889)
                setDrvccInGui();

            this.label20.Visible = !is3888;
            this.panel2.Visible = !is3888;

            this.label15.Text = is3888 ? "Imax Sense R (mohm)" : "Iout Cal Gain (mV/A)";
            // When the sense-method row is hidden, the gain label moves up to take its place.
            this.label15.Top = is3888 ? this.label20.Top : this.label21.Top;
            // The fixed 17 and 19 pixel offsets keep the spinner and its unit label just under
            // label15, wherever it moved.
            this.numRailAIoutCalGain.Top = this.label15.Top + 17;
            // Assigning the gain raises numRailAIoutCalGain_ValueChanged, which rebuilds the
            // current-limit spinner range from the sense-voltage window set above.
            this.numRailAIoutCalGain.Value = (is3888 || is7880) ? 5 : 2;
            // Minimum is set after Value. The gain is already 5 or 2 at this point, so the new
            // minimum of 0.5 or 0 never leaves the value out of range.
            this.numRailAIoutCalGain.Minimum = is3888 ? (decimal)0.5 : 0M;
            this.label17.Top = this.label15.Top + 19;

            // In 3888 layout, the total-limit label and spinner take the temperature-coefficient
            // row, and the phase label sits 20 pixels lower. The statements below hide every
            // control of the radio-list path.
            this.lblTotalCurrentLimit.Visible = is3888;
            this.lblTotalCurrentLimit.Top = this.label21.Top;
            this.numRailACurrentLimit.Visible = is3888;
            this.numRailACurrentLimit.Top = this.numRailATempCo.Top;
            this.lblPhaseCurrentLimit.Visible = is3888;
            this.lblPhaseCurrentLimit.Top = this.lblTotalCurrentLimit.Top + 20;

            // Is718x hides the whole current-sense group, including the controls made visible just
            // above.
            this.groupBox8.Visible = !Is718x;
            this.label21.Visible = !is3888;
            this.numRailATempCo.Visible = !is3888;
            this.label22.Visible = !is3888;
            this.label19.Visible = !is3888;
            this.radioRailACurrentLimitHighRange.Visible = !is3888;
            this.radioRailACurrentLimitLowRange.Visible = !is3888;
            this.label1.Visible = !is3888;
            this.ltNumSlavePhases.Visible = !is3888;
            this.groupBox5.Visible = !is3888;
            this.flowRailACurrentLimits.Visible = !is3888;
            this.lblPerPhaseCurrentLimit.Visible = !is3888;

            // Runs after the layout, so the list or label is built for the family and config just
            // set.
            updateGui();

            this.radioRailAMethodDCR_CheckedChanged(this, null);

            // This checks the same module list as ShowTemplate's local. Here it also loads the
            // gain and temperature coefficient from the chip tables.
            bool is7080 = (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4675)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4686)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4686B)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4685)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4676)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4676A)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4677)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4678)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4678A)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4683)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4682)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4681)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4680)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4664)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Ltm4700);

            // True for the 3889 and 7880 types. Because of the else-if, these types get the
            // sense-resistor method only when they are not also in the list above.
            bool is7080AndNot7880 = (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Obderen3889)
                || (generiTemplate.ChipConfigs[0].MfrType == Linear.Common.Interfaces.eMfrType.Obderen7880);

            if (is7080)
            {
                // For these modules the gain and temperature coefficient come from the chip tables
                // and cannot be edited.
                this.radioRailAMethodDCR.Checked = true;
                // Each assignment raises its handler. The gain handler rescales the limit spinner
                // and stores the gain, and the temperature-coefficient handler stores its value.
                // Both rebuild the list.
                this.numRailAIoutCalGain.Value = (decimal)global::PRINOMEX.ChipInfo.GetNomDCRForMfrType(generiTemplate.ChipConfigs[0].MfrType);
                this.numRailATempCo.Value = (decimal)global::PRINOMEX.ChipInfo.GetDCRTempCoForMfrType(generiTemplate.ChipConfigs[0].MfrType);
                this.numRailAIoutCalGain.Enabled = false;
            }
            else if (is7080AndNot7880)
            {
                // Checking sense-resistor fires the method handler, which sets the temperature
                // coefficient to 0.
                this.radioRailAMethodSenseR.Checked = true;
            }

            // This runs after both branches and re-enables gain and temperature coefficient for
            // every family outside the first list.
            this.radioRailAMethodSenseR.Visible = !is7080;
            this.numRailAIoutCalGain.Enabled = !is7080;
            this.numRailATempCo.Enabled = !is7080;

            // The uint literals convert implicitly to the ulong? type that MinVal and MaxVal take.
            this.railARailAddress.MinVal = 13U;
            // Multi-phase rails cap the address at 127.
            this.railARailAddress.MaxVal = _railConfig.NumPhases == 1 ? (uint)255 : 127;

        }

        /// <summary>
        /// Refreshes the limit display from the current controls and config, and nearly every
        /// handler calls it. For non-3888 rails the current choice is read before the buttons are
        /// replaced, so it survives as the nearest new choice. Example: with 90 A selected and new
        /// choices 60, 96 and 120, the 96 A button is checked.
        /// </summary>
        private void updateGui()
        {
            if (Is3888)
            {
                updatePerPhaseLimitLabel((float)(this.numRailACurrentLimit.Value));
                return;
            }

            float ioutLimit = getILimitFromGUI(_railConfig);
            // getILimitFromGUI has already built this same list once, to find the nearest value.
            List<float> currentLimitValues = getILimits(_railConfig);
            foreach (System.Windows.Forms.RadioButton rb in this.flowRailACurrentLimits.Controls)
            {
                // Handlers come off before the buttons are removed and go back on only after
                // reselectILimit. That way neither the cleared buttons nor the programmatic check
                // re-enter updateGui.
                rb.CheckedChanged -= new EventHandler(this.rb_CheckedChanged);
            }

            this.flowRailACurrentLimits.Controls.Clear();
            foreach (float ilimit in currentLimitValues)
            {
                System.Windows.Forms.RadioButton rb = new System.Windows.Forms.RadioButton();
                // Values have two decimals and a single trailing "A", so 90 becomes "90.00A". Both
                // parsers here strip exactly one character and parse with the current culture, the
                // same culture used to format.
                rb.Text = String.Format("{0:0.00}A", ilimit);
                this.flowRailACurrentLimits.Controls.Add(rb);
            }

            // Also rewrites the per-phase label from the button that ends up checked.
            reselectILimit(ioutLimit);

            foreach (System.Windows.Forms.RadioButton rb in this.flowRailACurrentLimits.Controls)
            {
                rb.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            }

            // NumericUpDown raises ValueChanged only on a change, so this re-enters updateGui at
            // most once, when the spinner was out of step with the config.
            ltNumSlavePhases.Value = _railConfig.NumSlavePhases;
        }

        /// <summary>
        /// Returns the rail-total limit. For 3888 this is the spinner value. Otherwise it is the
        /// list value nearest to the checked button's rounded text.
        /// </summary>
        private float getILimitFromGUI(RailConfig railConfig)
        {
            float ilimit;

            if (Is3888)
            {
                ilimit = (float)(float)numRailACurrentLimit.Value;
            }
            else
            {
                // Strict less-than keeps the first of two equally near candidates.
                float perPhaseLimitDistance = float.MaxValue;
                float perPhaseLimit = 0;

                float plimit = 0;
                foreach (System.Windows.Forms.RadioButton rb in this.flowRailACurrentLimits.Controls)
                {
                    if (rb.Checked)
                    {
                        // Button text is the value with two decimals plus "A", so dropping the
                        // last character gives the rounded number back. The nearest-candidate
                        // search below then restores the exact list value. If no button is
                        // checked, plimit stays 0 and the smallest choice wins; an empty list
                        // returns 0.
                        plimit = float.Parse(rb.Text.Substring(0, rb.Text.Length - 1));
                        break;
                    }
                }

                // Example: a checked "89.99A" and a list value of 89.994 give 89.994, not the
                // rounded 89.99.
                List<float> ilimits = getILimits(railConfig);
                foreach (float ilimit_candidate in ilimits)
                {
                    float distance = Math.Abs(ilimit_candidate - plimit);
                    if (distance < perPhaseLimitDistance)
                    {
                        perPhaseLimitDistance = distance;
                        perPhaseLimit = ilimit_candidate;
                    }
                }

                ilimit = perPhaseLimit;
            }

            return ilimit;
        }

        /// <summary>
        /// Builds the rail-total current-limit choices in table order. The per-phase values come
        /// from the family's table and are then scaled by the phase count.
        /// </summary>
        private List<float> getILimits(RailConfig railConfig)
        {
            // The range comes from the button, not from RailUsesLowRangeILimit. The two agree only
            // after the range handler has run.
            bool highRange = radioRailACurrentLimitHighRange.Checked;
            // The gain is encoded and decoded through Linear5_11, so the choices match the stored
            // value rather than the exact spinner value.
            float iouCalGain = _numLib.Linear5_11ToFloat(_numLib.FloatToLinear5_11((float)numRailAIoutCalGain.Value));

            List<float> list = new List<float>();
            // The family used here comes from the application preferences, not from the template
            // being shown.
            Linear.Common.Interfaces.eMfrType mfrType = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType;

            float[] limitList;
            // LT718x parts get a single 6 A per-phase choice, whatever the gain and range.
            if (global::PRINOMEX.ChipInfo.MfrIsLT718x(mfrType))
                limitList = new float[] { 6F };
            else if (global::PRINOMEX.ChipInfo.MfrIsDerivedFrom3884(mfrType))
                limitList = OBDEREN.PRINOMEX.PropertyStuff.Obderen3884ILimitInfo.GetILimitChoiceList(iouCalGain, highRange, true);
            else
                limitList = OBDEREN.PRINOMEX.PropertyStuff.FenvanixILimitInfo.GetILimitChoiceList(iouCalGain, highRange);

            foreach (float ilimit in limitList)
            {
                // Choices are per phase, and scaling by master plus slave phases turns each into a
                // rail total. Example: 30 A per phase with 2 master and 1 slave phase lists 90 A.
                list.Add(ilimit * (railConfig.NumPhases + railConfig.NumSlavePhases));
            }

            return list;
        }

        /// <summary>
        /// Checks the button whose value is nearest ioutLimit and updates the per-phase label.
        /// </summary>
        private void reselectILimit(float ioutLimit)
        {
            // If a call is already running, this call returns at once and changes nothing.
            if (_reselectingILimit)
                return;

            _reselectingILimit = true;

            float perPhaseLimitDistance = float.MaxValue;
            float perPhaseLimit = 0;
            System.Windows.Forms.RadioButton rbClosest = null;

            // find the closest value ...
            float plimit = 0;
            foreach (System.Windows.Forms.RadioButton rb in this.flowRailACurrentLimits.Controls)
            {
                plimit = float.Parse(rb.Text.Substring(0, rb.Text.Length - 1));
                float distance = Math.Abs(ioutLimit - plimit);
                // The strict comparison keeps the first button on a tie. With no buttons, nothing
                // is checked and the label is built from 0.
                if (distance < perPhaseLimitDistance)
                {
                    perPhaseLimitDistance = distance;
                    perPhaseLimit = plimit;
                    rbClosest = rb;
                }
            }

            if (rbClosest != null)
                rbClosest.Checked = true;

            // perPhaseLimit holds a button's rail total here, and updatePerPhaseLimitLabel divides
            // it by the phase count.
            updatePerPhaseLimitLabel(perPhaseLimit);

            _reselectingILimit = false;
        }

        /// <summary>
        /// Splits a rail total over master plus slave phases for the label. The 3888 text uses the
        /// channel count from getNumPhases.
        /// </summary>
        private void updatePerPhaseLimitLabel(float railTotalLimit)
        {
            int numPhases = getNumPhases();
            // This is float division: 90 A over 2 master plus 1 slave phase gives 30 A. A phase
            // total of zero gives Infinity or NaN instead of throwing.
            float perPhaseLimit = (float)(railTotalLimit / (numPhases + _railConfig.NumSlavePhases));
            if (Is3888)
            {
                // Example: 60 A over 2 channels and no slave phases reads "2 x 30A = 2 x 400A /
                // BrickSR".
                this.lblPhaseCurrentLimit.Text = string.Format("Phase Current Limit: {0} x {1}A = {0} x 400A / BrickSR", numPhases, perPhaseLimit);
            }
            else
            {
                this.lblPerPhaseCurrentLimit.Text = $"Total Current Limit = {railTotalLimit:n1}A = ({perPhaseLimit:n1}A per phase * {numPhases} master phases) + ({perPhaseLimit:n1}A per phase * {_railConfig.NumSlavePhases} slave phases)";
            }
        }

        /// <summary>
        /// Returns the master-phase count used for both the label and the 3888 scaling of the
        /// current limit.
        /// </summary>
        private int getNumPhases()
        {
            // 3888 rails count the channels in the rail membership instead of using NumPhases.
            if (!_is3888)
                return _railConfig.NumPhases;
            else
                return _railConfig.RailMembership.RailChannels.Count;
        }

        /// <summary>
        /// Maps the three DRVCC buttons to enum values. Anything other than 6.3 or 7.4 checked,
        /// including no button checked, yields the 9.0 value.
        /// </summary>
        Domain.Protocols.PmBus.CltPwmModeObderen3889DataValue.eDRVCC getDrvccFromGui()
        {
            Domain.Protocols.PmBus.CltPwmModeObderen3889DataValue.eDRVCC drvcc;

            if (this.radio6d3.Checked)
                drvcc = Domain.Protocols.PmBus.CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_6p3_THR_5p3;
            else if (this.radio7d4.Checked)
                drvcc = Domain.Protocols.PmBus.CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_7p4_THR_7p7;
            else
                drvcc = Domain.Protocols.PmBus.CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_9p0_THR_7p7;
            return drvcc;
        }

        void setDrvccInGui()
        {
            // A value not listed here leaves the current selection unchanged.
            switch (this._railConfig.DRVCC)
            {
                case Domain.Protocols.PmBus.CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_6p3_THR_5p3:
                    this.radio6d3.Checked = true;
                    break;
                case Domain.Protocols.PmBus.CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_7p4_THR_7p7:
                    this.radio7d4.Checked = true;
                    break;
                case Domain.Protocols.PmBus.CltPwmModeObderen3889DataValue.eDRVCC.DRVCC_9p0_THR_7p7:
                    this.radio9.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// updateGui attaches this only to the buttons it generates. The fixed controls have their
        /// own handlers.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // updateGui rebuilds and rechecks the buttons, which would otherwise call back into
            // this handler.
            if (rb_checkChanging)
                return;

            // A CheckedChanged raised by code, such as reselectILimit's Checked assignment, also
            // arrives here once handlers are reattached.
            System.Windows.Forms.RadioButton rb = sender as System.Windows.Forms.RadioButton;
            // A radio switch also raises CheckedChanged on the button that loses the check; only
            // the button that gains it rebuilds the list. A sender that is not a RadioButton still
            // rebuilds.
            if (rb != null)
            {
                if (!rb.Checked)
                    return;
            }
            try
            {
                rb_checkChanging = true;
                updateGui();
            }
            finally
            {
                rb_checkChanging = false;
            }
        }

        /// <summary>
        /// Writes the name into the config on every keystroke. It needs a TextBox sender and a
        /// bound config.
        /// </summary>
        private void txtRailAName_TextChanged(object sender, EventArgs e)
        {
            _railConfig.Name = (sender as TextBox).Text;
        }

        /// <summary>
        /// Picks the voltage range from the value and stores the nominal voltage. Example: 3.3 V
        /// selects high and 1.2 V selects low; an LT718x rail at 1.5 V selects high.
        /// </summary>
        private void numRailAVoltage_ValueChanged(object sender, EventArgs e)
        {
            decimal minValueForHighVoltageRange = (decimal)(Is718x ? 1.375 : 2.5);
            // The comparison is strictly greater, so exactly 2.5 (1.375 for LT718x) stays in the
            // low range. Checking either button unchecks the other, and the low-range handler then
            // records the choice; the high-range button has no handler of its own.
            if (numRailAVoltage.Value > minValueForHighVoltageRange)
                radioRailAVoltageHighRange.Checked = true;
            else
                radioRailALowVoltageRange.Checked = true;
            _railConfig.NominalVoltage = (float)(float)((NumericUpDown)sender).Value;
        }

        /// <summary>
        /// Runs on every text change and casts the box's parsed value down to a byte for the
        /// config.
        /// </summary>
        private void railARailAddress_TextChanged(object sender, EventArgs e)
        {
            _railConfig.RailAddress = (byte)((ulong)((Dialogs.FixedLengthHexTextbox)sender).Value);
        }

        /// <summary>
        /// Stores the new gain and rescales the limit spinner so that the sense voltage stays the
        /// same. It then rebuilds the display.
        /// </summary>
        private void numRailAIoutCalGain_ValueChanged(object sender, EventArgs e)
        {
            // This is the sense voltage to restore once the range has changed. The flag below
            // stops the handler from changing the field meanwhile.
            int localCurrentSenseVoltage = _currentSenseVoltage;
            // set max and min current sense resistor value based on cal gain

            _railConfig.IoutCalGain = (float)(float)numRailAIoutCalGain.Value;
            // A gain of 0 would divide by zero in the increment below, so the rescale is skipped.
            if (_railConfig.IoutCalGain == 0)
            {
                updateGui();
                return;
            }
            // This is the step in the limit per unit of sense voltage. Example: 2 phases and gain
            // 5 give 0.4, so the range becomes 20..160 and the value 150*0.4 = 60. A gain of 0
            // leaves the current-limit range as it was.
            decimal tmpIncrement = (decimal)(getNumPhases() / _railConfig.IoutCalGain);

            // Setting Minimum, Maximum and Value below raises ValueChanged. With this flag off,
            // the handler does not turn those in-between values back into _currentSenseVoltage.
            _handleCurrentLimitChange = false;

            // These assignments can clamp the current value and raise ValueChanged, which the flag
            // above makes the handler ignore.
            numRailACurrentLimit.Minimum = _minimumCurrentSenseVoltage * tmpIncrement;
            numRailACurrentLimit.Maximum = _maximumCurrentSenseVoltage * tmpIncrement;
            numRailACurrentLimit.Increment = tmpIncrement;
            // _currentSenseVoltage always lies in the window, so this product always falls between
            // the new Minimum and Maximum.
            numRailACurrentLimit.Value = (localCurrentSenseVoltage * tmpIncrement);

            _handleCurrentLimitChange = true;

            updateGui();
        }

        /// <summary>
        /// Stores the current-limit range and rebuilds the choices, since the tables depend on the
        /// range.
        /// </summary>
        private void radioRailACurrentLimitLowRange_CheckedChanged(object sender, EventArgs e)
        {
            // Both range buttons share this handler, so one switch rebuilds the list twice.
            // Reading the low button gives the right state both times.
            _railConfig.RailUsesLowRangeILimit = this.radioRailACurrentLimitLowRange.Checked;
            updateGui();
        }

        /// <summary>
        /// Both method buttons share this handler, and the Show methods also call it directly with
        /// null arguments. DCR keeps or defaults the temperature coefficient, and sense-resistor
        /// forces it to 0.
        /// </summary>
        private void radioRailAMethodDCR_CheckedChanged(object sender, EventArgs e)
        {
            if (radioRailAMethodDCR.Checked)
            {
                // A nonzero coefficient that was already entered is kept, and 0 is replaced by
                // 3900. Each assignment raises numRailATempCo_ValueChanged, which stores the value
                // and rebuilds.
                if (numRailATempCo.Value == 0M)
                {
                    numRailATempCo.Value = 3900M;
                }
            }
            else
            {
                // Sense-resistor always zeroes the coefficient. When it was already 0, no
                // ValueChanged fires, and the rebuild below still runs.
                numRailATempCo.Value = 0M;
            }

            updateGui();
        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the temperature coefficient and rebuilds the display.
        /// </summary>
        private void numRailATempCo_ValueChanged(object sender, EventArgs e)
        {
            _railConfig.IOutCalGainTempCo = (float)(float)((NumericUpDown)sender).Value;
            updateGui();
        }

        /// <summary>
        /// Only the low button is wired to this handler. It fires when that button gains or loses
        /// the check, so both directions are recorded.
        /// </summary>
        private void radioRailALowVoltageRange_CheckedChanged(object sender, EventArgs e)
        {
            _railConfig.RailUsesLowVoltageRange = radioRailALowVoltageRange.Checked;
        }

        /// <summary>
        /// Changing slave phases changes the multiplier in getILimits, so the list and label are
        /// rebuilt.
        /// </summary>
        private void ltNumSlavePhases_ValueChanged(object sender, EventArgs e)
        {
            _railConfig.NumSlavePhases = (int)(sender as NumericUpDown).Value;
            updateGui();
        }

        /// <summary>
        /// Converts the entered limit to a whole sense voltage, clamps it and writes the snapped
        /// limit back. A phase count of zero makes the decimal division throw.
        /// </summary>
        private void numRailACurrentLimit_ValueChanged(object sender, EventArgs e)
        {
            if (_handleCurrentLimitChange)
            {
                int numPhases = getNumPhases();

                // The (int) cast truncates, so the limit snaps down to a whole sense-voltage step
                // before it is clamped to the window.
                int localCurrentSenseVoltage = (int)(numRailACurrentLimit.Value * (decimal)_railConfig.IoutCalGain / numPhases);
                // Example: gain 5 and 2 phases with a limit of 400 give 1000, which clamps to 400.
                // That is written back as 400/5*2 = 160.
                localCurrentSenseVoltage = Math.Min(Math.Max(localCurrentSenseVoltage, _minimumCurrentSenseVoltage), _maximumCurrentSenseVoltage);

                if (!localCurrentSenseVoltage.Equals(_currentSenseVoltage))
                {
                    _currentSenseVoltage = localCurrentSenseVoltage;
                    // Writing Value re-enters this handler, and the second pass computes the same
                    // clamped voltage and stops. Example: gain 5 and 2 phases; an entry of 61
                    // gives 61*5/2 = 152.5, which truncates to 152 and is written back as 152/5*2
                    // = 60.8.
                    numRailACurrentLimit.Value = ((decimal)_currentSenseVoltage / (decimal)(_railConfig.IoutCalGain)) * (decimal)(numPhases);
                }

                // For 3888 rails this only refreshes the phase label.
                updateGui();
            }
        }

        /// <summary>
        /// All three DRVCC buttons share this handler. It fires for the button losing the check and
        /// again for the one gaining it, and each time it reads the whole group.
        /// </summary>
        private void drvCC_CheckedChanged(object sender, EventArgs e)
        {
            _railConfig.DRVCC = getDrvccFromGui();
        }

        /// <summary>
        /// Disposes the component container, and with it the spinners, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the fixed handlers. The two method buttons
        /// share one handler, and so do the two current-range buttons and the three DRVCC buttons.
        /// The high-voltage button has no handler. Spinners start at gain 2, coefficient 3900,
        /// limit 400 within 50..400, voltage 1 up to 20, and slave phases up to 20.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioRailAMethodSenseR = new System.Windows.Forms.RadioButton();
            this.radioRailAMethodDCR = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.radioRailACurrentLimitHighRange = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblPerPhaseCurrentLimit = new System.Windows.Forms.Label();
            this.flowRailACurrentLimits = new System.Windows.Forms.FlowLayoutPanel();
            this.radioRailACurrentLimitLowRange = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTotalCurrentLimit = new System.Windows.Forms.Label();
            this.lblPhaseCurrentLimit = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.radioRailAVoltageHighRange = new System.Windows.Forms.RadioButton();
            this.radioRailALowVoltageRange = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRailAName = new System.Windows.Forms.TextBox();
            this.panelDrvcc = new System.Windows.Forms.Panel();
            this.lblDrvcc = new System.Windows.Forms.Label();
            this.radio6d3 = new System.Windows.Forms.RadioButton();
            this.radio7d4 = new System.Windows.Forms.RadioButton();
            this.radio9 = new System.Windows.Forms.RadioButton();
            this.ltNumSlavePhases = new LTNumSpinner(this.components);
            this.numRailATempCo = new LTNumSpinner(this.components);
            this.numRailAIoutCalGain = new LTNumSpinner(this.components);
            this.numRailACurrentLimit = new LTNumSpinner(this.components);
            this.numRailAVoltage = new LTNumSpinner(this.components);
            this.railARailAddress = new OBDEREN.PRINOMEX.UserInterface.Dialogs.FixedLengthHexTextbox();
            this.groupBox8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panelDrvcc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ltNumSlavePhases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRailATempCo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRailAIoutCalGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRailACurrentLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRailAVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.ltNumSlavePhases);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.numRailATempCo);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.panel2);
            this.groupBox8.Controls.Add(this.label19);
            this.groupBox8.Controls.Add(this.radioRailACurrentLimitHighRange);
            this.groupBox8.Controls.Add(this.groupBox5);
            this.groupBox8.Controls.Add(this.radioRailACurrentLimitLowRange);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.numRailAIoutCalGain);
            this.groupBox8.Controls.Add(this.label17);
            this.groupBox8.Controls.Add(this.lblTotalCurrentLimit);
            this.groupBox8.Controls.Add(this.numRailACurrentLimit);
            this.groupBox8.Controls.Add(this.lblPhaseCurrentLimit);
            this.groupBox8.Location = new System.Drawing.Point(1, 108);
            this.groupBox8.Name = "";
            this.groupBox8.Size = new System.Drawing.Size(595, 270);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(244, 116);
            this.label1.Name = "";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(152, 63);
            this.label21.Name = "";
            this.label21.Size = new System.Drawing.Size(120, 13);
            this.label21.TabIndex = 27;
            this.label21.Text = "";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(226, 82);
            this.label22.Name = "";
            this.label22.Size = new System.Drawing.Size(63, 13);
            this.label22.TabIndex = 29;
            this.label22.Text = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(28, 15);
            this.label20.Name = "";
            this.label20.Size = new System.Drawing.Size(113, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioRailAMethodSenseR);
            this.panel2.Controls.Add(this.radioRailAMethodDCR);
            this.panel2.Location = new System.Drawing.Point(31, 29);
            this.panel2.Name = "";
            this.panel2.Size = new System.Drawing.Size(213, 31);
            this.panel2.TabIndex = 18;
            // 
            // radioRailAMethodSenseR
            // 
            this.radioRailAMethodSenseR.AutoSize = true;
            this.radioRailAMethodSenseR.Location = new System.Drawing.Point(86, 5);
            this.radioRailAMethodSenseR.Name = "";
            this.radioRailAMethodSenseR.Size = new System.Drawing.Size(66, 17);
            this.radioRailAMethodSenseR.TabIndex = 20;
            this.radioRailAMethodSenseR.Text = "";
            this.radioRailAMethodSenseR.UseVisualStyleBackColor = true;
            this.radioRailAMethodSenseR.CheckedChanged += new System.EventHandler(this.radioRailAMethodDCR_CheckedChanged);
            // 
            // radioRailAMethodDCR
            // 
            this.radioRailAMethodDCR.AutoSize = true;
            this.radioRailAMethodDCR.Checked = true;
            this.radioRailAMethodDCR.Location = new System.Drawing.Point(0, 5);
            this.radioRailAMethodDCR.Name = "";
            this.radioRailAMethodDCR.Size = new System.Drawing.Size(48, 17);
            this.radioRailAMethodDCR.TabIndex = 19;
            this.radioRailAMethodDCR.TabStop = true;
            this.radioRailAMethodDCR.Text = "";
            this.radioRailAMethodDCR.UseVisualStyleBackColor = true;
            this.radioRailAMethodDCR.CheckedChanged += new System.EventHandler(this.radioRailAMethodDCR_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(28, 116);
            this.label19.Name = "";
            this.label19.Size = new System.Drawing.Size(76, 13);
            this.label19.TabIndex = 30;
            this.label19.Text = "";
            // 
            // radioRailACurrentLimitHighRange
            // 
            this.radioRailACurrentLimitHighRange.AutoSize = true;
            this.radioRailACurrentLimitHighRange.Location = new System.Drawing.Point(117, 132);
            this.radioRailACurrentLimitHighRange.Name = "";
            this.radioRailACurrentLimitHighRange.Size = new System.Drawing.Size(82, 17);
            this.radioRailACurrentLimitHighRange.TabIndex = 32;
            this.radioRailACurrentLimitHighRange.Text = "";
            this.radioRailACurrentLimitHighRange.UseVisualStyleBackColor = true;
            this.radioRailACurrentLimitHighRange.CheckedChanged += new System.EventHandler(this.radioRailACurrentLimitLowRange_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.lblPerPhaseCurrentLimit);
            this.groupBox5.Controls.Add(this.flowRailACurrentLimits);
            this.groupBox5.Location = new System.Drawing.Point(7, 158);
            this.groupBox5.Name = "";
            this.groupBox5.Size = new System.Drawing.Size(579, 106);
            this.groupBox5.TabIndex = 35;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "";
            // 
            // lblPerPhaseCurrentLimit
            // 
            this.lblPerPhaseCurrentLimit.AutoSize = true;
            this.lblPerPhaseCurrentLimit.Location = new System.Drawing.Point(60, 88);
            this.lblPerPhaseCurrentLimit.Name = "";
            this.lblPerPhaseCurrentLimit.Size = new System.Drawing.Size(0, 13);
            this.lblPerPhaseCurrentLimit.TabIndex = 13;
            // 
            // flowRailACurrentLimits
            // 
            this.flowRailACurrentLimits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowRailACurrentLimits.Location = new System.Drawing.Point(3, 16);
            this.flowRailACurrentLimits.Name = "";
            this.flowRailACurrentLimits.Size = new System.Drawing.Size(573, 69);
            this.flowRailACurrentLimits.TabIndex = 36;
            // 
            // radioRailACurrentLimitLowRange
            // 
            this.radioRailACurrentLimitLowRange.AutoSize = true;
            this.radioRailACurrentLimitLowRange.Checked = true;
            this.radioRailACurrentLimitLowRange.Location = new System.Drawing.Point(31, 132);
            this.radioRailACurrentLimitLowRange.Name = "";
            this.radioRailACurrentLimitLowRange.Size = new System.Drawing.Size(80, 17);
            this.radioRailACurrentLimitLowRange.TabIndex = 31;
            this.radioRailACurrentLimitLowRange.TabStop = true;
            this.radioRailACurrentLimitLowRange.Text = "";
            this.radioRailACurrentLimitLowRange.UseVisualStyleBackColor = true;
            this.radioRailACurrentLimitLowRange.CheckedChanged += new System.EventHandler(this.radioRailACurrentLimitLowRange_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(25, 63);
            this.label15.Name = "";
            this.label15.Size = new System.Drawing.Size(89, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "Iout Cal Gain (mV/A)";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(99, 82);
            this.label17.Name = "";
            this.label17.Size = new System.Drawing.Size(37, 13);
            this.label17.TabIndex = 26;
            this.label17.Text = "";
            // 
            // lblTotalCurrentLimit
            // 
            this.lblTotalCurrentLimit.AutoSize = true;
            this.lblTotalCurrentLimit.Location = new System.Drawing.Point(25, 25);
            this.lblTotalCurrentLimit.Name = "";
            this.lblTotalCurrentLimit.Size = new System.Drawing.Size(92, 13);
            this.lblTotalCurrentLimit.TabIndex = 21;
            this.lblTotalCurrentLimit.Text = "";
            // 
            // lblPhaseCurrentLimit
            // 
            this.lblPhaseCurrentLimit.AutoSize = true;
            this.lblPhaseCurrentLimit.Location = new System.Drawing.Point(135, 44);
            this.lblPhaseCurrentLimit.Name = "";
            this.lblPhaseCurrentLimit.Size = new System.Drawing.Size(171, 13);
            this.lblPhaseCurrentLimit.TabIndex = 23;
            this.lblPhaseCurrentLimit.Text = "";
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.panelDrvcc);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.radioRailAVoltageHighRange);
            this.groupBox7.Controls.Add(this.radioRailALowVoltageRange);
            this.groupBox7.Controls.Add(this.numRailAVoltage);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Location = new System.Drawing.Point(1, 42);
            this.groupBox7.Name = "";
            this.groupBox7.Size = new System.Drawing.Size(595, 60);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(25, 16);
            this.label18.Name = "";
            this.label18.Size = new System.Drawing.Size(87, 13);
            this.label18.TabIndex = 5;
            this.label18.Text = "";
            // 
            // radioRailAVoltageHighRange
            // 
            this.radioRailAVoltageHighRange.AutoSize = true;
            this.radioRailAVoltageHighRange.Location = new System.Drawing.Point(191, 34);
            this.radioRailAVoltageHighRange.Name = "";
            this.radioRailAVoltageHighRange.Size = new System.Drawing.Size(47, 17);
            this.radioRailAVoltageHighRange.TabIndex = 10;
            this.radioRailAVoltageHighRange.Text = "";
            this.radioRailAVoltageHighRange.UseVisualStyleBackColor = true;
            // 
            // radioRailALowVoltageRange
            // 
            this.radioRailALowVoltageRange.AutoSize = true;
            this.radioRailALowVoltageRange.Checked = true;
            this.radioRailALowVoltageRange.Location = new System.Drawing.Point(140, 34);
            this.radioRailALowVoltageRange.Name = "";
            this.radioRailALowVoltageRange.Size = new System.Drawing.Size(45, 17);
            this.radioRailALowVoltageRange.TabIndex = 9;
            this.radioRailALowVoltageRange.TabStop = true;
            this.radioRailALowVoltageRange.Text = "";
            this.radioRailALowVoltageRange.UseVisualStyleBackColor = true;
            this.radioRailALowVoltageRange.CheckedChanged += new System.EventHandler(this.radioRailALowVoltageRange_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(98, 33);
            this.label7.Name = "";
            this.label7.Size = new System.Drawing.Size(14, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(140, 16);
            this.label8.Name = "";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(198, 0);
            this.label16.Name = "";
            this.label16.Size = new System.Drawing.Size(92, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "";
            // 
            // txtRailAName
            // 
            this.txtRailAName.Location = new System.Drawing.Point(29, 16);
            this.txtRailAName.Name = "";
            this.txtRailAName.Size = new System.Drawing.Size(132, 20);
            this.txtRailAName.TabIndex = 1;
            this.txtRailAName.Text = "";
            this.txtRailAName.TextChanged += new System.EventHandler(this.txtRailAName_TextChanged);
            // 
            // panelDrvcc
            // 
            this.panelDrvcc.Controls.Add(this.radio9);
            this.panelDrvcc.Controls.Add(this.radio7d4);
            this.panelDrvcc.Controls.Add(this.radio6d3);
            this.panelDrvcc.Controls.Add(this.lblDrvcc);
            this.panelDrvcc.Location = new System.Drawing.Point(258, 16);
            this.panelDrvcc.Name = "";
            this.panelDrvcc.Size = new System.Drawing.Size(153, 38);
            this.panelDrvcc.TabIndex = 11;
            // 
            // lblDrvcc
            // 
            this.lblDrvcc.AutoSize = true;
            this.lblDrvcc.Location = new System.Drawing.Point(3, 0);
            this.lblDrvcc.Name = "";
            this.lblDrvcc.Size = new System.Drawing.Size(47, 13);
            this.lblDrvcc.TabIndex = 12;
            this.lblDrvcc.Text = "";
            // 
            // radio6d3
            // 
            this.radio6d3.AutoSize = true;
            this.radio6d3.Checked = true;
            this.radio6d3.Location = new System.Drawing.Point(6, 18);
            this.radio6d3.Name = "";
            this.radio6d3.Size = new System.Drawing.Size(47, 17);
            this.radio6d3.TabIndex = 13;
            this.radio6d3.TabStop = true;
            this.radio6d3.Text = "";
            this.radio6d3.UseVisualStyleBackColor = true;
            this.radio6d3.CheckedChanged += new System.EventHandler(this.drvCC_CheckedChanged);
            // 
            // radio7d4
            // 
            this.radio7d4.AutoSize = true;
            this.radio7d4.Location = new System.Drawing.Point(59, 18);
            this.radio7d4.Name = "";
            this.radio7d4.Size = new System.Drawing.Size(47, 17);
            this.radio7d4.TabIndex = 14;
            this.radio7d4.Text = "";
            this.radio7d4.UseVisualStyleBackColor = true;
            this.radio7d4.CheckedChanged += new System.EventHandler(this.drvCC_CheckedChanged);
            // 
            // radio9
            // 
            this.radio9.AutoSize = true;
            this.radio9.Location = new System.Drawing.Point(112, 18);
            this.radio9.Name = "";
            this.radio9.Size = new System.Drawing.Size(38, 17);
            this.radio9.TabIndex = 15;
            this.radio9.Text = "";
            this.radio9.UseVisualStyleBackColor = true;
            this.radio9.CheckedChanged += new System.EventHandler(this.drvCC_CheckedChanged);
            // 
            // ltNumSlavePhases
            // 
            this.ltNumSlavePhases.Location = new System.Drawing.Point(247, 132);
            this.ltNumSlavePhases.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.ltNumSlavePhases.Name = "";
            this.ltNumSlavePhases.Size = new System.Drawing.Size(64, 20);
            this.ltNumSlavePhases.TabIndex = 34;
            this.ltNumSlavePhases.ValueChanged += new System.EventHandler(this.ltNumSlavePhases_ValueChanged);
            // 
            // numRailATempCo
            // 
            this.numRailATempCo.DecimalPlaces = 2;
            this.numRailATempCo.Location = new System.Drawing.Point(155, 80);
            this.numRailATempCo.Maximum = new decimal(new int[] { 90000000, 0, 0, 0 });
            this.numRailATempCo.Minimum = new decimal(new int[] { 900000000, 0, 0, -2147483648 });
            this.numRailATempCo.Name = "";
            this.numRailATempCo.Size = new System.Drawing.Size(64, 20);
            this.numRailATempCo.TabIndex = 28;
            this.numRailATempCo.Value = new decimal(new int[] { 3900, 0, 0, 0 });
            this.numRailATempCo.ValueChanged += new System.EventHandler(this.numRailATempCo_ValueChanged);
            // 
            // numRailAIoutCalGain
            // 
            this.numRailAIoutCalGain.DecimalPlaces = 2;
            this.numRailAIoutCalGain.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numRailAIoutCalGain.Location = new System.Drawing.Point(28, 80);
            this.numRailAIoutCalGain.Name = "";
            this.numRailAIoutCalGain.Size = new System.Drawing.Size(64, 20);
            this.numRailAIoutCalGain.TabIndex = 25;
            this.numRailAIoutCalGain.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numRailAIoutCalGain.ValueChanged += new System.EventHandler(this.numRailAIoutCalGain_ValueChanged);
            // 
            // numRailACurrentLimit
            // 
            this.numRailACurrentLimit.DecimalPlaces = 3;
            this.numRailACurrentLimit.Location = new System.Drawing.Point(28, 42);
            this.numRailACurrentLimit.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numRailACurrentLimit.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numRailACurrentLimit.Name = "";
            this.numRailACurrentLimit.Size = new System.Drawing.Size(100, 20);
            this.numRailACurrentLimit.TabIndex = 22;
            this.numRailACurrentLimit.Value = new decimal(new int[] { 400, 0, 0, 0 });
            this.numRailACurrentLimit.ValueChanged += new System.EventHandler(this.numRailACurrentLimit_ValueChanged);
            // 
            // numRailAVoltage
            // 
            this.numRailAVoltage.DecimalPlaces = 1;
            this.numRailAVoltage.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numRailAVoltage.Location = new System.Drawing.Point(28, 31);
            this.numRailAVoltage.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numRailAVoltage.Name = "";
            this.numRailAVoltage.Size = new System.Drawing.Size(64, 20);
            this.numRailAVoltage.TabIndex = 6;
            this.numRailAVoltage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRailAVoltage.ValueChanged += new System.EventHandler(this.numRailAVoltage_ValueChanged);
            // 
            // railARailAddress
            // 
            this.railARailAddress.ErrorProvider = null;
            this.railARailAddress.Location = new System.Drawing.Point(229, 16);
            this.railARailAddress.MaxVal = ((ulong?)(255ul));
            this.railARailAddress.MinVal = ((ulong?)(0ul));
            this.railARailAddress.Name = "";
            this.railARailAddress.NumBytes = ((int?)(1));
            this.railARailAddress.Persist = false;
            this.railARailAddress.Size = new System.Drawing.Size(53, 20);
            this.railARailAddress.TabIndex = 3;
            this.railARailAddress.Text = "";
            this.railARailAddress.TextChanged += new System.EventHandler(this.railARailAddress_TextChanged);
            // 
            // RailSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtRailAName);
            this.Controls.Add(this.railARailAddress);
            this.Name = "";
            this.Size = new System.Drawing.Size(599, 386);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panelDrvcc.ResumeLayout(false);
            this.panelDrvcc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ltNumSlavePhases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRailATempCo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRailAIoutCalGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRailACurrentLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRailAVoltage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
