/*
 * Provides a Windows Forms panel for editing a device page's chip settings: the power sense
 * resistor value and the GPIO2 and GPIO3 scale factors and offsets. SetSelectedPage stores the
 * page and fills the five spin boxes from its Chip. Each box's ValueChanged handler then writes
 * its value back to the Chip and calls updateView again, so the boxes are refilled from the stored
 * values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Summary description for ADM1272SetupControl.
    /// </summary>
    public class ADM1272SetupControl : System.Windows.Forms.UserControl, IItemSetupControl
    {
        private System.Windows.Forms.NumericUpDown numRSenseValue;
        private System.Windows.Forms.Label lblVoutScaleFactor;
        /// <summary>
        /// Page whose Chip is read and written; stays null until SetSelectedPage, and while it is
        /// null the handlers and updateView do nothing.
        /// </summary>
        private IDevicePage _page = null;

        private System.ComponentModel.IContainer components = null;
        private NumericUpDown numGpio2OffsetValue;
        private Label label2;
        private NumericUpDown numGpio2ScaleFactor;
        private Label label3;
        private NumericUpDown numGPIO3OffsetValue;
        private Label label4;
        private NumericUpDown numGPIO3ScaleFactor;
        private Label label5;

        public ADM1272SetupControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public void SetSelectedPage(IDevicePage page)
        {
            // Must be stored before updateView runs, because updateView reads the Chip through
            // this field.
            _page = page;
            updateView();
        }
        private void chk_CheckedChanged(object sender, System.EventArgs e)
        {
            updateSettings();
        }

        private void updateSettings()
        {
            IDevicePage page = _page;
            if (page == null) { return; }
        }

        /// <summary>
        /// Assigning a Value outside a box's Minimum to Maximum range throws
        /// ArgumentOutOfRangeException. The GPIO boxes accept -100 to the default maximum of 100,
        /// and the sense box accepts 0.001 to 100000 after scaling. An assignment that changes a
        /// box's value also raises ValueChanged, which runs that box's write-back handler.
        /// </summary>
        private void updateView()
        {
            if (_page != null)
            {
                // The box shows the chip value times 1000, so a chip value of 0.0005 appears as
                // 0.5.
                numRSenseValue.Value = (decimal)(_page.Chip.HS_PowerRSenseValue * 1000d);
                numGpio2ScaleFactor.Value = (decimal)_page.Chip.Gpio2ScaleFactor;
                numGpio2OffsetValue.Value = (decimal)_page.Chip.Gpio2OffsetValue;
                numGPIO3ScaleFactor.Value = (decimal)_page.Chip.Gpio3ScaleFactor;
                numGPIO3OffsetValue.Value = (decimal)_page.Chip.Gpio3OffsetValue;
            }
        }

        #region Event handlers

        private void numRSenseValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                // Reverses the display scaling in float arithmetic, so an entry of 2 stores 0.002.
                _page.Chip.HS_PowerRSenseValue = (float)numRSenseValue.Value / 1000.0f;
                updateView();
            }
        }

        private void numGpio2ScaleFactor_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                _page.Chip.Gpio2ScaleFactor = (double)numGpio2ScaleFactor.Value;
                // Re-reads every field from the Chip, so the boxes show the values as the Chip
                // holds them.
                updateView();
            }
        }

        private void numGpio2OffsetValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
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
        #endregion

        private void lblVoutScaleFactor_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            ((System.ComponentModel.ISupportInitialize)(this.numRSenseValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGpio2OffsetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGpio2ScaleFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIO3OffsetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIO3ScaleFactor)).BeginInit();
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
            this.numRSenseValue.Location = new System.Drawing.Point(20, 70);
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
            this.numRSenseValue.Size = new System.Drawing.Size(120, 22);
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
            this.lblVoutScaleFactor.Location = new System.Drawing.Point(16, 50);
            this.lblVoutScaleFactor.Name = "lblVoutScaleFactor";
            this.lblVoutScaleFactor.Size = new System.Drawing.Size(181, 17);
            this.lblVoutScaleFactor.TabIndex = 2;
            this.lblVoutScaleFactor.Text = "R Sense Value for Power [Ω]";
            this.lblVoutScaleFactor.Click += new System.EventHandler(this.lblVoutScaleFactor_Click);
            // 
            // numGpio2OffsetValue
            // 
            this.numGpio2OffsetValue.DecimalPlaces = 7;
            this.numGpio2OffsetValue.Location = new System.Drawing.Point(207, 129);
            this.numGpio2OffsetValue.Margin = new System.Windows.Forms.Padding(4);
            this.numGpio2OffsetValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numGpio2OffsetValue.Name = "numGpio2OffsetValue";
            this.numGpio2OffsetValue.Size = new System.Drawing.Size(160, 22);
            this.numGpio2OffsetValue.TabIndex = 28;
            this.numGpio2OffsetValue.ValueChanged += new System.EventHandler(this.numGpio2OffsetValue_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(203, 109);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 17);
            this.label2.TabIndex = 27;
            this.label2.Text = "GPIO2 Offset Value";
            // 
            // numGpio2ScaleFactor
            // 
            this.numGpio2ScaleFactor.DecimalPlaces = 7;
            this.numGpio2ScaleFactor.Location = new System.Drawing.Point(20, 129);
            this.numGpio2ScaleFactor.Margin = new System.Windows.Forms.Padding(4);
            this.numGpio2ScaleFactor.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numGpio2ScaleFactor.Name = "numGpio2ScaleFactor";
            this.numGpio2ScaleFactor.Size = new System.Drawing.Size(160, 22);
            this.numGpio2ScaleFactor.TabIndex = 26;
            this.numGpio2ScaleFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGpio2ScaleFactor.ValueChanged += new System.EventHandler(this.numGpio2ScaleFactor_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 109);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 17);
            this.label3.TabIndex = 25;
            this.label3.Text = "GPIO2 Scale Factor";
            // 
            // numGPIO3OffsetValue
            // 
            this.numGPIO3OffsetValue.DecimalPlaces = 7;
            this.numGPIO3OffsetValue.Location = new System.Drawing.Point(210, 175);
            this.numGPIO3OffsetValue.Margin = new System.Windows.Forms.Padding(4);
            this.numGPIO3OffsetValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numGPIO3OffsetValue.Name = "numGPIO3OffsetValue";
            this.numGPIO3OffsetValue.Size = new System.Drawing.Size(160, 22);
            this.numGPIO3OffsetValue.TabIndex = 32;
            this.numGPIO3OffsetValue.ValueChanged += new System.EventHandler(this.numGPIO3OffsetValue_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(203, 155);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 17);
            this.label4.TabIndex = 31;
            this.label4.Text = "GPIO3 Offset Value";
            // 
            // numGPIO3ScaleFactor
            // 
            this.numGPIO3ScaleFactor.DecimalPlaces = 7;
            this.numGPIO3ScaleFactor.Location = new System.Drawing.Point(19, 176);
            this.numGPIO3ScaleFactor.Margin = new System.Windows.Forms.Padding(4);
            this.numGPIO3ScaleFactor.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numGPIO3ScaleFactor.Name = "numGPIO3ScaleFactor";
            this.numGPIO3ScaleFactor.Size = new System.Drawing.Size(160, 22);
            this.numGPIO3ScaleFactor.TabIndex = 30;
            this.numGPIO3ScaleFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGPIO3ScaleFactor.ValueChanged += new System.EventHandler(this.numGPIO3ScaleFactor_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 155);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(133, 17);
            this.label5.TabIndex = 29;
            this.label5.Text = "GPIO3 Scale Factor";
            // 
            // ADM1272SetupControl
            // 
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
            this.Name = "ADM1272SetupControl";
            this.Size = new System.Drawing.Size(377, 280);
            ((System.ComponentModel.ISupportInitialize)(this.numRSenseValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGpio2OffsetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGpio2ScaleFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIO3OffsetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPIO3ScaleFactor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
