/*
 * Edits the sense-resistor value of the selected page's chip through one numeric box.
 * SetSelectedPage stores the page and loads the box, and each edit writes back to the chip and
 * then reloads the box. The box shows the chip value times 1000.
 */
using System;
using System.Windows.Forms;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class OBDEREN4151SetupControl : UserControl, IItemSetupControl
    {
        /// <summary>
        /// Shows three decimals in steps of 0.001, from 0.01 to 100000; updateView throws if the
        /// scaled chip value falls outside that range.
        /// </summary>
        private NumericUpDown numRSenseValue;
        private Label lblVoutScaleFactor;
        /// <summary>
        /// Null until SetSelectedPage is called, and the handlers return early while it is null.
        /// </summary>
        private OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IDevicePage _page = null;
        private System.ComponentModel.IContainer components;

        public OBDEREN4151SetupControl()
        {
            InitializeComponent();
        }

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
            if (_page == null) return;
        }

        private void updateView()
        {
            if (_page == null) return;
            // For example, a chip value of 0.02 displays as 20.000.
            numRSenseValue.Value = (decimal)(_page.Chip.MonitorRSenseValue * 1000.0);
        }

        private void numRSenseValue_ValueChanged(object sender, EventArgs e)
        {
            if (_page == null) return;
            // Dividing by 1000 reverses the display scaling, so 20.000 stores 0.02.
            _page.Chip.MonitorRSenseValue = (float)numRSenseValue.Value / 1000.0f;
            // Reloading shows the value as stored after the float conversion, and ValueChanged
            // fires again only if that changes the box.
            updateView();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are disposed, and only when disposing explicitly.
            if (disposing && (components != null))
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
			((System.ComponentModel.ISupportInitialize)(this.numRSenseValue)).BeginInit();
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
            131072});
			this.numRSenseValue.Name = "numRSenseValue";
			this.numRSenseValue.Size = new System.Drawing.Size(120, 20);
			this.numRSenseValue.TabIndex = 3;
			this.numRSenseValue.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numRSenseValue.ValueChanged += new System.EventHandler(this.numRSenseValue_ValueChanged);
			// 
			// lblVoutScaleFactor
			// 
			this.lblVoutScaleFactor.AutoSize = true;
			this.lblVoutScaleFactor.Location = new System.Drawing.Point(16, 50);
			this.lblVoutScaleFactor.Name = "lblVoutScaleFactor";
			this.lblVoutScaleFactor.Size = new System.Drawing.Size(334, 13);
			this.lblVoutScaleFactor.TabIndex = 2;
			this.lblVoutScaleFactor.Text = "Monitor RSense Factor (mOhms)";
			// 
			// OBDEREN4151SetupControl
			// 
			this.Controls.Add(this.numRSenseValue);
			this.Controls.Add(this.lblVoutScaleFactor);
			this.Name = "OBDEREN4151SetupControl";
			this.Size = new System.Drawing.Size(377, 280);
			((System.ComponentModel.ISupportInitialize)(this.numRSenseValue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
    }
}
