/*
 * Shows a Windows Forms panel that edits the selected page's chip settings and the sample-time
 * choice. The settings are the sense resistor and the GPIO2 and GPIO3 scale and offset values.
 * SetSelectedPage stores the page and calls updateView, which copies chip values into the editors.
 * Each editor's ValueChanged handler writes its value straight back to the chip and then calls
 * updateView again. The sample-time radio buttons do not touch the chip: they change the
 * application-wide AppPreferences singleton and save it. The GPIO editors and their labels are
 * created with Visible set to false.
 */
using System;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class ADM127XSetupControl : UserControl, IItemSetupControl
    {
        private NumericUpDown numRSenseValue;
        private Label lblVoutScaleFactor;
        /// <summary>
        /// Stays null until SetSelectedPage gives a page, and each handler tests it before using
        /// Chip.
        /// </summary>
        private IDevicePage _page;
        /// <summary>
        /// True only while updateView is assigning editor values, so nested updateView calls return
        /// without doing anything.
        /// </summary>
        private bool _updatingView;
        private System.ComponentModel.IContainer components;
        private NumericUpDown numGpio2OffsetValue;
        private Label label2;
        private NumericUpDown numGpio2ScaleFactor;
        private Label label3;
        private NumericUpDown numGPIO3OffsetValue;
        private Label label4;
        private NumericUpDown numGPIO3ScaleFactor;
        private Label label5;
        private GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radDatasheet;
        private System.Windows.Forms.RadioButton radLTPP;
        private Label label1;
        private ToolTip toolTip1;
        public ADM127XSetupControl()
        {
            // While this runs, _page is still null, so any ValueChanged events raised by setting
            // initial values never reach a chip.
            InitializeComponent();
        }

        /// <summary>
        /// A null page is kept, and the view is then left as it is.
        /// </summary>
        public void SetSelectedPage(IDevicePage page)
        {
            _page = page;
            updateView();
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            updateSettings();
        }

        private void updateSettings()
        {
            if (_page == null)
            {
                return;
            }

        }

        private void updateView()
        {
            // The flag stops the re-entry this method causes: setting each Value below raises its
            // ValueChanged handler, which writes the value back to the chip and calls updateView
            // again.
            if (_page != null && !_updatingView)
            {
                _updatingView = true;

                // Any preference other than the datasheet setting selects the tool's own sample
                // time.
                if (AppPreferences.Instance.SampleTimeForAdm127X == AppPreferences.eEnergyMeterSampleTime.UseDatasheetSampleTime)
                {
                    radDatasheet.Checked = true;
                }
                else
                {
                    radLTPP.Checked = true;
                }

                // The chip stores the sense resistor in ohms, and the box shows milliohms. For
                // example, 0.0005 Ω is shown as 0.5. The box accepts only 0.001 to 100000, and a
                // value outside that range makes the Value setter throw.
                numRSenseValue.Value = (decimal)(_page.Chip.HS_PowerRSenseValue * 1000.0);

                // These four boxes have Minimum -100 and keep the NumericUpDown default Maximum of
                // 100. A chip value outside -100 to 100 makes the Value setter throw, and so does
                // a NaN or infinite double when it is cast to decimal.
                numGpio2ScaleFactor.Value = (decimal)_page.Chip.Gpio2ScaleFactor;
                numGpio2OffsetValue.Value = (decimal)_page.Chip.Gpio2OffsetValue;

                numGPIO3ScaleFactor.Value = (decimal)_page.Chip.Gpio3ScaleFactor;
                numGPIO3OffsetValue.Value = (decimal)_page.Chip.Gpio3OffsetValue;

                // Cleared only after all five editors are set, so a handler fired partway through
                // cannot refresh the view.
                _updatingView = false;
            }
        }

        private void numRSenseValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                // This is the reverse of the display scaling: 2.5 mOhms in the box is stored as
                // 0.0025 Ω.
                _page.Chip.HS_PowerRSenseValue = (float)numRSenseValue.Value / 1000.0f;
                // Here _updatingView is false, so the view is read back from the chip. The box
                // then shows the value the chip holds after the float conversion, not the exact
                // decimal that was typed.
                updateView();
            }
        }

        private void numGpio2ScaleFactor_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                // Each editor writes through to the chip as soon as its value changes, so the chip
                // holds no pending or undo state.
                _page.Chip.Gpio2ScaleFactor = (double)numGpio2ScaleFactor.Value;
                updateView();
            }
        }

        private void numGpio2OffsetValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                // Offsets and scale factors are passed through unscaled, unlike the sense
                // resistor.
                _page.Chip.Gpio2OffsetValue = (double)numGpio2OffsetValue.Value;
                updateView();
            }
        }

        private void numGPIO3ScaleFactor_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                _page.Chip.Gpio3ScaleFactor = (double)numGPIO3ScaleFactor.Value;
                updateView();
            }
        }

        private void numGPIO3OffsetValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                _page.Chip.Gpio3OffsetValue = (double)numGPIO3OffsetValue.Value;
                updateView();
            }
        }

        private void lblVoutScaleFactor_Click(object sender, EventArgs e)
        {

        }

        private void radLTPP_CheckedChanged(object sender, EventArgs e)
        {
            // These handlers do not check which button is Checked. The inequality check only skips
            // saving when the preference already holds this value.
            if (AppPreferences.Instance.SampleTimeForAdm127X != AppPreferences.eEnergyMeterSampleTime.UseCalculatedSampleTime)
            {
                AppPreferences.Instance.SampleTimeForAdm127X = AppPreferences.eEnergyMeterSampleTime.UseCalculatedSampleTime;
                // The choice is saved at once, so it outlasts the control and applies to every
                // page, not just the selected one.
                AppPreferences.Instance.SaveToPersistence();
            }
        }

        private void radDatasheet_CheckedChanged(object sender, EventArgs e)
        {
            if (AppPreferences.Instance.SampleTimeForAdm127X != AppPreferences.eEnergyMeterSampleTime.UseDatasheetSampleTime)
            {
                AppPreferences.Instance.SampleTimeForAdm127X = AppPreferences.eEnergyMeterSampleTime.UseDatasheetSampleTime;
                AppPreferences.Instance.SaveToPersistence();
            }
        }

        /// <summary>
        /// Only the container that owns the tooltip is disposed here; child controls are disposed
        /// by the base class.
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
        /// The BeginInit calls before setting NumericUpDown properties delay range checks until
        /// EndInit. This lets Value, Minimum and Maximum be set in any order without an early
        /// out-of-range error.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADM127XSetupControl));
            this.numRSenseValue = new System.Windows.Forms.NumericUpDown();
            this.lblVoutScaleFactor = new System.Windows.Forms.Label();
            this.numGpio2OffsetValue = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numGpio2ScaleFactor = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numGPIO3OffsetValue = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numGPIO3ScaleFactor = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radLTPP = new System.Windows.Forms.RadioButton();
            this.radDatasheet = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numRSenseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGpio2OffsetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGpio2ScaleFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIO3OffsetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIO3ScaleFactor)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numRSenseValue
            // 
            this.numRSenseValue.DecimalPlaces = 3;
            this.numRSenseValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numRSenseValue.Location = new System.Drawing.Point(36, 55);
            this.numRSenseValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numRSenseValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numRSenseValue.Name = "numRSenseValue";
            this.numRSenseValue.Size = new System.Drawing.Size(120, 20);
            this.numRSenseValue.TabIndex = 3;
            this.numRSenseValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numRSenseValue.ValueChanged += new System.EventHandler(this.numRSenseValue_ValueChanged);
            // 
            // lblVoutScaleFactor
            // 
            this.lblVoutScaleFactor.AutoSize = true;
            this.lblVoutScaleFactor.Location = new System.Drawing.Point(32, 36);
            this.lblVoutScaleFactor.Name = "lblVoutScaleFactor";
            this.lblVoutScaleFactor.Size = new System.Drawing.Size(136, 13);
            this.lblVoutScaleFactor.TabIndex = 2;
            this.lblVoutScaleFactor.Text = "Rsense (mOhms) for VS1<->VS2";
            this.lblVoutScaleFactor.Click += new System.EventHandler(this.lblVoutScaleFactor_Click);
            // 
            // numGpio2OffsetValue
            // 
            this.numGpio2OffsetValue.DecimalPlaces = 7;
            this.numGpio2OffsetValue.Location = new System.Drawing.Point(208, 247);
            this.numGpio2OffsetValue.Margin = new System.Windows.Forms.Padding(4);
            this.numGpio2OffsetValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numGpio2OffsetValue.Name = "numGpio2OffsetValue";
            this.numGpio2OffsetValue.Size = new System.Drawing.Size(160, 20);
            this.numGpio2OffsetValue.TabIndex = 28;
            this.numGpio2OffsetValue.Visible = false;
            this.numGpio2OffsetValue.ValueChanged += new System.EventHandler(this.numGpio2OffsetValue_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 227);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Offset value (v2)";
            this.label2.Visible = false;
            // 
            // numGpio2ScaleFactor
            // 
            this.numGpio2ScaleFactor.DecimalPlaces = 7;
            this.numGpio2ScaleFactor.Location = new System.Drawing.Point(21, 247);
            this.numGpio2ScaleFactor.Margin = new System.Windows.Forms.Padding(4);
            this.numGpio2ScaleFactor.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numGpio2ScaleFactor.Name = "numGpio2ScaleFactor";
            this.numGpio2ScaleFactor.Size = new System.Drawing.Size(160, 20);
            this.numGpio2ScaleFactor.TabIndex = 26;
            this.numGpio2ScaleFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGpio2ScaleFactor.Visible = false;
            this.numGpio2ScaleFactor.ValueChanged += new System.EventHandler(this.numGpio2ScaleFactor_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 227);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Scale factor (m2): ";
            this.label3.Visible = false;
            // 
            // numGPIO3OffsetValue
            // 
            this.numGPIO3OffsetValue.DecimalPlaces = 7;
            this.numGPIO3OffsetValue.Location = new System.Drawing.Point(211, 293);
            this.numGPIO3OffsetValue.Margin = new System.Windows.Forms.Padding(4);
            this.numGPIO3OffsetValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numGPIO3OffsetValue.Name = "numGPIO3OffsetValue";
            this.numGPIO3OffsetValue.Size = new System.Drawing.Size(160, 20);
            this.numGPIO3OffsetValue.TabIndex = 32;
            this.numGPIO3OffsetValue.Visible = false;
            this.numGPIO3OffsetValue.ValueChanged += new System.EventHandler(this.numGPIO3OffsetValue_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(204, 273);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 31;
            this.label4.Text = "Offset value (v3)";
            this.label4.Visible = false;
            // 
            // numGPIO3ScaleFactor
            // 
            this.numGPIO3ScaleFactor.DecimalPlaces = 7;
            this.numGPIO3ScaleFactor.Location = new System.Drawing.Point(20, 294);
            this.numGPIO3ScaleFactor.Margin = new System.Windows.Forms.Padding(4);
            this.numGPIO3ScaleFactor.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numGPIO3ScaleFactor.Name = "numGPIO3ScaleFactor";
            this.numGPIO3ScaleFactor.Size = new System.Drawing.Size(160, 20);
            this.numGPIO3ScaleFactor.TabIndex = 30;
            this.numGPIO3ScaleFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGPIO3ScaleFactor.Visible = false;
            this.numGPIO3ScaleFactor.ValueChanged += new System.EventHandler(this.numGPIO3ScaleFactor_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 273);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Scale factor (m3): ";
            this.label5.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radDatasheet);
            this.groupBox1.Controls.Add(this.radLTPP);
            this.groupBox1.Location = new System.Drawing.Point(20, 97);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 110);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sample time";
            // 
            // radLTPP
            // 
            this.radLTPP.AutoSize = true;
            this.radLTPP.Location = new System.Drawing.Point(15, 19);
            this.radLTPP.Name = "radLTPP";
            this.radLTPP.Size = new System.Drawing.Size(258, 17);
            this.radLTPP.TabIndex = 0;
            this.radLTPP.TabStop = true;
            this.radLTPP.Text = "LorveRia Sample time (102.4ms for both chipl)";
            this.toolTip1.SetToolTip(this.radLTPP, resources.GetString("radLTPP.ToolTip"));
            this.radLTPP.UseVisualStyleBackColor = true;
            this.radLTPP.CheckedChanged += new System.EventHandler(this.radLTPP_CheckedChanged);
            // 
            // radDatasheet
            // 
            this.radDatasheet.AutoSize = true;
            this.radDatasheet.Location = new System.Drawing.Point(15, 42);
            this.radDatasheet.Name = "radDatasheet";
            this.radDatasheet.Size = new System.Drawing.Size(254, 17);
            this.radDatasheet.TabIndex = 1;
            this.radDatasheet.TabStop = true;
            this.radDatasheet.Text = "Datasheet Sample Time (8.24s and 4.12s respectively)";
            this.toolTip1.SetToolTip(this.radDatasheet, "This is different than LTccS");
            this.radDatasheet.UseVisualStyleBackColor = true;
            this.radDatasheet.CheckedChanged += new System.EventHandler(this.radDatasheet_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "LTspice datasheet sample time for Meter1: 8.24s and \r\nMeter2:4.12s";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // ADM127XSetupControl
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.numGPIO3OffsetValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numGPIO3ScaleFactor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numGpio2OffsetValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numGpio2ScaleFactor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numRSenseValue);
            this.Controls.Add(this.lblVoutScaleFactor);
            this.Name = "ADM127XSetupControl";
            this.Size = new System.Drawing.Size(377, 358);
            ((System.ComponentModel.ISupportInitialize)(this.numRSenseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGpio2OffsetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGpio2ScaleFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIO3OffsetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIO3ScaleFactor)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
