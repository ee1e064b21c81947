/*
 * A WinForms control that shows and edits five numeric settings on the chip of a selected device
 * page: a sense-resistance value, plus scale and offset values for GPIO2 and GPIO3.
 * SetSelectedPage stores the page and copies the chip's values into the spinners. Each spinner's
 * ValueChanged handler writes its value back to the chip and then refreshes every spinner from it.
 * Until a page is set, all handlers do nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class OBDEREN4282SetupControl : UserControl, IItemSetupControl
    {
        private Label label1;

        private NumericUpDown numRSenseValue;

        private Label lblVoutScaleFactor;

        /// <summary>
        /// Starts as null. Every handler and updateView checks this field first, so events fired
        /// while the control is being built are ignored.
        /// </summary>
        private IDevicePage _page;

        private IContainer components;

        private NumericUpDown numGpio2OffsetValue;

        private Label label2;

        private NumericUpDown numGpio2ScaleFactor;

        private Label label3;

        private NumericUpDown numGPIO3OffsetValue;

        private Label label4;

        private NumericUpDown numGPIO3ScaleFactor;

        private Label label5;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OBDEREN4282SetupControl()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectedPage(IDevicePage page)
        {
            _page = page;
            // Passing null keeps whatever values the spinners already show.
            updateView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateView()
        {
            if (_page != null)
            {
                // The chip value is shown multiplied by 1000, so 0.005 appears as 5.000. Assigning
                // a NumericUpDown value outside its Minimum or Maximum throws
                // ArgumentOutOfRangeException.
                numRSenseValue.Value = (decimal)(_page.Chip.HS_PowerRSenseValue * 1000d);
                numGpio2ScaleFactor.Value = (decimal)_page.Chip.Gpio2ScaleFactor;
                numGpio2OffsetValue.Value = (decimal)_page.Chip.Gpio2OffsetValue;
                numGPIO3ScaleFactor.Value = (decimal)_page.Chip.Gpio3ScaleFactor;
                numGPIO3OffsetValue.Value = (decimal)_page.Chip.Gpio3OffsetValue;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numRSenseValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                // Dividing by 1000 undoes the display scaling, so 5.000 is stored as 0.005. The
                // refresh that follows sets the spinners again. Assigning an unchanged Value
                // raises no event, so the loop stops once the chip and the spinners agree.
                _page.Chip.HS_PowerRSenseValue = (float)numRSenseValue.Value / 1000f;
                updateView();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numGpio2ScaleFactor_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                _page.Chip.Gpio2ScaleFactor = (double)numGpio2ScaleFactor.Value;
                updateView();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numGpio2OffsetValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                _page.Chip.Gpio2OffsetValue = (double)numGpio2OffsetValue.Value;
                updateView();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numGPIO3ScaleFactor_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                _page.Chip.Gpio3ScaleFactor = (double)numGPIO3ScaleFactor.Value;
                updateView();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numGPIO3OffsetValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page != null)
            {
                _page.Chip.Gpio3OffsetValue = (double)numGPIO3OffsetValue.Value;
                updateView();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblVoutScaleFactor_Click(object sender, EventArgs e)
        {}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // disposing is true only when Dispose() is called directly. components holds
            // designer-owned resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions all controls. BeginInit/EndInit defer the NumericUpDown range
        /// checks, so the order of Minimum, Maximum and Value assignments cannot throw partway
        /// through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            numRSenseValue = new System.Windows.Forms.NumericUpDown();
            lblVoutScaleFactor = new System.Windows.Forms.Label();
            numGpio2OffsetValue = new System.Windows.Forms.NumericUpDown();
            label2 = new System.Windows.Forms.Label();
            numGpio2ScaleFactor = new System.Windows.Forms.NumericUpDown();
            label3 = new System.Windows.Forms.Label();
            numGPIO3OffsetValue = new System.Windows.Forms.NumericUpDown();
            label4 = new System.Windows.Forms.Label();
            numGPIO3ScaleFactor = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)numRSenseValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numGpio2OffsetValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numGpio2ScaleFactor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numGPIO3OffsetValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numGPIO3ScaleFactor).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(28, 12);
            label1.Name = StringTable.Get(34812);
            label1.Size = new System.Drawing.Size(236, 26);
            label1.TabIndex = 0;
            label1.Text = StringTable.Get(493738);
            numRSenseValue.DecimalPlaces = 3;
            numRSenseValue.Increment = new decimal(new int[4]
            {
                1,
                0,
                0,
                196608
            });
            numRSenseValue.Location = new System.Drawing.Point(20, 70);
            numRSenseValue.Maximum = new decimal(new int[4]
            {
                100000,
                0,
                0,
                0
            });
            numRSenseValue.Minimum = new decimal(new int[4]
            {
                1,
                0,
                0,
                196608
            });
            numRSenseValue.Name = StringTable.Get(410562);
            numRSenseValue.Size = new System.Drawing.Size(120, 20);
            numRSenseValue.TabIndex = 3;
            numRSenseValue.Value = new decimal(new int[4]
            {
                1,
                0,
                0,
                65536
            });
            numRSenseValue.ValueChanged += new System.EventHandler(numRSenseValue_ValueChanged);
            lblVoutScaleFactor.AutoSize = true;
            lblVoutScaleFactor.Location = new System.Drawing.Point(16, 50);
            lblVoutScaleFactor.Name = StringTable.Get(408240);
            lblVoutScaleFactor.Size = new System.Drawing.Size(136, 13);
            lblVoutScaleFactor.TabIndex = 2;
            lblVoutScaleFactor.Text = StringTable.Get(413950);
            lblVoutScaleFactor.Click += new System.EventHandler(lblVoutScaleFactor_Click);
            numGpio2OffsetValue.DecimalPlaces = 7;
            numGpio2OffsetValue.Location = new System.Drawing.Point(207, 129);
            numGpio2OffsetValue.Margin = new System.Windows.Forms.Padding(4);
            numGpio2OffsetValue.Minimum = new decimal(new int[4]
            {
                100,
                0,
                0,
                -2147483648
            });
            numGpio2OffsetValue.Name = StringTable.Get(414000);
            numGpio2OffsetValue.Size = new System.Drawing.Size(160, 20);
            numGpio2OffsetValue.TabIndex = 28;
            numGpio2OffsetValue.ValueChanged += new System.EventHandler(numGpio2OffsetValue_ValueChanged);
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(203, 109);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = StringTable.Get(34948);
            label2.Size = new System.Drawing.Size(86, 13);
            label2.TabIndex = 27;
            label2.Text = StringTable.Get(414042);
            numGpio2ScaleFactor.DecimalPlaces = 7;
            numGpio2ScaleFactor.Location = new System.Drawing.Point(20, 129);
            numGpio2ScaleFactor.Margin = new System.Windows.Forms.Padding(4);
            numGpio2ScaleFactor.Minimum = new decimal(new int[4]
            {
                100,
                0,
                0,
                -2147483648
            });
            numGpio2ScaleFactor.Name = StringTable.Get(414078);
            numGpio2ScaleFactor.Size = new System.Drawing.Size(160, 20);
            numGpio2ScaleFactor.TabIndex = 26;
            numGpio2ScaleFactor.Value = new decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            numGpio2ScaleFactor.ValueChanged += new System.EventHandler(numGpio2ScaleFactor_ValueChanged);
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(16, 109);
            label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label3.Name = StringTable.Get(53266);
            label3.Size = new System.Drawing.Size(102, 13);
            label3.TabIndex = 25;
            label3.Text = StringTable.Get(414120);
            numGPIO3OffsetValue.DecimalPlaces = 7;
            numGPIO3OffsetValue.Location = new System.Drawing.Point(210, 175);
            numGPIO3OffsetValue.Margin = new System.Windows.Forms.Padding(4);
            numGPIO3OffsetValue.Minimum = new decimal(new int[4]
            {
                100,
                0,
                0,
                -2147483648
            });
            numGPIO3OffsetValue.Name = StringTable.Get(414160);
            numGPIO3OffsetValue.Size = new System.Drawing.Size(160, 20);
            numGPIO3OffsetValue.TabIndex = 32;
            numGPIO3OffsetValue.ValueChanged += new System.EventHandler(numGPIO3OffsetValue_ValueChanged);
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(203, 155);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = StringTable.Get(53294);
            label4.Size = new System.Drawing.Size(86, 13);
            label4.TabIndex = 31;
            label4.Text = StringTable.Get(414202);
            numGPIO3ScaleFactor.DecimalPlaces = 7;
            numGPIO3ScaleFactor.Location = new System.Drawing.Point(19, 176);
            numGPIO3ScaleFactor.Margin = new System.Windows.Forms.Padding(4);
            numGPIO3ScaleFactor.Minimum = new decimal(new int[4]
            {
                100,
                0,
                0,
                -2147483648
            });
            numGPIO3ScaleFactor.Name = StringTable.Get(414238);
            numGPIO3ScaleFactor.Size = new System.Drawing.Size(160, 20);
            numGPIO3ScaleFactor.TabIndex = 30;
            numGPIO3ScaleFactor.Value = new decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            numGPIO3ScaleFactor.ValueChanged += new System.EventHandler(numGPIO3ScaleFactor_ValueChanged);
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(16, 155);
            label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label5.Name = StringTable.Get(324840);
            label5.Size = new System.Drawing.Size(102, 13);
            label5.TabIndex = 29;
            label5.Text = StringTable.Get(414280);
            base.Controls.Add(numGPIO3OffsetValue);
            base.Controls.Add(label4);
            base.Controls.Add(numGPIO3ScaleFactor);
            base.Controls.Add(label5);
            base.Controls.Add(numGpio2OffsetValue);
            base.Controls.Add(label2);
            base.Controls.Add(numGpio2ScaleFactor);
            base.Controls.Add(label3);
            base.Controls.Add(numRSenseValue);
            base.Controls.Add(lblVoutScaleFactor);
            base.Controls.Add(label1);
            base.Name = StringTable.Get(493942);
            base.Size = new System.Drawing.Size(377, 280);
            ((System.ComponentModel.ISupportInitialize)numRSenseValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)numGpio2OffsetValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)numGpio2ScaleFactor).EndInit();
            ((System.ComponentModel.ISupportInitialize)numGPIO3OffsetValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)numGPIO3ScaleFactor).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
