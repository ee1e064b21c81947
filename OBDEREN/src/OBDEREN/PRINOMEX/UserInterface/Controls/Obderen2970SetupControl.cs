/*
 * A Windows Forms control for editing the scale factor, offset factor and unit name of four chip
 * items on a selected device page. SetSelectedPage stores the page in _page and calls updateView,
 * which copies the chip's values into the boxes. Each box's change handler writes the edited value
 * back to _page.Chip. The NumericUpDown handlers then read the stored value back into the box. The
 * handlers share _page, and all of them do nothing until a page has been set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Maps four controls per column to chip items 0–3 in this order: Ch0A, Ch0B, Ch1A, Ch1B. A new
    /// row must use the same Item index in its handler and in updateView.
    /// </summary>
    public class Obderen2970SetupControl : UserControl, IItemSetupControl
    {
        /// <summary>
        /// Holds the page being edited. Every handler writes to it and does nothing while it is
        /// null.
        /// </summary>
        private IDevicePage _page;

        #region Constructor

        /// <summary>
        /// Until SetSelectedPage is called, the boxes show the values set by InitializeComponent:
        /// scale 1, offset 0 and an empty unit.
        /// </summary>
        public Obderen2970SetupControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Events
        private void numScaleCh0A_ValueChanged(object sender, EventArgs e)
        {
            // The sender is cast with "as", so this handler works only for a NumericUpDown. Wired
            // to any other control, num is null and the next use throws.
            NumericUpDown num = sender as NumericUpDown;

            // This guard is needed because InitializeComponent sets the scale boxes to 1, which
            // raises ValueChanged before any page is selected.
            if (_page != null)
            {
                // The page setter may not keep the value exactly as entered, so the stored value
                // is read back into the box. If the two are equal, NumericUpDown raises no further
                // ValueChanged. If they differ, this handler runs once more with the stored value.
                // A read-back outside the box's ±100000 range throws ArgumentOutOfRangeException.
                _page.Chip.Item0ScaleFactor = (double)num.Value;
                num.Value = (decimal)_page.Chip.Item0ScaleFactor;
            }
        }

        /// <summary>
        /// Works the same way as the Ch0A handler, but for item 1. For example, typing 2.5 writes
        /// 2.5 to Item1ScaleFactor and reads 2.5 back. The values are equal, so ValueChanged is not
        /// raised again.
        /// </summary>
        private void numScaleCh0B_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;

            if (_page != null)
            {
                _page.Chip.Item1ScaleFactor = (double)num.Value;
                // If the stored value is NaN or infinite, the cast to decimal throws
                // OverflowException before the box range is checked.
                num.Value = (decimal)_page.Chip.Item1ScaleFactor;
            }
        }

        /// <summary>
        /// Handles item 2, the Ch1A row, which is the third row on screen.
        /// </summary>
        private void numScaleCh1A_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;

            if (_page != null)
            {
                _page.Chip.Item2ScaleFactor = (double)num.Value;
                num.Value = (decimal)_page.Chip.Item2ScaleFactor;
            }
        }

        /// <summary>
        /// Handles item 3, the Ch1B row, which is the bottom row on screen.
        /// </summary>
        private void numScaleCh1B_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;

            if (_page != null)
            {
                _page.Chip.Item3ScaleFactor = (double)num.Value;
                num.Value = (decimal)_page.Chip.Item3ScaleFactor;
            }
        }

        /// <summary>
        /// InitializeComponent gives the offset boxes no starting value, so they start at 0. Unlike
        /// the scale boxes, they raise no ValueChanged during construction.
        /// </summary>
        private void numOffsetCh0A_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;

            if (_page != null)
            {
                _page.Chip.Item0OffsetFactor = (double)num.Value;
                num.Value = (decimal)_page.Chip.Item0OffsetFactor;
            }
        }

        private void numOffsetCh0B_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;

            if (_page != null)
            {
                _page.Chip.Item1OffsetFactor = (double)num.Value;
                num.Value = (decimal)_page.Chip.Item1OffsetFactor;
            }
        }

        private void numOffsetCh1A_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;

            if (_page != null)
            {
                _page.Chip.Item2OffsetFactor = (double)num.Value;
                num.Value = (decimal)_page.Chip.Item2OffsetFactor;
            }
        }

        private void numOffsetCh1B_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown num = sender as NumericUpDown;

            if (_page != null)
            {
                _page.Chip.Item3OffsetFactor = (double)num.Value;
                num.Value = (decimal)_page.Chip.Item3OffsetFactor;
            }
        }

        /// <summary>
        /// Unlike the numeric handlers, this one does not read the unit name back. Whatever the
        /// chip stores is not shown again until updateView runs.
        /// </summary>
        private void txtUnitCh0A_TextChanged(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;

            if (_page != null)
            {
                // TextChanged fires on every keystroke, so each partial unit name is written to
                // the chip in turn. An empty box writes an empty name.
                _page.Chip.Item0UnitName = tbox.Text;
            }
        }

        private void txtUnitCh0B_TextChanged(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;

            if (_page != null)
            {
                _page.Chip.Item1UnitName = tbox.Text;
            }
        }

        private void txtUnitCh1A_TextChanged(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;

            if (_page != null)
            {
                _page.Chip.Item2UnitName = tbox.Text;
            }
        }

        private void txtUnitCh1B_TextChanged(object sender, EventArgs e)
        {
            TextBox tbox = sender as TextBox;

            if (_page != null)
            {
                _page.Chip.Item3UnitName = tbox.Text;
            }
        }
        #endregion

        #region IItemSetupControl Members

        /// <summary>
        /// Passing null keeps the previous page's values on screen, and later edits are then
        /// dropped.
        /// </summary>
        public void SetSelectedPage(IDevicePage page)
        {
            // The page must be assigned before updateView runs. The handlers raised by updateView
            // write to _page, so reversing these two lines would copy the new page's values into
            // the previous page.
            _page = page;
            updateView();
        }




        #endregion

        /// <summary>
        /// Each assignment raises the matching handler, which writes the same value back to the
        /// page and reads it again. Offsets load before scales, and units load last. Each chip
        /// value must lie within ±100000, or the conversion to decimal and the assignment to the
        /// box throw.
        /// </summary>
        private void updateView()
        {
            if (_page != null)
            {
                // Offsets load first, so each offset handler writes back to the new page before
                // any scale box changes.
                numOffsetCh0A.Value = (decimal)_page.Chip.Item0OffsetFactor;
                numOffsetCh0B.Value = (decimal)_page.Chip.Item1OffsetFactor;
                numOffsetCh1A.Value = (decimal)_page.Chip.Item2OffsetFactor;
                numOffsetCh1B.Value = (decimal)_page.Chip.Item3OffsetFactor;

                // If a scale box already holds the chip's value, for example 1 on a fresh control,
                // ValueChanged is not raised and that handler writes nothing.
                numScaleCh0A.Value = (decimal)_page.Chip.Item0ScaleFactor;
                numScaleCh0B.Value = (decimal)_page.Chip.Item1ScaleFactor;
                numScaleCh1A.Value = (decimal)_page.Chip.Item2ScaleFactor;
                numScaleCh1B.Value = (decimal)_page.Chip.Item3ScaleFactor;

                // Assigning a null unit name leaves the box empty. If the box already held text,
                // TextChanged then writes an empty string back to the chip. If the box was already
                // empty, the chip keeps null.
                txtUnitCh0A.Text = _page.Chip.Item0UnitName;
                txtUnitCh0B.Text = _page.Chip.Item1UnitName;
                txtUnitCh1A.Text = _page.Chip.Item2UnitName;
                txtUnitCh1B.Text = _page.Chip.Item3UnitName;
            }
        }

        /// <summary>
        /// Releases the components container, if there is one, and then the child controls through
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a components container, so this field stays null
            // and only base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form

        /// <summary>
        /// Holds designer-owned components. Child controls are released through the Controls
        /// collection instead.
        /// </summary>
        private IContainer components;
        private Label label10;
        private TextBox txtUnitCh0A;
        private NumericUpDown numOffsetCh0B;
        private Label label8;
        private NumericUpDown numScaleCh0B;
        private Label label9;
        private NumericUpDown numOffsetCh0A;
        private Label label1;
        private NumericUpDown numScaleCh0A;
        private Label lblVoutScaleFactor;
        private Label label2;
        private TextBox txtUnitCh0B;
        private Label label3;
        private TextBox txtUnitCh1B;
        private Label label4;
        private TextBox txtUnitCh1A;
        private NumericUpDown numOffsetCh1B;
        private Label label5;
        private NumericUpDown numScaleCh1B;
        private Label label6;
        private NumericUpDown numOffsetCh1A;
        private Label label7;
        private NumericUpDown numScaleCh1A;
        private Label label11;

        /// <summary>
        /// Lays the controls out in three columns: scale at x=9, offset at x=140 and unit at x=272.
        /// The rows sit at y=26, 65, 115 and 154 for items 0 to 3. Each NumericUpDown gets seven
        /// decimal places and a range of ±100000, set between BeginInit and EndInit. The handlers
        /// are attached as each box is configured, so setting a scale box's Value to 1 in the
        /// designer code raises its handler while _page is still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.label10 = new System.Windows.Forms.Label();
            this.txtUnitCh0A = new System.Windows.Forms.TextBox();
            this.numOffsetCh0B = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numScaleCh0B = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numOffsetCh0A = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numScaleCh0A = new System.Windows.Forms.NumericUpDown();
            this.lblVoutScaleFactor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUnitCh0B = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUnitCh1B = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUnitCh1A = new System.Windows.Forms.TextBox();
            this.numOffsetCh1B = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numScaleCh1B = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numOffsetCh1A = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numScaleCh1A = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetCh0B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScaleCh0B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetCh0A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScaleCh0A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetCh1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScaleCh1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetCh1A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScaleCh1A)).BeginInit();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(272, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 13);
            this.label10.TabIndex = 41;
            this.label10.Text = "Unit (";
            // 
            // txtUnitCh0A
            // 
            this.txtUnitCh0A.Location = new System.Drawing.Point(272, 26);
            this.txtUnitCh0A.Name = "txtUnitCh0A";
            this.txtUnitCh0A.Size = new System.Drawing.Size(52, 20);
            this.txtUnitCh0A.TabIndex = 40;
            this.txtUnitCh0A.Text = "";
            this.txtUnitCh0A.TextChanged += new System.EventHandler(this.txtUnitCh0A_TextChanged);
            // 
            // numOffsetCh0B
            // 
            this.numOffsetCh0B.DecimalPlaces = 7;
            this.numOffsetCh0B.Location = new System.Drawing.Point(140, 65);
            this.numOffsetCh0B.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numOffsetCh0B.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numOffsetCh0B.Name = "numOffsetCh0B";
            this.numOffsetCh0B.Size = new System.Drawing.Size(120, 20);
            this.numOffsetCh0B.TabIndex = 39;
            this.numOffsetCh0B.ValueChanged += new System.EventHandler(this.numOffsetCh0B_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(140, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "CH0 - OFS";
            // 
            // numScaleCh0B
            // 
            this.numScaleCh0B.DecimalPlaces = 7;
            this.numScaleCh0B.Location = new System.Drawing.Point(9, 65);
            this.numScaleCh0B.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numScaleCh0B.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numScaleCh0B.Name = "numScaleCh0B";
            this.numScaleCh0B.Size = new System.Drawing.Size(120, 20);
            this.numScaleCh0B.TabIndex = 37;
            this.numScaleCh0B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScaleCh0B.ValueChanged += new System.EventHandler(this.numScaleCh0B_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 13);
            this.label9.TabIndex = 36;
            this.label9.Text = "CH0 - Scale Factor";
            // 
            // numOffsetCh0A
            // 
            this.numOffsetCh0A.DecimalPlaces = 7;
            this.numOffsetCh0A.Location = new System.Drawing.Point(140, 26);
            this.numOffsetCh0A.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numOffsetCh0A.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numOffsetCh0A.Name = "numOffsetCh0A";
            this.numOffsetCh0A.Size = new System.Drawing.Size(120, 20);
            this.numOffsetCh0A.TabIndex = 35;
            this.numOffsetCh0A.ValueChanged += new System.EventHandler(this.numOffsetCh0A_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(140, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "CH0 - OFS";
            // 
            // numScaleCh0A
            // 
            this.numScaleCh0A.DecimalPlaces = 7;
            this.numScaleCh0A.Location = new System.Drawing.Point(9, 26);
            this.numScaleCh0A.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numScaleCh0A.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numScaleCh0A.Name = "numScaleCh0A";
            this.numScaleCh0A.Size = new System.Drawing.Size(120, 20);
            this.numScaleCh0A.TabIndex = 33;
            this.numScaleCh0A.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScaleCh0A.ValueChanged += new System.EventHandler(this.numScaleCh0A_ValueChanged);
            // 
            // lblVoutScaleFactor
            // 
            this.lblVoutScaleFactor.AutoSize = true;
            this.lblVoutScaleFactor.Location = new System.Drawing.Point(9, 10);
            this.lblVoutScaleFactor.Name = "lblVoutScaleFactor";
            this.lblVoutScaleFactor.Size = new System.Drawing.Size(104, 13);
            this.lblVoutScaleFactor.TabIndex = 32;
            this.lblVoutScaleFactor.Text = "CH0 - Scale Factor";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(272, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 43;
            this.label2.Text = "Unit (";
            // 
            // txtUnitCh0B
            // 
            this.txtUnitCh0B.Location = new System.Drawing.Point(272, 65);
            this.txtUnitCh0B.Name = "txtUnitCh0B";
            this.txtUnitCh0B.Size = new System.Drawing.Size(52, 20);
            this.txtUnitCh0B.TabIndex = 42;
            this.txtUnitCh0B.Text = "";
            this.txtUnitCh0B.TextChanged += new System.EventHandler(this.txtUnitCh0B_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(272, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 55;
            this.label3.Text = "Unit (";
            // 
            // txtUnitCh1B
            // 
            this.txtUnitCh1B.Location = new System.Drawing.Point(272, 154);
            this.txtUnitCh1B.Name = "txtUnitCh1B";
            this.txtUnitCh1B.Size = new System.Drawing.Size(52, 20);
            this.txtUnitCh1B.TabIndex = 54;
            this.txtUnitCh1B.Text = "";
            this.txtUnitCh1B.TextChanged += new System.EventHandler(this.txtUnitCh1B_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(272, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "Unit (";
            // 
            // txtUnitCh1A
            // 
            this.txtUnitCh1A.Location = new System.Drawing.Point(272, 115);
            this.txtUnitCh1A.Name = "txtUnitCh1A";
            this.txtUnitCh1A.Size = new System.Drawing.Size(52, 20);
            this.txtUnitCh1A.TabIndex = 52;
            this.txtUnitCh1A.Text = "";
            this.txtUnitCh1A.TextChanged += new System.EventHandler(this.txtUnitCh1A_TextChanged);
            // 
            // numOffsetCh1B
            // 
            this.numOffsetCh1B.DecimalPlaces = 7;
            this.numOffsetCh1B.Location = new System.Drawing.Point(140, 154);
            this.numOffsetCh1B.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numOffsetCh1B.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numOffsetCh1B.Name = "numOffsetCh1B";
            this.numOffsetCh1B.Size = new System.Drawing.Size(120, 20);
            this.numOffsetCh1B.TabIndex = 51;
            this.numOffsetCh1B.ValueChanged += new System.EventHandler(this.numOffsetCh1B_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(140, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 50;
            this.label5.Text = "CH1 - OFS";
            // 
            // numScaleCh1B
            // 
            this.numScaleCh1B.DecimalPlaces = 7;
            this.numScaleCh1B.Location = new System.Drawing.Point(9, 154);
            this.numScaleCh1B.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numScaleCh1B.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numScaleCh1B.Name = "numScaleCh1B";
            this.numScaleCh1B.Size = new System.Drawing.Size(120, 20);
            this.numScaleCh1B.TabIndex = 49;
            this.numScaleCh1B.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScaleCh1B.ValueChanged += new System.EventHandler(this.numScaleCh1B_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 138);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 48;
            this.label6.Text = "CH1 - Scale Factor";
            // 
            // numOffsetCh1A
            // 
            this.numOffsetCh1A.DecimalPlaces = 7;
            this.numOffsetCh1A.Location = new System.Drawing.Point(140, 115);
            this.numOffsetCh1A.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numOffsetCh1A.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numOffsetCh1A.Name = "numOffsetCh1A";
            this.numOffsetCh1A.Size = new System.Drawing.Size(120, 20);
            this.numOffsetCh1A.TabIndex = 47;
            this.numOffsetCh1A.ValueChanged += new System.EventHandler(this.numOffsetCh1A_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(140, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 46;
            this.label7.Text = "CH1 - OFS";
            // 
            // numScaleCh1A
            // 
            this.numScaleCh1A.DecimalPlaces = 7;
            this.numScaleCh1A.Location = new System.Drawing.Point(9, 115);
            this.numScaleCh1A.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numScaleCh1A.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numScaleCh1A.Name = "numScaleCh1A";
            this.numScaleCh1A.Size = new System.Drawing.Size(120, 20);
            this.numScaleCh1A.TabIndex = 45;
            this.numScaleCh1A.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numScaleCh1A.ValueChanged += new System.EventHandler(this.numScaleCh1A_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 99);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 13);
            this.label11.TabIndex = 44;
            this.label11.Text = "CH1 - Scale Factor";
            // 
            // Obderen2970SetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtUnitCh1B);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUnitCh1A);
            this.Controls.Add(this.numOffsetCh1B);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numScaleCh1B);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numOffsetCh1A);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numScaleCh1A);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUnitCh0B);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtUnitCh0A);
            this.Controls.Add(this.numOffsetCh0B);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numScaleCh0B);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numOffsetCh0A);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numScaleCh0A);
            this.Controls.Add(this.lblVoutScaleFactor);
            this.Name = "Obderen2970SetupControl";
            this.Size = new System.Drawing.Size(338, 283);
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetCh0B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScaleCh0B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetCh0A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScaleCh0A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetCh1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScaleCh1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetCh1A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScaleCh1A)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
