/*
 * Shows a battery gauge with text labels around it: the current value in hex and as a percent on
 * the side, and the ends of the range in hex. The Minimum, Maximum and Value properties pass
 * straight through to the inner gauge. Each setter also rewrites its own hex label and then calls
 * setPercent to refresh the percent label. The setters write to labels created in
 * InitializeComponent, so the constructor must run it first. The 0% and 100% labels are set once
 * and never change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BatteryGauge
{
	public class AnnotatedBatteryGauge : System.Windows.Forms.UserControl
	{
        private System.ComponentModel.IContainer components;
        private BatteryGaugeControl batteryGauge;
        private Label maxHexLabel;
        private Label minHexLabel;
        private Label valueHexLabel;
        private Label minPercentLabel;
        private Label maxPercentLabel;
        private Label valuePercentLabel;

        public AnnotatedBatteryGauge()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Invalidating on resize makes the control repaint at its new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            Invalidate();
            base.OnSizeChanged(e);
        }

        public int Minimum
        {
            get { return batteryGauge.Minimum; }
            set
            {
                batteryGauge.Minimum = value;
                // The hex text is uppercase with no leading zeros, so 255 shows as "0xFF" followed
                // by a line break.
                minHexLabel.Text = "0x" + value.ToString("X") + "\r\n";
                setPercent();
            }
        }

        public int Maximum
        {
            get { return batteryGauge.Maximum; }
            set
            {
                batteryGauge.Maximum = value;
                maxHexLabel.Text = "0x" + value.ToString("X") + "\r\n";
                setPercent();
            }
        }

        public int Value
        {
            get { return batteryGauge.Value; }
            set
            {
                batteryGauge.Value = value;
                valueHexLabel.Text = value.ToString("X") + "\r\n";
                setPercent();
            }
        }

        private void setPercent()
        {
            int val;
            // The 100.0 factor makes the division floating point, and the cast truncates toward
            // zero; for example, Minimum 0, Maximum 200 and Value 51 give 100.0 * 51 / 200 = 25.5,
            // shown as "25%".
            val = (int)(100.0 * (batteryGauge.Value - batteryGauge.Minimum) / (batteryGauge.Maximum - batteryGauge.Minimum)); 
            valuePercentLabel.Text = val.ToString() + "%";
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.maxHexLabel = new System.Windows.Forms.Label();
            this.minHexLabel = new System.Windows.Forms.Label();
            this.valueHexLabel = new System.Windows.Forms.Label();
            this.minPercentLabel = new System.Windows.Forms.Label();
            this.maxPercentLabel = new System.Windows.Forms.Label();
            this.valuePercentLabel = new System.Windows.Forms.Label();
            this.batteryGauge = new BatteryGauge.BatteryGaugeControl();
            this.SuspendLayout();
            // 
            // maxHexLabel
            // 
            this.maxHexLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.maxHexLabel.Location = new System.Drawing.Point(115, 8);
            this.maxHexLabel.Name = "maxHexLabel";
            this.maxHexLabel.Size = new System.Drawing.Size(61, 13);
            this.maxHexLabel.TabIndex = 2;
            this.maxHexLabel.Text = "0x0";
            // 
            // minHexLabel
            // 
            this.minHexLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.minHexLabel.Location = new System.Drawing.Point(115, 148);
            this.minHexLabel.Name = "minHexLabel";
            this.minHexLabel.Size = new System.Drawing.Size(55, 13);
            this.minHexLabel.TabIndex = 2;
            this.minHexLabel.Text = "0x0";
            // 
            // valueHexLabel
            // 
            this.valueHexLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueHexLabel.Location = new System.Drawing.Point(119, 51);
            this.valueHexLabel.Name = "valueHexLabel";
            this.valueHexLabel.Size = new System.Drawing.Size(45, 70);
            this.valueHexLabel.TabIndex = 3;
            this.valueHexLabel.Text = "0";
            this.valueHexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // minPercentLabel
            // 
            this.minPercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.minPercentLabel.AutoSize = true;
            this.minPercentLabel.Location = new System.Drawing.Point(17, 147);
            this.minPercentLabel.Name = "minPercentLabel";
            this.minPercentLabel.Size = new System.Drawing.Size(24, 13);
            this.minPercentLabel.TabIndex = 2;
            this.minPercentLabel.Text = "0%";
            this.minPercentLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // maxPercentLabel
            // 
            this.maxPercentLabel.AutoSize = true;
            this.maxPercentLabel.Location = new System.Drawing.Point(6, 9);
            this.maxPercentLabel.Name = "maxPercentLabel";
            this.maxPercentLabel.Size = new System.Drawing.Size(36, 13);
            this.maxPercentLabel.TabIndex = 2;
            this.maxPercentLabel.Text = "100%";
            this.maxPercentLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // valuePercentLabel
            // 
            this.valuePercentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.valuePercentLabel.Location = new System.Drawing.Point(6, 51);
            this.valuePercentLabel.Name = "valuePercentLabel";
            this.valuePercentLabel.Size = new System.Drawing.Size(33, 69);
            this.valuePercentLabel.TabIndex = 2;
            this.valuePercentLabel.Text = "0%";
            this.valuePercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // batteryGauge
            // 
            this.batteryGauge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.batteryGauge.Location = new System.Drawing.Point(39, 4);
            this.batteryGauge.Maximum = 1;
            this.batteryGauge.Minimum = 0;
            this.batteryGauge.Name = "batteryGauge";
            this.batteryGauge.Size = new System.Drawing.Size(78, 159);
            this.batteryGauge.TabIndex = 0;
            this.batteryGauge.Value = 0;
            // 
            // AnnotatedBatteryGauge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.batteryGauge);
            this.Controls.Add(this.valuePercentLabel);
            this.Controls.Add(this.maxPercentLabel);
            this.Controls.Add(this.maxHexLabel);
            this.Controls.Add(this.minHexLabel);
            this.Controls.Add(this.valueHexLabel);
            this.Controls.Add(this.minPercentLabel);
            this.MinimumSize = new System.Drawing.Size(112, 136);
            this.Name = "AnnotatedBatteryGauge";
            this.Size = new System.Drawing.Size(170, 184);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

      protected override void Dispose(bool disposing)
      {
        if (disposing)
        {
          if (components != null) 
          {
            components.Dispose();
          }
        }
        base.Dispose(disposing);
      }
    }



}
