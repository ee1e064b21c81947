/*
 * Shows setup for one device page: a numeric box mirrors the chip's HS_RSense1Value in both
 * directions, and a continuous mode writes an ADC select byte to the device once per second. The
 * host passes the page in through SetSelectedPage, and until then _page is null, so the handlers
 * leave the chip alone. Checking chkContinuous enables tmrContinuous. Each tick confirms the link
 * with isConnectedToChip, reads the live select value from the page's working modes, and writes it
 * over SMBus inside a temporary connection and mux connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class LTM3360SetupControl : UserControl, IItemSetupControl 
    {
        private Size _normalSize = new Size(227, 164);

        public LTM3360SetupControl()
        {
            InitializeComponent();
            // Both pages are still built and kept as fields, but the user never sees them.
            tabControl1.TabPages.Remove(tabPage3);
            tabControl1.TabPages.Remove(tabPage4);
            // The designer starts this timer enabled; turning it off here means ticks begin only
            // once the continuous box is checked.
            tmrContinuous.Enabled = false;
         }
        Label lblNote;

        /// <summary>
        /// Null until SetSelectedPage runs; updateView, numRSense1_ValueChanged and
        /// isConnectedToChip each test it before reaching the chip.
        /// </summary>
        private IDevicePage _page;



        #region IItemSetupControl Members

        /// <summary>
        /// The box is refreshed from the new page's chip at once. If that changes the shown value,
        /// ValueChanged fires and writes the same number straight back to the chip.
        /// </summary>
        public void SetSelectedPage(IDevicePage page)
        {
            _page = page;
            updateView();
        }
      #endregion
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            updateSettings();
        }

        private void updateSettings()
        {
        }

        #region private

        void updateView()
        {
            if (_page != null)
            {
                // A value outside 1–100000 makes NumericUpDown throw. Setting Value raises
                // ValueChanged only when it differs from the current value.
                numRSense1Value.Value = (decimal)_page.Chip.HS_RSense1Value;
            }
        }
                #endregion
        #region components dudes

        private void numRSense1_ValueChanged(object sender, EventArgs e)
        {
           if (_page != null)
           {
                _page.Chip.HS_RSense1Value = (float)numRSense1Value.Value;
               // This does not loop: the value is a whole number (for example 10000), so the float
               // round-trip gives back the same decimal and ValueChanged is not raised again.
               updateView();
           }
        }
        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }
        #endregion
        #region Continous


        private void chkContinuous_CheckedChanged(object sender, EventArgs e)
        {
            // Checking starts the 1000 ms timer, so the first write comes about one second later
            // rather than at once. Unchecking stops further ticks.
            tmrContinuous.Enabled = chkContinuous.Checked;
        }

        private void tmrContinuous_Tick(object sender, EventArgs e)
        {
            // The checkbox is checked again because a tick already queued can run after the timer
            // is stopped.
            if (chkContinuous.Checked && isConnectedToChip())
            {
                // The field is looked up by the command's Name. A missing field, or one with no
                // current value, makes the tick do nothing rather than fail.
                FieldValuePair Fvp = _page.WorkingModes.GetFieldValuePair(CltPmbusCommand.ADC_SELECT_LIVE_LTM3360.Name);

                if (Fvp != null && Fvp.CurrentValue != null)
                {
                    ushort myselect_value = Fvp.CurrentValue.RawUShortVal;

                    // The connections are released in reverse order, the mux first, once the
                    // single write finishes.
                    using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                    {
                        using (_page.Chip.UsingTemporaryMuxConnection)
                        {
                            // Only the low 8 bits of the raw value are sent, so 0x0103 goes out as
                            // 0x03.
                            _page.Transport.SmBusTransport.WriteByte(_page.Address, CltPmbusCommand.ADC_SELECT_LTM3360, (byte)myselect_value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the page, its working modes and its chip all exist, the chip
        /// reports found, online and communication enabled, and the application controller reports
        /// the system online. The &amp;&amp; chain stops at the first false, so later members are
        /// not read.
        /// </summary>
        private bool isConnectedToChip()
        {
            bool connected = false;
            // Any exception while reading this chain turns continuous mode off, so the next tick
            // does not hit the same failure.
            try
            {
                connected = _page != null
                    && _page.WorkingModes != null
                    && _page.Chip != null
                    && _page.Chip.Found
                    && _page.Chip.Online
                    && _page.Chip.EnableCommunication
                    && ObjectFactory.GetInstance<IApplicationController>().SystemOnline;
            }
            catch
            {
                connected = false;
                // When the box was checked, clearing it raises CheckedChanged, which already stops
                // the timer. The next line also stops it when the box was not checked.
                chkContinuous.Checked = false;
                tmrContinuous.Enabled = false;
            }
            return connected;
        }
        #endregion

        private IContainer components;
        private NumericUpDown numRSense1Value;
        private Label label2;
        private GroupBox groupBox1;
        private Label label9;
        private NumericUpDown numK2DrnsScaleFactor;
        private NumericUpDown numK1RtnsScaleFactor;
        private GroupBox groupBox2;
        private Label label5;
        private PictureBox pictureBox1;
        private ToolTip toolTip1;
        private Label label4;
        private Label label6;
        private SafeTabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private CheckBox chkContinuous;
        private Timer tmrContinuous;

        /// <summary>
        /// The components container owns toolTip1 and tmrContinuous, so disposing it also stops the
        /// timer.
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
        /// ValueChanged is attached to numRSense1Value only after its default of 10000 is set, so
        /// building the control does not run the handler. The K1 and K2 boxes and their labels are
        /// created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.numRSense1Value = new NumericUpDown();
            this.numK2DrnsScaleFactor = new NumericUpDown();
            this.numK1RtnsScaleFactor = new NumericUpDown();
            this.tabControl1 = new SafeTabControl();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.chkContinuous = new CheckBox();
            this.lblNote = new Label();
            this.label2 = new Label();
            this.tabPage2 = new TabPage();
            this.groupBox2 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label9 = new Label();
            this.label5 = new Label();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.tmrContinuous = new Timer(this.components);
            ((ISupportInitialize)(this.numRSense1Value)).BeginInit();
            ((ISupportInitialize)(this.numK2DrnsScaleFactor)).BeginInit();
            ((ISupportInitialize)(this.numK1RtnsScaleFactor)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // numRSense1Value
            // 
            this.numRSense1Value.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.numRSense1Value.Location = new Point(18, 43);
            this.numRSense1Value.Margin = new Padding(4);
            this.numRSense1Value.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numRSense1Value.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRSense1Value.Name = nameof(numRSense1Value);
            this.numRSense1Value.Size = new Size(86, 20);
            this.numRSense1Value.TabIndex = 28;
            this.numRSense1Value.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numRSense1Value.ValueChanged += new EventHandler(this.numRSense1_ValueChanged);
            // 
            // numK2DrnsScaleFactor
            // 
            this.numK2DrnsScaleFactor.DecimalPlaces = 4;
            this.numK2DrnsScaleFactor.Location = new Point(187, 39);
            this.numK2DrnsScaleFactor.Maximum = new decimal(new int[] { -1530494976, 232830, 0, 0 });
            this.numK2DrnsScaleFactor.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numK2DrnsScaleFactor.Name = nameof(numK2DrnsScaleFactor);
            this.numK2DrnsScaleFactor.Size = new Size(85, 20);
            this.numK2DrnsScaleFactor.TabIndex = 39;
            this.numK2DrnsScaleFactor.Value = new decimal(new int[] { 40, 0, 0, 0 });
            this.numK2DrnsScaleFactor.Visible = false;
            // 
            // numK1RtnsScaleFactor
            // 
            this.numK1RtnsScaleFactor.DecimalPlaces = 4;
            this.numK1RtnsScaleFactor.Location = new Point(32, 36);
            this.numK1RtnsScaleFactor.Maximum = new decimal(new int[] { -1530494976, 232830, 0, 0 });
            this.numK1RtnsScaleFactor.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numK1RtnsScaleFactor.Name = nameof(numK1RtnsScaleFactor);
            this.numK1RtnsScaleFactor.Size = new Size(84, 20);
            this.numK1RtnsScaleFactor.TabIndex = 37;
            this.numK1RtnsScaleFactor.Value = new decimal(new int[] { 40, 0, 0, 0 });
            this.numK1RtnsScaleFactor.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = nameof(tabControl1);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(477, 522);
            this.tabControl1.TabIndex = 49;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = nameof(tabPage1);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(469, 496);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkContinuous);
            this.groupBox1.Controls.Add(this.numRSense1Value);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(3, 6);
            this.groupBox1.Name = nameof(groupBox1);
            this.groupBox1.Size = new Size(274, 280);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // chkContinuous
            // 
            this.chkContinuous.AutoSize = true;
            this.chkContinuous.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkContinuous.Location = new Point(18, 84);
            this.chkContinuous.Name = nameof(chkContinuous);
            this.chkContinuous.Size = new Size(235, 17);
            this.chkContinuous.TabIndex = 29;
            this.chkContinuous.UseVisualStyleBackColor = true;
            this.chkContinuous.CheckedChanged += new EventHandler(this.chkContinuous_CheckedChanged);
            // 
            // lblNote
            // 
            this.lblNote.Location = new Point(16, 104);
            this.lblNote.Name = nameof(lblNote);
            this.lblNote.Size = new Size(229, 119);
            this.lblNote.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(16, 26);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = nameof(label2);
            this.label2.Size = new Size(112, 13);
            this.label2.TabIndex = 27;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = nameof(tabPage2);
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(469, 496);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Controls.Add(this.numK2DrnsScaleFactor);
            this.groupBox2.Controls.Add(this.numK1RtnsScaleFactor);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(3, 3);
            this.groupBox2.Name = nameof(groupBox2);
            this.groupBox2.Size = new Size(463, 490);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Enter += new EventHandler(this.groupBox2_Enter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(6, 3);
            this.pictureBox1.Name = nameof(pictureBox1);
            this.pictureBox1.Size = new Size(451, 466);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 45;
            this.pictureBox1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(184, 22);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = nameof(label6);
            this.label6.Size = new Size(76, 13);
            this.label6.TabIndex = 48;
            this.label6.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(29, 21);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = nameof(label4);
            this.label4.Size = new Size(75, 13);
            this.label4.TabIndex = 29;
            this.label4.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(7, 38);
            this.label9.Name = nameof(label9);
            this.label9.Size = new Size(25, 13);
            this.label9.TabIndex = 41;
            this.label9.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(161, 41);
            this.label5.Name = nameof(label5);
            this.label5.Size = new Size(25, 13);
            this.label5.TabIndex = 44;
            this.label5.Visible = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = nameof(tabPage3);
            this.tabPage3.Size = new Size(469, 496);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = nameof(tabPage4);
            this.tabPage4.Size = new Size(469, 496);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tmrContinuous
            // 
            this.tmrContinuous.Enabled = true;
            this.tmrContinuous.Interval = 1000;
            this.tmrContinuous.Tick += new EventHandler(this.tmrContinuous_Tick);
            // 
            // LTM3360SetupControl
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Name = nameof(LTM3360SetupControl);
            this.Size = new Size(477, 522);
            ((ISupportInitialize)(this.numRSense1Value)).EndInit();
            ((ISupportInitialize)(this.numK2DrnsScaleFactor)).EndInit();
            ((ISupportInitialize)(this.numK1RtnsScaleFactor)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
