/*
 * A Windows Forms user control that computes the two trim resistors of a feedback network. It
 * takes the nominal output voltage, the feedback voltage and current, the top feedback resistor, a
 * margin range and resistor tolerances, and passes them to ResistorSelectionCalc. Most input
 * changes run updateCalculation, which either shows the design-rule errors as HTML or writes the
 * computed R30 and R10 into their inputs and builds a verification table. Edits to R10 or R30
 * rerun only the verification. _suspendUpdates blocks calculation until the constructor has set
 * tolerances, and two flags track the margin unit and linkage so values convert only when a mode
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Resistor selection for the feedback trim and margin network.
    /// </summary>
    public class Obderen297xResistorSelectionControl : UserControl
    {
        /// <summary>
        /// Class PartInfo.
        /// </summary>
        /// <seealso cref="System.Object" />
        public class PartInfo
        {
            #region Fields
            /// <summary>
            /// The part name
            /// </summary>
            private string _partName;
            /// <summary>
            /// The has internal rfb top
            /// </summary>
            private bool _hasInternalRfbTop;
            /// <summary>
            /// The description
            /// </summary>
            private string _description;
            /// <summary>
            /// The r fb top
            /// </summary>
            private double _rFbTop;
            /// <summary>
            /// The v fb
            /// </summary>
            private double _vFB;
            /// <summary>
            /// The vomin
            /// </summary>
            private double _voMin;
            #endregion

            #region Constructors
            /// <summary>
            /// Initializes a new instance of the <see cref="PartInfo" /> class.
            /// </summary>
            /// <param name="partName">Name of the part.</param>
            /// <param name="hasInternalRfbTop">if set to <c>true</c> [has internal RFB top].</param>
            /// <param name="description">The description.</param>
            /// <param name="rFbTop">The r fb top.</param>
            /// <param name="vFb">The v fb.</param>
            public PartInfo(string partName, bool hasInternalRfbTop, string description, double rFbTop, double vFb)
            {
                // _voMin is not set by this constructor and stays 0, so an instance built here
                // with vFb of 0 reports VFb as 0.
                _partName = partName;
                _hasInternalRfbTop = hasInternalRfbTop;
                _description = description;
                _rFbTop = rFbTop;
                _vFB = vFb;
            }
            /// <summary>
            /// Prevents a default instance of the <see cref="PartInfo"/> class from being created.
            /// </summary>
            private PartInfo()
            {

            }
            #endregion

            #region Properties
            /// <summary>
            /// Gets the name of the part.
            /// </summary>
            /// <value>The name of the part.</value>
            public string PartName
            {
                get
                {
                    return _partName;
                }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public string Description
            {
                get
                {
                    return _description;
                }
            }

            /// <summary>
            /// Gets the v fb.
            /// </summary>
            /// <value>The v fb.</value>
            public double VFb
            {
                get
                {
                    // A zero feedback voltage falls back to the minimum output voltage. For
                    // example, a row with an empty VFB and a VO_Min of 0.8 reports 0.8.
                    if (_vFB == 0)
                    {
                        return _voMin;
                    }
                    return _vFB;
                }
            }

            /// <summary>
            /// Gets the vomin.
            /// </summary>
            /// <value>The vomin.</value>
            public double Vomin
            {
                // Only Create fills this value; instances made with the public constructor return
                // 0.
                get
                {
                    return _voMin;
                }
            }

            /// <summary>
            /// Gets the r fb top.
            /// </summary>
            /// <value>The r fb top.</value>
            public double RFbTop
            {
                get
                {
                    return _rFbTop;
                }
            }

            /// <summary>
            /// Gets a value indicating whether this instance has internal RFB top.
            /// </summary>
            /// <value><c>true</c> if this instance has internal RFB top; otherwise, <c>false</c>.</value>
            public bool HasInternalRfbTop
            {
                get
                {
                    return _hasInternalRfbTop;
                }
            }
            #endregion

            #region Methods
            /// <summary>
            /// Creates the specified reader.
            /// </summary>
            /// <param name="reader">The reader.</param>
            /// <returns>PartInfo.</returns>
            public static PartInfo Create(System.Data.SqlServerCe.SqlCeDataReader reader)
            {
                PartInfo ret = new PartInfo();
                ret._description = reader["Part_Description"].ToString();
                ret._hasInternalRfbTop = toBool(reader["Has_Internal_RFBT"].ToString());
                ret._partName = reader["Part_Number"].ToString();
                // Internal_RFBT is read only when the part has an internal top resistor. Otherwise
                // _rFbTop stays 0, and btnChooseLTPart_Click treats 0 as "leave the top resistor
                // input unchanged".
                if (ret._hasInternalRfbTop)
                {
                    ret._rFbTop = toDouble(reader["Internal_RFBT"].ToString());
                }
                ret._vFB = toDouble(reader["VFB"].ToString());
                ret._voMin = toDouble(reader["VO_Min"].ToString());
                return ret;
            }

            /// <summary>
            /// To the double.
            /// </summary>
            /// <param name="toString">To string.</param>
            /// <returns>System.Double.</returns>
            private static double toDouble(string toString)
            {
                if (string.IsNullOrEmpty(toString))
                {
                    return 0;
                }
                return Convert.ToDouble(toString);
            }

            /// <summary>
            /// To the bool.
            /// </summary>
            /// <param name="toString">To string.</param>
            /// <returns><c>true</c> if the text is a true value, <c>false</c> otherwise.</returns>
            private static bool toBool(string toString)
            {
                // Empty text maps to false. Convert.ToBoolean accepts "True" or "False" in any
                // letter case and throws FormatException on anything else.
                if (string.IsNullOrEmpty(toString))
                {
                    return false;
                }
                return Convert.ToBoolean(toString);
            }
            #endregion
        }
        #region Fields

        /// <summary>
        /// The OK marker
        /// </summary>
        private const string s_OK = "OK";
        /// <summary>
        /// The error marker
        /// </summary>
        private const string s_Error = "Error";
        /// <summary>
        /// The percent format with one decimal
        /// </summary>
        private const string s_Percent = "{0:F1} %";
        /// <summary>
        /// The percent format with three decimals
        /// </summary>
        private const string s_F3 = "{0:F3} %";
        /// <summary>
        /// The table row format
        /// </summary>
        private const string s_Document_Resistor_Controls_Td = "<tr><td>{0}</td><td>{1}</td></tr>";
        /// <summary>
        /// The document end
        /// </summary>
        private const string s_Document_Resistor_Controls_End = "</table></body></html>";

        /// <summary>
        /// The suspend updates
        /// </summary>
        private bool _suspendUpdates = true;

        /// <summary>
        /// The style sheet
        /// </summary>
        private string styleSheet = "font-size: 9;";

        /// <summary>
        /// The dac gain setting
        /// </summary>
        private ResistorSelectionCalc.eDacGainSetting _dacGainSetting = ResistorSelectionCalc.eDacGainSetting.DacGain_2_65;
        /// <summary>
        /// The normal size
        /// </summary>
        private Size _normalSize = new Size(318, 176);

        /// <summary>
        /// The exist values are percent
        /// </summary>
        private bool _existingValuesArePercent = true;
        /// <summary>
        /// The exist values are symmetric
        /// </summary>
        private bool _existingValuesAreSymmetric = true;

        /// <summary>
        /// The updated database
        /// </summary>
        private bool _updatedDatabase;
        /// <summary>
        /// The part list
        /// </summary>
        private List<PartInfo> _partList;

        /// <summary>
        /// Container for designer components such as toolTip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown numVdc_nom;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label V;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Feedback voltage in volts, read by both calculation paths and overwritten when a part
        /// with a non-zero VFb is chosen.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numVfb;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Feedback pin current in nA. Both calculation paths multiply it by 1e-9 to get amperes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numIfb;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// The three tolerance combo boxes hold strings such as "1%", which convertToTol turns into
        /// fractions.
        /// </summary>
        private System.Windows.Forms.ComboBox cboR10_tol;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboR30_tol;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblResultR10;
        private System.Windows.Forms.Label lblResultR30;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Shows the verification table that updateVerification builds. It is hidden while the
        /// calculation reports design-rule errors.
        /// </summary>
        private OBDEREN.PRINOMEX.UserInterface.Controls.LTWebBrowser ltWebBrowserDesignVerification;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Holds the high margin as a percent magnitude with one decimal, or as an absolute voltage
        /// with three decimals, depending on which display radio button is checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numMarginHighRange;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numIfb_max;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numVfb_tol;
        private System.Windows.Forms.ComboBox cboR20_tol;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Text is set from the DAC gain setting that the last successful calculation chose.
        /// </summary>
        private System.Windows.Forms.Label lblTrimDacRange_computed;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private BracketHeader bracketHeader1;
        private BracketHeader bracketHeader2;
        private BracketHeader bracketHeader3;
        private BracketHeader bracketHeader4;
        private System.Windows.Forms.Panel panelDesignSolution;
        private System.Windows.Forms.Label lblDesignSolution;
        private BracketHeader bracketHeader5;
        private BracketHeader bktDesignVerification;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Shows the error lines from a failed calculation. It occupies the same area as the
        /// computed-resistor panel and is raised above it in the constructor.
        /// </summary>
        private OBDEREN.PRINOMEX.UserInterface.Controls.LTWebBrowser ltWebBrowserDesignRuleErrors;
        private BracketHeader bktHeaderDesignRuleErrors;
        /// <summary>
        /// Top resistor input. A change recalculates both computed resistors.
        /// </summary>
        private ResistorInput numR20;
        /// <summary>
        /// updateCalculation writes these two inputs, but they stay editable. Their ValueChanged
        /// handlers rerun only the verification against whatever values they hold.
        /// </summary>
        private ResistorInput numR30_computed;
        private ResistorInput numR10_computed;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Low margin, kept as a positive percent magnitude or an absolute voltage. It is disabled
        /// while the trim is symmetric.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numMarginLowRange;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkSymmetricTrim;
        private System.Windows.Forms.RadioButton radioTrimDisplayAsVolts;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioTrimDisplayAsPercent;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Visible only in symmetric mode, linking the high and low inputs on screen.
        /// </summary>
        private System.Windows.Forms.Panel panelSymmetricLink;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// These labels show each margin converted to the other unit.
        /// </summary>
        private System.Windows.Forms.Label lblHighParens;
        private System.Windows.Forms.Label lblLowParens;
        /// <summary>
        /// Hidden in the designer. Its click handler loads the parts table and applies the chosen
        /// part.
        /// </summary>
        private System.Windows.Forms.Button btnChooseLTPart;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="Obderen297xResistorSelectionControl"/> class.
        /// </summary>
        public Obderen297xResistorSelectionControl()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // At run time the error browser and its header are raised above the computed-resistor
            // panel and its header, which sit at the same positions.
            if (!this.DesignMode)
            {
                this.ltWebBrowserDesignRuleErrors.BringToFront();
                this.bktHeaderDesignRuleErrors.BringToFront();
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which stores the tolerance on the
            // matching ResistorInput. updateCalculation returns at once because _suspendUpdates is
            // still true. Index 4 selects "1%" and index 5 selects "2%".
            cboR30_tol.SelectedIndex = 4;
            cboR10_tol.SelectedIndex = 4;
            cboR20_tol.SelectedIndex = 5;
            // From here on every input change recalculates. No calculation runs in the
            // constructor, so the result controls keep their designer values until the first
            // change.
            _suspendUpdates = false;
        }

        #endregion
        #region Event Handlers
        #region Controls

        /// <summary>
        /// Handles the Click event of the label12 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void label12_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboR30_tol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboR30_tol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tolerance is stored on the R30 input before recalculating. The calculation
            // itself reads it again from the combo box.
            numR30_computed.Tolerance = convertToTol(cboR30_tol);
            updateCalculation();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numVdc_nom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numVdc_nom_ValueChanged(object sender, EventArgs e)
        {
            updateCalculation();
        }
        /// <summary>
        /// Updates the verification.
        /// </summary>
        /// <param name="sb">The sb.</param>
        private void updateVerification(StringBuilder sb)
        {
            // Rebuilds the inputs the same way updateCalculation does, but takes R10 and R30 from
            // their inputs instead of computing them, so user-typed values are checked as well. It
            // appends one complete HTML document to sb.
            ResistorSelectionCalc calc = new ResistorSelectionCalc();

            double vdcom = (double)numVdc_nom.Value;
            double VmarginH = (double)this.numMarginHighRange.Value;
            double VmarginL = (double)this.numMarginLowRange.Value;
            // In percent mode the high margin is positive and the low margin is negated. For
            // example, 15 and 15 give +0.15 and -0.15.
            double VmarginH_percent = VmarginH / 100;
            double VmarginL_percent = -VmarginL / 100;
            // In volts mode the inputs are absolute voltages. With a nominal of 1.0, a high of
            // 1.15 and a low of 0.85 give +0.15 and -0.15, the same fractions as percent mode.
            if (radioTrimDisplayAsVolts.Checked)
            {
                VmarginH_percent = VmarginH / vdcom - 1;
                VmarginL_percent = VmarginL / vdcom - 1;
            }
            double VdcmaxM = vdcom * VmarginH_percent + vdcom; ;
            double VdcminM = vdcom + vdcom * VmarginL_percent;
            double vfb = (double)numVfb.Value;
            // The input is in nA and is converted to amperes, so 50 becomes 5e-8.
            double ifb = (double)numIfb.Value * 1e-9;
            double rfbtop = (double)numR20.Value;
            double tolrfbbot = convertToTol(cboR10_tol);
            double tolrfbtop = convertToTol(cboR30_tol);
            // cboR20_tol is the tolerance of the top resistor numR20. It goes to
            // CalcMinRangeFeedback as tolrfbtopVfb.
            double tolrfbtopVfb = convertToTol(cboR20_tol);
            double rfbbot = numR10_computed.Value;
            double rfbtopVfb = numR30_computed.Value;
            // The feedback voltage tolerance is entered in percent, so 1.0 becomes 0.01.
            double vfbtol = (double)numVfb_tol.Value / 100;
            double ifbmax = (double)numIfb_max.Value * 1e-9;



            // VerifyResults uses the gain setting stored by the last successful updateCalculation
            // rather than choosing one here.
            ResistorSelectionCalc.VerifyFeedbackTrimResults vfyRes = calc.VerifyResults(rfbbot, rfbtop, rfbtopVfb, vfb, ifb, this._dacGainSetting);
            ResistorSelectionCalc.MinRangeResults minRanges = calc.CalcMinRangeFeedback(rfbbot, rfbtop, vfb, ifb, tolrfbbot, tolrfbtopVfb, vfbtol, ifbmax);
            sb.AppendFormat("<html><head><style>{0}</style></head><body>", styleSheet);
            sb.AppendFormat("<table>");

            // Each resulting output is expressed as a percent offset from the entered nominal. For
            // example, a Vdcmax of 1.16 against a nominal of 1.0 gives 16.0.
            double ppdcTable_nominal = (vfyRes.Vdcnom / vdcom - 1) * 100;
            double ppdcTable_minimum = (vfyRes.Vdcmin / vdcom - 1) * 100;
            double ppdcTable_maximum = (vfyRes.Vdcmax / vdcom - 1) * 100;

            sb.AppendFormat("<tr><th>VFB result</th><th>Value</th>");
            // The nominal row passes when the computed nominal lies within 2 % of the entered
            // nominal either way. Otherwise an advice line is appended after the value.
            sb.AppendFormat("<tr><td>% Difference in VDCMAX</td><td>{0}</td><td>{1}</td><td>{2}{3}</td></tr>",
                Math.Abs(ppdcTable_nominal) < 2 ? s_OK : s_Error,
                "Nominal",
                string.Format(s_Percent, ppdcTable_nominal),
                Math.Abs(ppdcTable_nominal) < 2 ? "" : "<br/>Nominal VDCMAX value does not change in a signficant way. Try increasing Rfbtop or more tolerance sensitive parts.");

            // The max row passes when the reachable maximum reaches the requested high margin. For
            // example, 16.0 against 15 is OK and 14.0 is Error.
            sb.AppendFormat("<tr><td>% Difference in VDCMAX</td><td>{0}</td><td>{1}</td><td>{2}{3}</td></tr>",
                ppdcTable_maximum >= VmarginH_percent * 100 ? s_OK : s_Error,
                "Max",
                string.Format(s_Percent, ppdcTable_maximum),
                ppdcTable_maximum >= VmarginH_percent * 100 ? "" : "<br/>Maximum VDCMAX value does not change in a signficant way. Try increasing Rfbtop or more tolerance sensitive parts.");

            // The min row compares the other way because the low offset is negative. For example,
            // -16.0 <= -15 passes and -14.0 fails.
            sb.AppendFormat("<tr><td>% Difference in VDCMAX</td><td>{0}</td><td>{1}</td><td>{2}{3}</td></tr>",
                ppdcTable_minimum <= VmarginL_percent * 100 ? s_OK : s_Error,
                "Min",
                string.Format(s_Percent, ppdcTable_minimum),
                ppdcTable_minimum <= VmarginL_percent * 100 ? "" : "<br/>Maximum VDCMAX value does not change in a signficant way. Try increasing Rfbtop or more tolerance sensitive parts.");

            sb.AppendFormat(s_Document_Resistor_Controls_Td,
                "Constant", string.Format("{0:F3} uA", (vfyRes.Vcdres) / vdcom * 100));

            // CalcMinRangeFeedback returns fractions, which are scaled to percent. The low range
            // is shown with three decimals and the high range with one.
            sb.AppendFormat(s_Document_Resistor_Controls_Td,
                "Minimum Low Range", string.Format(s_F3, minRanges.MinLowRange * 100));

            sb.AppendFormat(s_Document_Resistor_Controls_Td,
                "Minimum High Range", string.Format(s_Percent, minRanges.MinHighRange * 100));

            sb.AppendFormat(s_Document_Resistor_Controls_End);
        }

        #endregion

        /// <summary>
        /// Updates the calculation.
        /// </summary>
        private void updateCalculation()
        {
            // Returns at once while the constructor is still setting defaults, so a
            // half-initialised set of inputs is never calculated.
            if (_suspendUpdates)
                return;
            ResistorSelectionCalc calc = new ResistorSelectionCalc();

            double vdcom = (double)this.numVdc_nom.Value;
            double VmarginH = (double)this.numMarginHighRange.Value;
            double VmarginL = (double)this.numMarginLowRange.Value;
            // Same conversion as in updateVerification: both margins become signed fractions of
            // the nominal, whichever unit the inputs use.
            double VmarginH_percent = VmarginH / 100;
            double VmarginL_percent = -VmarginL / 100;
            if (radioTrimDisplayAsVolts.Checked)
            {
                VmarginH_percent = VmarginH / vdcom - 1;
                VmarginL_percent = VmarginL / vdcom - 1;
            }
            // The parenthesised labels show the other unit. In percent mode they show volts: 15 %
            // of 1.0 V shows (0.150) and (-0.150). In volts mode they show percent, such as (15.0)
            // and (-15.0).
            bool displayAsPercent = radioTrimDisplayAsPercent.Checked;
            if (displayAsPercent)
            {
                double temp = VmarginH / 100 * vdcom;
                this.lblHighParens.Text = string.Format("({0:F3})", temp);
                temp = -VmarginL / 100 * vdcom;
                this.lblLowParens.Text = string.Format("({0:F3})", temp);
            }
            else
            {
                this.lblHighParens.Text = string.Format("({0:F1})", VmarginH_percent * 100);
                this.lblLowParens.Text = string.Format("({0:F1})", VmarginL_percent * 100);
            }
            // These margined output limits go to Calculate. For example, 1.0 V with ±15 % gives
            // 1.15 and 0.85.
            double VdcmaxM = vdcom * VmarginH_percent + vdcom; ;
            double VdcminM = vdcom + vdcom * VmarginL_percent;
            double vfb = (double)numVfb.Value;
            double ifb = (double)numIfb.Value * 1e-9;
            double rfbtop = (double)this.numR20.Value;
            double tolrfbbot = convertToTol(cboR10_tol);
            double tolrfbtop = convertToTol(cboR30_tol);
            StringBuilder sb = new StringBuilder();
            // Calculate receives the nominal, the two limits, the feedback voltage and current,
            // the top resistor, and the tolerances of the two resistors it computes.
            ResistorSelectionCalc.FeedbackTrimResults result =
                calc.Calculate((double)this.numVdc_nom.Value, VdcminM, VdcmaxM, vfb, ifb, rfbtop, tolrfbbot, tolrfbtop);
            // Design-rule errors swap the panels. The error browser and header appear, the
            // verification header and browser hide, and the solution header and background turn
            // red and pink instead of green and pale green.
            ltWebBrowserDesignRuleErrors.Visible = bktHeaderDesignRuleErrors.Visible = result.DesignRuleErrors;
            lblDesignSolution.BackColor = result.DesignRuleErrors ? Color.Red : Color.Green;
            this.panelDesignSolution.BackColor = result.DesignRuleErrors ? Color.Pink : Color.PaleGreen;
            this.bktDesignVerification.Visible = !result.DesignRuleErrors;
            this.ltWebBrowserDesignVerification.Visible = !result.DesignRuleErrors;
            // On errors the computed resistor inputs, the DAC label and _dacGainSetting keep their
            // previous values, and no verification is rendered.
            if (result.DesignRuleErrors)
            {
                sb.Remove(0, sb.Length);
                sb.AppendFormat("<html><head><style>{0}</style></head><body>", styleSheet);
                // ErrorString is split on newline characters, and each line is written as its own
                // red span.
                var utfStrings = result.ErrorString.Split('\n');
                foreach (var s in utfStrings)
                {
                    sb.AppendFormat("<span style =\"color: Red; text-align:left; font-family:arial; font-size:8pt; \">{0}</span>>", s);
                }
                ltWebBrowserDesignRuleErrors.DocumentText = sb.ToString();
                return;
            }
            // The computed values are written into the resistor inputs, which updateVerification
            // then reads as R30 and R10.
            this.numR30_computed.Value = result.R30;
            this.numR10_computed.Value = result.R10;
            // Any setting other than DacGain_2_65 is shown as 1.38V.
            string dacGainText = result.DacGainSetting == ResistorSelectionCalc.eDacGainSetting.DacGain_2_65 ?
                "2.65V" : "1.38V";
            // Stored so that later verification-only runs, started by editing R10 or R30, use the
            // same gain.
            this._dacGainSetting = result.DacGainSetting;
            double dacGainValue = result.DacGainSetting == ResistorSelectionCalc.eDacGainSetting.DacGain_2_65 ?
                2.65 : 1.38;
            // For example, the 2.65 setting produces "2.65V range SweepGain = [2.65-VCDRES]/Ifb
            // Gain".
            this.lblTrimDacRange_computed.Text = string.Format(
                "{0} range SweepGain = [{1}-VCDRES]/Ifb Gain", dacGainText, dacGainValue);
            // The builder is still empty at this point and receives only the verification
            // document.
            this.updateVerification(sb);
            this.ltWebBrowserDesignVerification.DocumentText = sb.ToString();
        }

        /// <summary>
        /// Converts to tol.
        /// </summary>
        /// <param name="box">The box.</param>
        /// <returns>System.Double.</returns>
        private double convertToTol(ComboBox box)
        {
            // With no box or no selection the tolerance defaults to 1 %.
            if (box == null || box.SelectedItem == null)
            {
                return .01;
            }
            string text = box.SelectedItem.ToString();
            text = text.Replace("%", "");
            // The "%" is stripped and the rest is parsed with the invariant culture. For example,
            // "0.25%" becomes 0.0025.
            return double.Parse(text, System.Globalization.CultureInfo.InvariantCulture) / 100;
        }

        /// <summary>
        /// Handles the ValueChanged event of the numDesiredTrimRangePercent control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numDesiredTrimRangePercent_ValueChanged(object sender, EventArgs e)
        {
            updateCalculation();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numVfb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numVfb_ValueChanged(object sender, EventArgs e)
        {
            updateCalculation();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numIfb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numIfb_ValueChanged(object sender, EventArgs e)
        {
            updateCalculation();
        }
        /// <summary>
        /// Handles the ValueChanged event of the numR20 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numR20_ValueChanged(object sender, EventArgs e)
        {

            updateCalculation();
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboR10_tol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboR10_tol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as R30: the tolerance is stored on the R10 input, then the design is
            // recalculated.
            numR10_computed.Tolerance = convertToTol(cboR10_tol);
            updateCalculation();
        }

        /// <summary>
        /// Handles the Load event of the Obderen297xResistorSelectionControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Obderen297xResistorSelectionControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the MouseHover event of the pictureBox1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            // Hovering doubles the diagram from 318×176 to 636×352. The location is recomputed so
            // the right edge stays 3 pixels inside the control and the top stays 3 pixels down.
            pictureBox1.Size = new System.Drawing.Size(_normalSize.Width * 2, _normalSize.Height * 2);
            pictureBox1.Location = new System.Drawing.Point(this.Width - 3 - pictureBox1.Size.Width, 3);
        }
        /// <summary>
        /// Handles the MouseLeave event of the pictureBox1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal size. The location must be recomputed because the width changed
            // and the image is placed by its right edge.
            pictureBox1.Size = _normalSize;
            pictureBox1.Location = new System.Drawing.Point(this.Width - 3 - pictureBox1.Size.Width, 3);
        }

        /// <summary>
        /// Handles the Click event of the label4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the Paint event of the panelDesignSolution control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void panelDesignSolution_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Handles the ValueChanged event of the numR20_1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numR20_ValueChanged_1(object sender, EventArgs e)
        {
            // This is the handler wired to numR20, so a new top resistor recomputes both R10 and
            // R30.
            updateCalculation();
        }
        /// <summary>
        /// Handles the ValueChanged event of the numR10_computed control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numR10_computed_ValueChanged(object sender, EventArgs e)
        {
            // Editing a computed resistor rebuilds only the verification. The other computed value
            // and the DAC label stay as they are.
            updateVerification();
        }
        /// <summary>
        /// Updates the verification.
        /// </summary>
        private void updateVerification()
        {
            // A fresh builder is used each time, and the browser's document is replaced as a
            // whole.
            StringBuilder sb = new StringBuilder();
            updateVerification(sb);
            this.ltWebBrowserDesignVerification.DocumentText = sb.ToString();
        }
        /// <summary>
        /// Handles the ValueChanged event of the numR30_computed control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numR30_computed_ValueChanged(object sender, EventArgs e)
        {
            updateVerification();
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cboR20_tol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboR20_tol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tolerance is stored on numR20 before recalculating. The calculation path reads
            // cboR20_tol only inside updateVerification.
            numR20.Tolerance = convertToTol(cboR20_tol);
            updateCalculation();
        }
        /// <summary>
        /// Updates the symmetric parameters.
        /// </summary>
        private void updateSymmetricParams()
        {
            // Does nothing unless the trim is symmetric; in that case the low margin is derived
            // from the high one.
            if (this.chkSymmetricTrim.Checked)
            {
                if (radioTrimDisplayAsPercent.Checked)
                {
                    // In percent mode both inputs hold magnitudes, so the low margin copies the
                    // high one unchanged.
                    numMarginLowRange.Value = numMarginHighRange.Value;
                }
                else
                {
                    // In volts mode the low voltage is the high voltage mirrored about the
                    // nominal, 2×vdc − high. For example, a nominal of 1.0 and a high of 1.15 give
                    // 0.85. Both values are clamped to the high input's range, because
                    // NumericUpDown throws when Value falls outside Minimum to Maximum.
                    double high = (double)this.numMarginHighRange.Value;
                    high = Math.Min((double)numMarginHighRange.Maximum, high);
                    high = Math.Max((double)numMarginHighRange.Minimum, high);
                    double vdc = (double)this.numVdc_nom.Value;
                    double low = (double)Convert.ToDecimal(vdc - high + vdc);
                    low = Math.Min((double)numMarginHighRange.Maximum, low);
                    low = Math.Max((double)numMarginHighRange.Minimum, low);
                    // This assignment raises numMarginLowRange_ValueChanged, so the design is
                    // recalculated.
                    numMarginLowRange.Value = (decimal)low;
                }
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the numMarginHighRange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numMarginHighRange_ValueChanged(object sender, EventArgs e)
        {
            // The symmetric low value is set first, so the recalculation that follows already uses
            // the linked pair.
            updateSymmetricParams();
            updateCalculation();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numMarginLowRange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numMarginLowRange_ValueChanged(object sender, EventArgs e)
        {
            updateCalculation();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioTrimDisplayAsPercent control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioTrimDisplayAsPercent_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons call the same method. A switch fires once for the button turning
            // on and once for the one turning off, and the flag check makes the second call
            // convert nothing.
            updateTrimRepresentation();
        }
        /// <summary>
        /// Updates the trim representation.
        /// </summary>
        private void updateTrimRepresentation()
        {
            // Runs on radio and symmetric checkbox changes. The low input is editable only in
            // asymmetric mode.
            bool isSymmetric = chkSymmetricTrim.Checked;
            this.numMarginLowRange.Enabled = !isSymmetric;
            double lowValue = (double)numMarginLowRange.Value;
            double highValue = (double)numMarginHighRange.Value;
            double nominal = (double)numVdc_nom.Value;
            bool isPercent = radioTrimDisplayAsPercent.Checked;
            panelSymmetricLink.Visible = isSymmetric;
            // Values are converted only when the unit actually differs from the one recorded in
            // _existingValuesArePercent.
            if (isPercent != _existingValuesArePercent)
            {
                _existingValuesArePercent = isPercent;
                if (isPercent)
                {
                    // Decimal places change before the values do. Volts become percent: a nominal
                    // of 1.0 with a high of 1.15 and a low of 0.85 gives 15.0 and 15.0. Each
                    // result is clamped to the high input's range.
                    numMarginHighRange.DecimalPlaces =
                        numMarginLowRange.DecimalPlaces = 1;
                    double per_low = (1 - lowValue / nominal) * 100;
                    per_low = Math.Min((double)this.numMarginHighRange.Maximum, per_low);
                    per_low = Math.Max((double)this.numMarginHighRange.Minimum, per_low);
                    double per_high = (highValue / nominal - 1) * 100;
                    per_high = Math.Min((double)this.numMarginHighRange.Maximum, per_high);
                    per_high = Math.Max((double)this.numMarginHighRange.Minimum, per_high);
                    // Assigning the high value raises its ValueChanged, which reapplies the
                    // symmetric link and recalculates. In symmetric mode that link sets the low
                    // value, so it is not assigned here.
                    this.numMarginHighRange.Value = Convert.ToDecimal(per_high);
                    if (!isSymmetric)
                        numMarginLowRange.Value = Convert.ToDecimal(per_low);
                }
                else
                {
                    // Percent becomes volts with three decimals. A nominal of 1.0 with 15 and 15
                    // gives 1.15 and 0.85, each clamped to the high input's range.
                    numMarginHighRange.DecimalPlaces =
                        numMarginLowRange.DecimalPlaces = 3;
                    double volts_low = nominal - lowValue / 100 * nominal;
                    volts_low = Math.Min((double)this.numMarginHighRange.Maximum, volts_low);
                    volts_low = Math.Max((double)this.numMarginHighRange.Minimum, volts_low);
                    double volts_high = nominal + highValue / 100 * nominal;
                    volts_high = Math.Min((double)this.numMarginHighRange.Maximum, volts_high);
                    volts_high = Math.Max((double)this.numMarginHighRange.Minimum, volts_high);
                    this.numMarginHighRange.Value = Convert.ToDecimal(volts_high);
                    if (!isSymmetric)
                        numMarginLowRange.Value = Convert.ToDecimal(volts_low);
                }

            }
            // When the symmetric checkbox changes, the link is applied at once. Turning it on
            // overwrites the low margin from the high one, and turning it off leaves both values
            // as they are.
            if (isSymmetric != _existingValuesAreSymmetric)
            {
                _existingValuesAreSymmetric = isSymmetric;
                updateSymmetricParams();
            }

        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioTrimDisplayAsVolts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioTrimDisplayAsVolts_CheckedChanged(object sender, EventArgs e)
        {
            // Shares the mode conversion with the percent radio button; see
            // radioTrimDisplayAsPercent_CheckedChanged.
            updateTrimRepresentation();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the chkSymmetricTrim control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void chkSymmetricTrim_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling symmetry also enables or disables the low input and shows or hides the link
            // panel.
            updateTrimRepresentation();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numVfb_tol control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numVfb_tol_ValueChanged(object sender, EventArgs e)
        {
            updateCalculation();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numIfb_max control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numIfb_max_ValueChanged(object sender, EventArgs e)
        {
            updateCalculation();
        }

        /// <summary>
        /// Handles the Click event of the btnChooseLTPart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnChooseLTPart_Click(object sender, EventArgs e)
        {
            // The parts table is read again from the database on every click, so the list handed
            // to the form is built fresh each time.
            updateDatabase();
            PartSelectionForm form = new PartSelectionForm();
            // If the read failed before the list was created, the form receives the previous list,
            // or null on the first click.
            form.PartList = _partList;
            form.ShowDialog();
            // Zero counts as "no value". A part without an internal top resistor leaves numR20
            // unchanged, and a part whose VFB and VO_Min are both zero leaves numVfb unchanged.
            // Each assignment that does happen triggers a recalculation.
            if (form.SelectedPart != null)
            {
                if (form.SelectedPart.RFbTop != 0)
                {
                    this.numR20.Value = form.SelectedPart.RFbTop;
                }
                if (form.SelectedPart.VFb != 0)
                {
                    this.numVfb.Value = (decimal)form.SelectedPart.VFb;
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Updates the database.
        /// </summary>
        private void updateDatabase()
        {
            // RSDataBase.sdf is looked for in the executable's own directory, not in the working
            // directory.
            string s_path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "RSDataBase.sdf");
            string connectionString = "DataSource=" + s_path;
            var connection = new System.Data.SqlServerCe.SqlCeConnection(connectionString);
            try
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "Select * from PartsList";
                var reader = command.ExecuteReader();
                // The list is replaced only after the connection has opened and the query has run.
                // If opening fails, the previous list is kept.
                _partList = new List<PartInfo>();
                while (reader.Read())
                {
                    PartInfo p = PartInfo.Create(reader);
                    // Only parts whose number starts with "OBDEREN" are offered.
                    if (p.PartName.StartsWith("OBDEREN"))
                        _partList.Add(p);
                }
            }
            catch (Exception ex)
            {
                // Failures go only to the console, and the user sees no message. Rows added before
                // a failure stay in the list.
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                // The connection is closed only if it reached the Open state, so a failed Open
                // does not lead to a second exception here.
                if (connection.State == System.Data.ConnectionState.Open)
                    connection.Close();
            }
            _updatedDatabase = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numVdc_nom = new System.Windows.Forms.NumericUpDown();
            this.V = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.numVfb = new System.Windows.Forms.NumericUpDown();
            this.numIfb = new System.Windows.Forms.NumericUpDown();
            this.numMarginHighRange = new System.Windows.Forms.NumericUpDown();
            this.numIfb_max = new System.Windows.Forms.NumericUpDown();
            this.numVfb_tol = new System.Windows.Forms.NumericUpDown();
            this.numMarginLowRange = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cboR10_tol = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cboR30_tol = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblResultR10 = new System.Windows.Forms.Label();
            this.lblResultR30 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.cboR20_tol = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLowParens = new System.Windows.Forms.Label();
            this.lblHighParens = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.chkSymmetricTrim = new System.Windows.Forms.CheckBox();
            this.radioTrimDisplayAsVolts = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioTrimDisplayAsPercent = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnChooseLTPart = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.panelSymmetricLink = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTrimDacRange_computed = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelDesignSolution = new System.Windows.Forms.Panel();
            this.lblDesignSolution = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.numR30_computed = new ResistorInput();
            this.numR10_computed = new ResistorInput();
            this.ltWebBrowserDesignVerification = new OBDEREN.PRINOMEX.UserInterface.Controls.LTWebBrowser();
            this.bracketHeader5 = new BracketHeader();
            this.bktDesignVerification = new BracketHeader();
            this.ltWebBrowserDesignRuleErrors = new OBDEREN.PRINOMEX.UserInterface.Controls.LTWebBrowser();
            this.bktHeaderDesignRuleErrors = new BracketHeader();
            this.numR20 = new ResistorInput();
            this.bracketHeader1 = new BracketHeader();
            this.bracketHeader2 = new BracketHeader();
            this.bracketHeader3 = new BracketHeader();
            this.bracketHeader4 = new BracketHeader();
            ((System.ComponentModel.ISupportInitialize)(this.numVdc_nom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVfb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIfb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginHighRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIfb_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVfb_tol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginLowRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelSymmetricLink.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDesignSolution.SuspendLayout();
            this.SuspendLayout();
            // 
            // numVdc_nom
            // 
            this.numVdc_nom.DecimalPlaces = 3;
            this.numVdc_nom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numVdc_nom.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numVdc_nom.Location = new System.Drawing.Point(217, 404);
            this.numVdc_nom.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numVdc_nom.Name = "numVdc_nom";
            this.numVdc_nom.Size = new System.Drawing.Size(63, 23);
            this.numVdc_nom.TabIndex = 10;
            this.toolTip1.SetToolTip(this.numVdc_nom, "Enter a value");
            this.numVdc_nom.Value = new decimal(new int[] { 10, 0, 0, 65536 });
            this.numVdc_nom.ValueChanged += new System.EventHandler(this.numVdc_nom_ValueChanged);
            // 
            // V
            // 
            this.V.AutoSize = true;
            this.V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.V.Location = new System.Drawing.Point(33, 407);
            this.V.Name = "V";
            this.V.Size = new System.Drawing.Size(185, 17);
            this.V.TabIndex = 1;
            this.V.Text = "Nominal output voltage:";
            // 
            // numVfb
            // 
            this.numVfb.DecimalPlaces = 3;
            this.numVfb.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numVfb.Location = new System.Drawing.Point(282, 39);
            this.numVfb.Name = "numVfb";
            this.numVfb.Size = new System.Drawing.Size(85, 22);
            this.numVfb.TabIndex = 0;
            this.toolTip1.SetToolTip(this.numVfb, "Enter a value");
            this.numVfb.Value = new decimal(new int[] { 6, 0, 0, 65536 });
            this.numVfb.ValueChanged += new System.EventHandler(this.numVfb_ValueChanged);
            // 
            // numIfb
            // 
            this.numIfb.DecimalPlaces = 1;
            this.numIfb.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numIfb.Location = new System.Drawing.Point(282, 105);
            this.numIfb.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numIfb.Name = "numIfb";
            this.numIfb.Size = new System.Drawing.Size(85, 22);
            this.numIfb.TabIndex = 2;
            this.toolTip1.SetToolTip(this.numIfb, "Enter a value");
            this.numIfb.ValueChanged += new System.EventHandler(this.numIfb_ValueChanged);
            // 
            // numMarginHighRange
            // 
            this.numMarginHighRange.DecimalPlaces = 1;
            this.numMarginHighRange.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numMarginHighRange.Location = new System.Drawing.Point(289, 371);
            this.numMarginHighRange.Name = "numMarginHighRange";
            this.numMarginHighRange.Size = new System.Drawing.Size(63, 22);
            this.numMarginHighRange.TabIndex = 9;
            this.toolTip1.SetToolTip(this.numMarginHighRange, "Enter a value");
            this.numMarginHighRange.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numMarginHighRange.ValueChanged += new System.EventHandler(this.numMarginHighRange_ValueChanged);
            // 
            // numIfb_max
            // 
            this.numIfb_max.DecimalPlaces = 1;
            this.numIfb_max.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numIfb_max.Location = new System.Drawing.Point(282, 198);
            this.numIfb_max.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numIfb_max.Name = "numIfb_max";
            this.numIfb_max.Size = new System.Drawing.Size(85, 22);
            this.numIfb_max.TabIndex = 4;
            this.toolTip1.SetToolTip(this.numIfb_max, "Enter a value");
            this.numIfb_max.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numIfb_max.ValueChanged += new System.EventHandler(this.numIfb_max_ValueChanged);
            // 
            // numVfb_tol
            // 
            this.numVfb_tol.DecimalPlaces = 1;
            this.numVfb_tol.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numVfb_tol.Location = new System.Drawing.Point(282, 163);
            this.numVfb_tol.Name = "numVfb_tol";
            this.numVfb_tol.Size = new System.Drawing.Size(85, 22);
            this.numVfb_tol.TabIndex = 3;
            this.toolTip1.SetToolTip(this.numVfb_tol, "Enter a value");
            this.numVfb_tol.ValueChanged += new System.EventHandler(this.numVfb_tol_ValueChanged);
            // 
            // numMarginLowRange
            // 
            this.numMarginLowRange.DecimalPlaces = 1;
            this.numMarginLowRange.Enabled = false;
            this.numMarginLowRange.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numMarginLowRange.Location = new System.Drawing.Point(289, 434);
            this.numMarginLowRange.Name = "numMarginLowRange";
            this.numMarginLowRange.Size = new System.Drawing.Size(63, 22);
            this.numMarginLowRange.TabIndex = 11;
            this.toolTip1.SetToolTip(this.numMarginLowRange, "Enter a value");
            this.numMarginLowRange.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.numMarginLowRange.ValueChanged += new System.EventHandler(this.numMarginLowRange_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(284, 408);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "V";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(368, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "V";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(164, 17);
            this.label6.TabIndex = 9;
            this.label6.Text = "Feedback voltage (VFB):";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(367, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 17);
            this.label7.TabIndex = 14;
            this.label7.Text = "nA";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 109);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(253, 17);
            this.label8.TabIndex = 13;
            this.label8.Text = "Feedback pin current (IFB):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(404, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(19, 17);
            this.label9.TabIndex = 17;
            this.label9.Text = "Ω";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(160, 17);
            this.label10.TabIndex = 16;
            this.label10.Text = "Feedback top resistor:";
            // 
            // cboR10_tol
            // 
            this.cboR10_tol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboR10_tol.FormattingEnabled = true;
            this.cboR10_tol.Items.AddRange(new object[] {
            "0.05%",
            "0.1%",
            "0.25%",
            "0.5%",
            "1%",
            "2%",
            "5%",
            "10%"});
            this.cboR10_tol.Location = new System.Drawing.Point(163, 506);
            this.cboR10_tol.Name = "cboR10_tol";
            this.cboR10_tol.Size = new System.Drawing.Size(85, 24);
            this.cboR10_tol.TabIndex = 12;
            this.cboR10_tol.SelectedIndexChanged += new System.EventHandler(this.cboR10_tol_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(33, 512);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(122, 17);
            this.label11.TabIndex = 20;
            this.label11.Text = "R10 tolerance:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(33, 547);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(122, 17);
            this.label12.TabIndex = 22;
            this.label12.Text = "R30 tolerance:";
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // cboR30_tol
            // 
            this.cboR30_tol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboR30_tol.FormattingEnabled = true;
            this.cboR30_tol.Items.AddRange(new object[] {
            "0.05%",
            "0.1%",
            "0.25%",
            "0.5%",
            "1%",
            "2%",
            "5%",
            "10%"});
            this.cboR30_tol.Location = new System.Drawing.Point(163, 544);
            this.cboR30_tol.Name = "cboR30_tol";
            this.cboR30_tol.Size = new System.Drawing.Size(85, 24);
            this.cboR30_tol.TabIndex = 13;
            this.cboR30_tol.SelectedIndexChanged += new System.EventHandler(this.cboR30_tol_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = OBDEREN.PRINOMEX.UserInterface.Properties.Resources.trim_vfb;
            this.pictureBox1.Location = new System.Drawing.Point(597, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(318, 176);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            // 
            // lblResultR10
            // 
            this.lblResultR10.AutoSize = true;
            this.lblResultR10.Location = new System.Drawing.Point(15, 12);
            this.lblResultR10.Name = "lblResultR10";
            this.lblResultR10.Size = new System.Drawing.Size(94, 17);
            this.lblResultR10.TabIndex = 25;
            this.lblResultR10.Text = "R10:";
            // 
            // lblResultR30
            // 
            this.lblResultR30.AutoSize = true;
            this.lblResultR30.Location = new System.Drawing.Point(15, 48);
            this.lblResultR30.Name = "lblResultR30";
            this.lblResultR30.Size = new System.Drawing.Size(94, 17);
            this.lblResultR30.TabIndex = 26;
            this.lblResultR30.Text = "R30:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 86);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(118, 17);
            this.label17.TabIndex = 27;
            this.label17.Text = "Trim DAC range:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(352, 375);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(20, 17);
            this.label14.TabIndex = 9;
            this.label14.Text = "%";
            this.label14.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(276, 438);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(13, 17);
            this.label15.TabIndex = 10;
            this.label15.Text = "-";
            this.label15.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(-15, -15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(98, 21);
            this.checkBox1.TabIndex = 35;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(21, 202);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(260, 17);
            this.label25.TabIndex = 18;
            this.label25.Text = "Maximum feedback pin current:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(366, 202);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(25, 17);
            this.label26.TabIndex = 20;
            this.label26.Text = "nA";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(21, 167);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(228, 17);
            this.label27.TabIndex = 21;
            this.label27.Text = "Feedback voltage tolerance:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(366, 167);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(20, 17);
            this.label28.TabIndex = 23;
            this.label28.Text = "%";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(21, 233);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(118, 17);
            this.label29.TabIndex = 24;
            this.label29.Text = "R20 tolerance:";
            // 
            // cboR20_tol
            // 
            this.cboR20_tol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboR20_tol.FormattingEnabled = true;
            this.cboR20_tol.Items.AddRange(new object[] {
            "0.05%",
            "0.1%",
            "0.25%",
            "0.5%",
            "1%",
            "2%",
            "5%",
            "10%"});
            this.cboR20_tol.Location = new System.Drawing.Point(282, 229);
            this.cboR20_tol.Name = "cboR20_tol";
            this.cboR20_tol.Size = new System.Drawing.Size(85, 24);
            this.cboR20_tol.TabIndex = 5;
            this.cboR20_tol.SelectedIndexChanged += new System.EventHandler(this.cboR20_tol_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.Controls.Add(this.lblLowParens);
            this.panel1.Controls.Add(this.lblHighParens);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.chkSymmetricTrim);
            this.panel1.Controls.Add(this.radioTrimDisplayAsVolts);
            this.panel1.Controls.Add(this.radioButton3);
            this.panel1.Controls.Add(this.radioTrimDisplayAsPercent);
            this.panel1.Controls.Add(this.numMarginLowRange);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.cboR10_tol);
            this.panel1.Controls.Add(this.cboR30_tol);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.numMarginHighRange);
            this.panel1.Controls.Add(this.numVdc_nom);
            this.panel1.Controls.Add(this.V);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.bracketHeader3);
            this.panel1.Controls.Add(this.bracketHeader4);
            this.panel1.Controls.Add(this.panelSymmetricLink);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Location = new System.Drawing.Point(3, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(471, 590);
            this.panel1.TabIndex = 37;
            // 
            // lblLowParens
            // 
            this.lblLowParens.AutoSize = true;
            this.lblLowParens.Location = new System.Drawing.Point(346, 436);
            this.lblLowParens.Name = "lblLowParens";
            this.lblLowParens.Size = new System.Drawing.Size(0, 17);
            this.lblLowParens.TabIndex = 66;
            // 
            // lblHighParens
            // 
            this.lblHighParens.AutoSize = true;
            this.lblHighParens.Location = new System.Drawing.Point(347, 375);
            this.lblHighParens.Name = "lblHighParens";
            this.lblHighParens.Size = new System.Drawing.Size(0, 17);
            this.lblHighParens.TabIndex = 65;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(352, 438);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(20, 17);
            this.label19.TabIndex = 63;
            this.label19.Text = "%";
            this.label19.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(101, 436);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(166, 17);
            this.label18.TabIndex = 62;
            this.label18.Text = "Margin low:";
            // 
            // chkSymmetricTrim
            // 
            this.chkSymmetricTrim.AutoSize = true;
            this.chkSymmetricTrim.Checked = true;
            this.chkSymmetricTrim.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSymmetricTrim.Location = new System.Drawing.Point(30, 340);
            this.chkSymmetricTrim.Name = "chkSymmetricTrim";
            this.chkSymmetricTrim.Size = new System.Drawing.Size(174, 21);
            this.chkSymmetricTrim.TabIndex = 6;
            this.chkSymmetricTrim.Text = "Symmetric trim range";
            this.chkSymmetricTrim.UseVisualStyleBackColor = true;
            this.chkSymmetricTrim.CheckedChanged += new System.EventHandler(this.chkSymmetricTrim_CheckedChanged);
            // 
            // radioTrimDisplayAsVolts
            // 
            this.radioTrimDisplayAsVolts.AutoSize = true;
            this.radioTrimDisplayAsVolts.Location = new System.Drawing.Point(325, 346);
            this.radioTrimDisplayAsVolts.Name = "radioTrimDisplayAsVolts";
            this.radioTrimDisplayAsVolts.Size = new System.Drawing.Size(38, 21);
            this.radioTrimDisplayAsVolts.TabIndex = 8;
            this.radioTrimDisplayAsVolts.Text = "V";
            this.radioTrimDisplayAsVolts.UseVisualStyleBackColor = true;
            this.radioTrimDisplayAsVolts.CheckedChanged += new System.EventHandler(this.radioTrimDisplayAsVolts_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(-18, -15);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(110, 21);
            this.radioButton3.TabIndex = 58;
            this.radioButton3.Text = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;
            // 
            // radioTrimDisplayAsPercent
            // 
            this.radioTrimDisplayAsPercent.AutoSize = true;
            this.radioTrimDisplayAsPercent.Checked = true;
            this.radioTrimDisplayAsPercent.Location = new System.Drawing.Point(289, 346);
            this.radioTrimDisplayAsPercent.Name = "radioTrimDisplayAsPercent";
            this.radioTrimDisplayAsPercent.Size = new System.Drawing.Size(41, 21);
            this.radioTrimDisplayAsPercent.TabIndex = 7;
            this.radioTrimDisplayAsPercent.TabStop = true;
            this.radioTrimDisplayAsPercent.Text = "%";
            this.radioTrimDisplayAsPercent.UseVisualStyleBackColor = true;
            this.radioTrimDisplayAsPercent.CheckedChanged += new System.EventHandler(this.radioTrimDisplayAsPercent_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(276, 375);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(16, 17);
            this.label16.TabIndex = 56;
            this.label16.Text = "+";
            this.label16.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(101, 374);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(169, 17);
            this.label4.TabIndex = 54;
            this.label4.Text = "Margin high:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Location = new System.Drawing.Point(4, 26);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(2);
            this.panel4.Size = new System.Drawing.Size(452, 263);
            this.panel4.TabIndex = 46;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.btnChooseLTPart);
            this.panel5.Controls.Add(this.numR20);
            this.panel5.Controls.Add(this.label29);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.numVfb_tol);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.numVfb);
            this.panel5.Controls.Add(this.cboR20_tol);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.label10);
            this.panel5.Controls.Add(this.label28);
            this.panel5.Controls.Add(this.numIfb);
            this.panel5.Controls.Add(this.label26);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.numIfb_max);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.bracketHeader1);
            this.panel5.Controls.Add(this.bracketHeader2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(2, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(448, 259);
            this.panel5.TabIndex = 0;
            // 
            // btnChooseLTPart
            // 
            this.btnChooseLTPart.Location = new System.Drawing.Point(281, 1);
            this.btnChooseLTPart.Name = "btnChooseLTPart";
            this.btnChooseLTPart.Size = new System.Drawing.Size(115, 32);
            this.btnChooseLTPart.TabIndex = 55;
            this.btnChooseLTPart.Text = "Choose part...";
            this.btnChooseLTPart.UseVisualStyleBackColor = true;
            this.btnChooseLTPart.Visible = false;
            this.btnChooseLTPart.Click += new System.EventHandler(this.btnChooseLTPart_Click);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Black;
            this.label30.Dock = System.Windows.Forms.DockStyle.Top;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Location = new System.Drawing.Point(0, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(471, 25);
            this.label30.TabIndex = 37;
            this.label30.Text = "Design Inputs";
            // 
            // panelSymmetricLink
            // 
            this.panelSymmetricLink.BackColor = System.Drawing.SystemColors.ControlText;
            this.panelSymmetricLink.Controls.Add(this.panel7);
            this.panelSymmetricLink.Location = new System.Drawing.Point(321, 383);
            this.panelSymmetricLink.Name = "panelSymmetricLink";
            this.panelSymmetricLink.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.panelSymmetricLink.Size = new System.Drawing.Size(25, 60);
            this.panelSymmetricLink.TabIndex = 64;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 2);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(23, 56);
            this.panel7.TabIndex = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(271, 12);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(19, 17);
            this.label33.TabIndex = 19;
            this.label33.Text = "Ω";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(271, 48);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(19, 17);
            this.label34.TabIndex = 41;
            this.label34.Text = "Ω";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.numR30_computed);
            this.panel2.Controls.Add(this.numR10_computed);
            this.panel2.Controls.Add(this.lblTrimDacRange_computed);
            this.panel2.Controls.Add(this.lblResultR10);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.lblResultR30);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(392, 110);
            this.panel2.TabIndex = 43;
            // 
            // lblTrimDacRange_computed
            // 
            this.lblTrimDacRange_computed.AutoSize = true;
            this.lblTrimDacRange_computed.Location = new System.Drawing.Point(157, 86);
            this.lblTrimDacRange_computed.Name = "lblTrimDacRange_computed";
            this.lblTrimDacRange_computed.Size = new System.Drawing.Size(133, 17);
            this.lblTrimDacRange_computed.TabIndex = 42;
            this.lblTrimDacRange_computed.Text = "-";
            this.lblTrimDacRange_computed.Click += new System.EventHandler(this.label4_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Location = new System.Drawing.Point(11, 53);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(2);
            this.panel3.Size = new System.Drawing.Size(396, 114);
            this.panel3.TabIndex = 44;
            // 
            // panelDesignSolution
            // 
            this.panelDesignSolution.BackColor = System.Drawing.Color.PaleGreen;
            this.panelDesignSolution.Controls.Add(this.lblDesignSolution);
            this.panelDesignSolution.Controls.Add(this.panel3);
            this.panelDesignSolution.Controls.Add(this.ltWebBrowserDesignVerification);
            this.panelDesignSolution.Controls.Add(this.bracketHeader5);
            this.panelDesignSolution.Controls.Add(this.bktDesignVerification);
            this.panelDesignSolution.Controls.Add(this.ltWebBrowserDesignRuleErrors);
            this.panelDesignSolution.Controls.Add(this.bktHeaderDesignRuleErrors);
            this.panelDesignSolution.Location = new System.Drawing.Point(490, 185);
            this.panelDesignSolution.Name = "panelDesignSolution";
            this.panelDesignSolution.Size = new System.Drawing.Size(425, 399);
            this.panelDesignSolution.TabIndex = 46;
            this.panelDesignSolution.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDesignSolution_Paint);
            // 
            // lblDesignSolution
            // 
            this.lblDesignSolution.BackColor = System.Drawing.Color.Green;
            this.lblDesignSolution.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesignSolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignSolution.ForeColor = System.Drawing.Color.White;
            this.lblDesignSolution.Location = new System.Drawing.Point(0, 0);
            this.lblDesignSolution.Name = "lblDesignSolution";
            this.lblDesignSolution.Size = new System.Drawing.Size(425, 20);
            this.lblDesignSolution.TabIndex = 38;
            this.lblDesignSolution.Text = "Design Solution";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(480, 128);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(107, 32);
            this.button1.TabIndex = 54;
            this.button1.Text = "Calculate";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // numR30_computed
            // 
            this.numR30_computed.Location = new System.Drawing.Point(115, 44);
            this.numR30_computed.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numR30_computed.Name = "numR30_computed";
            this.numR30_computed.Size = new System.Drawing.Size(149, 24);
            this.numR30_computed.TabIndex = 15;
            this.numR30_computed.Tolerance = 0.01D;
            this.numR30_computed.Value = 10000D;
            this.numR30_computed.ValueChanged += new System.EventHandler(this.numR30_computed_ValueChanged);
            // 
            // numR10_computed
            // 
            this.numR10_computed.Location = new System.Drawing.Point(113, 8);
            this.numR10_computed.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numR10_computed.Name = "numR10_computed";
            this.numR10_computed.Size = new System.Drawing.Size(151, 25);
            this.numR10_computed.TabIndex = 14;
            this.numR10_computed.Tolerance = 0.01D;
            this.numR10_computed.Value = 10000D;
            this.numR10_computed.ValueChanged += new System.EventHandler(this.numR10_computed_ValueChanged);
            // 
            // ltWebBrowserDesignVerification
            // 
            this.ltWebBrowserDesignVerification.Location = new System.Drawing.Point(11, 204);
            this.ltWebBrowserDesignVerification.MinimumSize = new System.Drawing.Size(20, 20);
            this.ltWebBrowserDesignVerification.Name = "ltWebBrowserDesignVerification";
            this.ltWebBrowserDesignVerification.NiceDocumentText = "";
            this.ltWebBrowserDesignVerification.Size = new System.Drawing.Size(396, 192);
            this.ltWebBrowserDesignVerification.TabIndex = 33;
            // 
            // bracketHeader5
            // 
            this.bracketHeader5.BracketLineColor = System.Drawing.Color.Blue;
            this.bracketHeader5.HeaderText = "Computed resistor values";
            this.bracketHeader5.Location = new System.Drawing.Point(4, 23);
            this.bracketHeader5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bracketHeader5.Name = "bracketHeader5";
            this.bracketHeader5.Size = new System.Drawing.Size(410, 36);
            this.bracketHeader5.TabIndex = 52;
            // 
            // bktDesignVerification
            // 
            this.bktDesignVerification.BracketLineColor = System.Drawing.Color.Blue;
            this.bktDesignVerification.HeaderText = "Design verification";
            this.bktDesignVerification.Location = new System.Drawing.Point(4, 172);
            this.bktDesignVerification.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bktDesignVerification.Name = "bktDesignVerification";
            this.bktDesignVerification.Size = new System.Drawing.Size(410, 36);
            this.bktDesignVerification.TabIndex = 53;
            // 
            // ltWebBrowserDesignRuleErrors
            // 
            this.ltWebBrowserDesignRuleErrors.Location = new System.Drawing.Point(11, 50);
            this.ltWebBrowserDesignRuleErrors.MinimumSize = new System.Drawing.Size(20, 20);
            this.ltWebBrowserDesignRuleErrors.Name = "ltWebBrowserDesignRuleErrors";
            this.ltWebBrowserDesignRuleErrors.NiceDocumentText = "";
            this.ltWebBrowserDesignRuleErrors.Size = new System.Drawing.Size(388, 117);
            this.ltWebBrowserDesignRuleErrors.TabIndex = 54;
            this.ltWebBrowserDesignRuleErrors.Visible = false;
            // 
            // bktHeaderDesignRuleErrors
            // 
            this.bktHeaderDesignRuleErrors.BracketLineColor = System.Drawing.Color.Crimson;
            this.bktHeaderDesignRuleErrors.HeaderText = "Design rule errors";
            this.bktHeaderDesignRuleErrors.Location = new System.Drawing.Point(4, 23);
            this.bktHeaderDesignRuleErrors.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bktHeaderDesignRuleErrors.Name = "bktHeaderDesignRuleErrors";
            this.bktHeaderDesignRuleErrors.Size = new System.Drawing.Size(403, 36);
            this.bktHeaderDesignRuleErrors.TabIndex = 55;
            this.bktHeaderDesignRuleErrors.Visible = false;
            // 
            // numR20
            // 
            this.numR20.Location = new System.Drawing.Point(282, 71);
            this.numR20.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numR20.Name = "numR20";
            this.numR20.Size = new System.Drawing.Size(151, 27);
            this.numR20.TabIndex = 1;
            this.numR20.Tolerance = 0.01D;
            this.numR20.Value = 60400D;
            this.numR20.ValueChanged += new System.EventHandler(this.numR20_ValueChanged_1);
            // 
            // bracketHeader1
            // 
            this.bracketHeader1.BracketLineColor = System.Drawing.Color.Blue;
            this.bracketHeader1.HeaderText = "Feedback parameters";
            this.bracketHeader1.Location = new System.Drawing.Point(16, 10);
            this.bracketHeader1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bracketHeader1.Name = "bracketHeader1";
            this.bracketHeader1.Size = new System.Drawing.Size(428, 36);
            this.bracketHeader1.TabIndex = 48;
            // 
            // bracketHeader2
            // 
            this.bracketHeader2.BracketLineColor = System.Drawing.Color.Blue;
            this.bracketHeader2.HeaderText = "Feedback tolerances";
            this.bracketHeader2.Location = new System.Drawing.Point(16, 134);
            this.bracketHeader2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bracketHeader2.Name = "bracketHeader2";
            this.bracketHeader2.Size = new System.Drawing.Size(428, 36);
            this.bracketHeader2.TabIndex = 49;
            // 
            // bracketHeader3
            // 
            this.bracketHeader3.BracketLineColor = System.Drawing.Color.Blue;
            this.bracketHeader3.HeaderText = "Margin range";
            this.bracketHeader3.Location = new System.Drawing.Point(19, 308);
            this.bracketHeader3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bracketHeader3.Name = "bracketHeader3";
            this.bracketHeader3.Size = new System.Drawing.Size(431, 36);
            this.bracketHeader3.TabIndex = 50;
            // 
            // bracketHeader4
            // 
            this.bracketHeader4.BracketLineColor = System.Drawing.Color.Blue;
            this.bracketHeader4.HeaderText = "Resistor tolerances";
            this.bracketHeader4.Location = new System.Drawing.Point(19, 474);
            this.bracketHeader4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bracketHeader4.Name = "bracketHeader4";
            this.bracketHeader4.Size = new System.Drawing.Size(431, 36);
            this.bracketHeader4.TabIndex = 51;
            // 
            // Obderen297xResistorSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelDesignSolution);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox1);
            this.Name = "Obderen297xResistorSelectionControl";
            this.Size = new System.Drawing.Size(933, 601);
            this.Load += new System.EventHandler(this.Obderen297xResistorSelectionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numVdc_nom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVfb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIfb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginHighRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIfb_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVfb_tol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginLowRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelSymmetricLink.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panelDesignSolution.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
