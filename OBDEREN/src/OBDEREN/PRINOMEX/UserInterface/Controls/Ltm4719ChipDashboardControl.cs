/*
 * Shows an LTM4719 chip's battery state on a charge gauge, a peak-voltage dial, an average-current
 * dial and an impedance label. UpdateChipStatus reads registers from the chip's first device page
 * and converts them to display units. It writes each control only when its value differs from the
 * one cached in the matching _prev field. The SizeChanged handler re-stacks the labels and dials
 * vertically, and InitializeComponent builds all children before the constructor touches them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Ltm4719ChipDashboardControl : UserControl, ChipDashboard.IChipDashboardControl
    {
        /// <summary>
        /// Last values written to each control, compared by exact equality so repeated readings
        /// skip redrawing; _prevCurrent also feeds the current dial's rescale rule.
        /// </summary>
        private double _prevPercentage;
        private double _prevVoltage;
        private double _prevCurrent;
        private double _prevImpedance;

        private IContainer components;
        private Label lblVoltage;
        private BatteryGauge.BatteryGaugeControl batteryGaugeControl1;
        private BackgroundWorker backgroundWorker1;
        private DialIndicator.DialIndicatorControl dialVoltage;
        private DialIndicator.DialIndicatorControl dialCurrent;
        private Label lblCurrent;
        private Label lblImpedance;
        private Label lblOhms;
        private DigitalDisplay.DigitalDisplayControl digitalOhms;
        private DigitalDisplay.GradientPanel gradientPanel1;

        public Ltm4719ChipDashboardControl() {

            // -1 differs from any first reading except exactly -1, so the first update writes
            // every control.
            _prevPercentage = _prevVoltage = _prevCurrent = _prevImpedance = -1;
            InitializeComponent();
            // Runs after InitializeComponent because that method creates digitalOhms; it replaces
            // the "0.00" set there.
            digitalOhms.DigitText = "8888.88";
        }

        public void UpdateChipStatus(ChipDashboard.ColorMap colorMap, IChip chip)
        {
            // Only the first device page is read, so the chip must expose at least one.
            var devicePage = chip.DevicePages[0];
            var workingModes = devicePage.WorkingModes;

            double batteryAmps = 0;
            double batteryCharge = 0;
            // Scaled by 1000 to match the "mΩ" text on lblOhms; it is computed on every call
            // whether or not the battery register below is present.
            double batteryOhms = Ltm4719helpers.BatteryImpedanceOhms(workingModes) * 1000;
            double peakAmps = Ltm4719helpers.iPeakAmps(workingModes);
            double vin_peak = 0;

            // A null pair means the working modes hold no such register.
            var fvp = workingModes.GetFieldValuePair(CltPmbusCommand.BATTERY_STATUS_LTM4719.Name);

            // Without this register, charge and current stay 0.
            if (fvp != null)
            {
                var accumChargeModel = fvp.RegModel as Ltm4719AccumChargeRegModel;
                batteryCharge = accumChargeModel.GetBatteryPercentage(false);
                // Scaled to milliamps to match the dial's "mA" suffix.
                batteryAmps = accumChargeModel.GetAvgCurrentAmps() * 1000;
            }

            // Without this register vin_peak stays 0, so the voltage dial drops to 0.
            fvp = workingModes.GetFieldValuePair(CltPmbusCommand.VIN_PEAK_OFF_LTM4719.Name);

            if (fvp != null)
            {
                var peakVinRegModel = fvp.RegModel as Ltm4719VoltageRegModel;
                vin_peak = peakVinRegModel.RealWorldValue;
            }

            if (batteryCharge != _prevPercentage)
            {
                // The gauge runs 0–1000, so the charge is scaled by ten to keep a tenth of a
                // percent, e.g. 75.3 becomes 753.
                batteryGaugeControl1.Value = (int)Math.Round(batteryCharge * 10);
                _prevPercentage = batteryCharge;
            }

            if (vin_peak != _prevVoltage)
            {
                if (vin_peak > dialVoltage.Maximum)
                {
                    // Rounds up to a whole volt with one label per volt, e.g. 7.2 V gives Maximum
                    // 8 and 8 labels. The dial never shrinks back.
                    var newVolume = (int)Math.Ceiling(vin_peak);
                    dialVoltage.Maximum = newVolume;
                    dialVoltage.NumLabels = newVolume;
                }
                dialVoltage.Value = vin_peak;
                _prevVoltage = vin_peak;
            }

            if (batteryAmps != _prevCurrent)
            {
                // The current dial rescales only when both this reading and the previous distinct
                // one exceed Maximum. It then rounds up to a multiple of ten with one label per
                // ten, e.g. 123 mA gives Maximum 130 and 13 labels.
                if (batteryAmps > dialCurrent.Maximum && _prevCurrent > dialCurrent.Maximum)
                {
                    var newVolume = (int)Math.Ceiling(batteryAmps / 10);
                    dialCurrent.Maximum = newVolume * 10;
                    dialCurrent.NumLabels = newVolume;
                }
                dialCurrent.Value = batteryAmps;
                _prevCurrent = batteryAmps;
            }

            if (batteryOhms != _prevImpedance)
            { 
                // Values from 9999.5 up show one decimal instead of two, e.g. 12345.678 shows as
                // "12,345.7 mΩ".
                if (batteryOhms >= 9999.5)
                    lblOhms.Text = string.Format("{0:N1} mΩ", batteryOhms);
                else
                    lblOhms.Text = string.Format("{0:N2} mΩ", batteryOhms);

                _prevImpedance = batteryOhms;
            }
        }

        /// <summary>
        /// Only vertical positions change here; widths follow the dials' left and right anchors.
        /// </summary>
        private void Ltm4719ChipDashboardControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                lblVoltage.Top = 15;
                // Each dial band gets half the space left, e.g. height 272 gives (272-15-13-18)/2
                // = 113, a dial height of 85.
                int height = (ClientSize.Height - lblVoltage.Top - lblImpedance.Height - 18) / 2;

                // Keeps each dial at least 67 pixels tall.
                height = Math.Max(height, 95);

                dialVoltage.Top = lblVoltage.Top + lblVoltage.Height + 4;
                dialVoltage.Height = height - 28;
                // The current band starts one band below the voltage label, e.g. 15 + 113 = 128 at
                // the default height.
                lblCurrent.Top = lblVoltage.Top + height;
                dialCurrent.Top = lblCurrent.Top + lblCurrent.Height + 4;
                dialCurrent.Height = height - 28;

                // A 3-pixel gap separates the impedance row, and lblOhms (22 pixels tall) sits 4
                // pixels above lblImpedance's top.
                lblImpedance.Top = lblCurrent.Top + height + 3;
                lblOhms.Top = lblImpedance.Top - 4;
            }
            catch
            {
               // needed to eat the exceptions that happen as a result of layout
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base class disposes the
            // control and its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the children inside SuspendLayout/ResumeLayout so layout runs once.
        /// It sets starting ranges of 0–6 V and 0–100 mA, which UpdateChipStatus may widen. The
        /// gauge starts at 750, shown as 75.0 %, until the first update.
        /// </summary>
        private void InitializeComponent()
        {
            lblVoltage = new Label();
            backgroundWorker1 = new BackgroundWorker();
            lblCurrent = new Label();
            lblImpedance = new Label();
            lblOhms = new Label();
            gradientPanel1 = new DigitalDisplay.GradientPanel();
            digitalOhms = new DigitalDisplay.DigitalDisplayControl();
            dialCurrent = new DialIndicator.DialIndicatorControl();
            dialVoltage = new DialIndicator.DialIndicatorControl();
            batteryGaugeControl1 = new BatteryGauge.BatteryGaugeControl();
            gradientPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblVoltage
            // 
            lblVoltage.AutoSize = true;
            lblVoltage.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblVoltage.Location = new Point(121, 18);
            lblVoltage.Name = "lblVoltage";
            lblVoltage.Size = new Size(74, 13);
            lblVoltage.TabIndex = 0;
            lblVoltage.Text = "Peak Voltage";
            // 
            // lblCurrent
            // 
            lblCurrent.AutoSize = true;
            lblCurrent.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCurrent.Location = new Point(121, 124);
            lblCurrent.Name = "lblCurrent";
            lblCurrent.Size = new Size(174, 13);
            lblCurrent.TabIndex = 5;
            lblCurrent.Text = "Average Battery Current";
            // 
            // lblImpedance
            // 
            lblImpedance.AutoSize = true;
            lblImpedance.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblImpedance.Location = new Point(121, 234);
            lblImpedance.Name = "lblImpedance";
            lblImpedance.Size = new Size(117, 13);
            lblImpedance.TabIndex = 6;
            lblImpedance.Text = "Battery Impedance";
            // 
            // lblOhms
            // 
            lblOhms.BackColor = Color.Black;
            lblOhms.Font = new Font(DefaultFont.FontFamily, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblOhms.ForeColor = Color.Yellow;
            lblOhms.Location = new Point(242, 230);
            lblOhms.Name = "lblOhms";
            lblOhms.Size = new Size(115, 22);
            lblOhms.TabIndex = 9;
            lblOhms.Text = "0.00 Ω";
            lblOhms.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gradientPanel1
            // 
            gradientPanel1.BorderColor = Color.Transparent;
            gradientPanel1.Controls.Add(digitalOhms);
            gradientPanel1.GradientEndColor = Color.Black;
            gradientPanel1.GradientStartColor = Color.FromArgb(0, 96, 0);
            gradientPanel1.Image = null;
            gradientPanel1.ImageLocation = new Point(4, 4);
            gradientPanel1.Location = new Point(406, 244);
            gradientPanel1.Name = "gradientPanel1";
            gradientPanel1.RoundCornerRadius = 10;
            gradientPanel1.ShadowOffSet = 0;
            gradientPanel1.Size = new Size(78, 28);
            gradientPanel1.TabIndex = 7;
            gradientPanel1.Visible = false;
            // 
            // digitalOhms
            // 
            digitalOhms.BackColor = Color.Transparent;
            digitalOhms.DigitColor = Color.Yellow;
            digitalOhms.DigitText = "0.00";
            digitalOhms.Location = new Point(5, 5);
            digitalOhms.Name = "digitalOhms";
            digitalOhms.Size = new Size(58, 16);
            digitalOhms.TabIndex = 9;
            // 
            // dialCurrent
            // 
            dialCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dialCurrent.BorderStyle = BorderStyle.FixedSingle;
            dialCurrent.FractionalDigits = 2;
            dialCurrent.Location = new Point(117, 140);
            dialCurrent.Maximum = 100d;
            dialCurrent.Minimum = 0d;
            dialCurrent.Name = "dialCurrent";
            dialCurrent.NumLabels = 10;
            dialCurrent.ShowMidLabelDots = false;
            dialCurrent.Size = new Size(397, 77);
            dialCurrent.Suffix = "mA";
            dialCurrent.TabIndex = 1;
            dialCurrent.TriangleWidth = 10;
            dialCurrent.Value = 0d;
            dialCurrent.ValueColor = Color.Blue;
            dialCurrent.ValueTextColor = Color.Yellow;
            // 
            // dialVoltage
            // 
            dialVoltage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dialVoltage.BorderStyle = BorderStyle.FixedSingle;
            dialVoltage.FractionalDigits = 2;
            dialVoltage.Location = new Point(117, 34);
            dialVoltage.Maximum = 6d;
            dialVoltage.Minimum = 0d;
            dialVoltage.Name = "dialVoltage";
            dialVoltage.NumLabels = 6;
            dialVoltage.ShowMidLabelDots = true;
            dialVoltage.Size = new Size(397, 77);
            dialVoltage.Suffix = "V";
            dialVoltage.TabIndex = 4;
            dialVoltage.TriangleWidth = 10;
            dialVoltage.Value = 0d;
            dialVoltage.ValueColor = Color.Blue;
            dialVoltage.ValueTextColor = Color.Yellow;
            // 
            // batteryGaugeControl1
            // 
            batteryGaugeControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            batteryGaugeControl1.Font = new Font(DefaultFont.FontFamily, 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            batteryGaugeControl1.Location = new Point(20, 32);
            batteryGaugeControl1.Margin = new Padding(4, 4, 4, 4);
            batteryGaugeControl1.Maximum = 1000;
            batteryGaugeControl1.Minimum = 0;
            batteryGaugeControl1.MinimumSize = new Size(30, 40);
            batteryGaugeControl1.Name = "batteryGaugeControl1";
            batteryGaugeControl1.PercentColor = Color.Yellow;
            batteryGaugeControl1.Size = new Size(70, 217);
            batteryGaugeControl1.TabIndex = 1;
            batteryGaugeControl1.Value = 750;
            // 
            // Ltm4719ChipDashboardControl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblOhms);
            Controls.Add(gradientPanel1);
            Controls.Add(lblImpedance);
            Controls.Add(lblCurrent);
            Controls.Add(dialCurrent);
            Controls.Add(dialVoltage);
            Controls.Add(batteryGaugeControl1);
            Controls.Add(lblVoltage);
            Name = "Ltm4719ChipDashboardControl";
            Size = new Size(534, 272);
            SizeChanged += new EventHandler(Ltm4719ChipDashboardControl_SizeChanged);
            gradientPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
