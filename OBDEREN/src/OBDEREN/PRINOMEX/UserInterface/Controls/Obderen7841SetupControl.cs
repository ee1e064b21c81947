/*
 * A WinForms panel for editing the selected page's chip item 0 settings: scale factor, offset
 * factor and unit name. SetSelectedPage stores the page and copies the chip's values into the
 * inputs. Until a page is set, the change handlers ignore edits. Each numeric handler writes to
 * the chip and then shows the value the chip read back. The offset inputs are laid out but
 * disabled and hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class Obderen7841SetupControl : UserControl, IItemSetupControl
    {
        /// <summary>
        /// Stays null until SetSelectedPage runs; every handler checks it before touching the chip.
        /// </summary>
        private IDevicePage _page;
        private IContainer components;
        private Label label10;
        private TextBox txtUnitIin;
        private NumericUpDown numOffsetIout;
        private Label label8;
        private NumericUpDown numOffsetIin;
        private Label label1;
        private NumericUpDown numScaleIin;
        private Label lblVoutScaleFactor;
        private Label label3;
        private Label label2;

        public Obderen7841SetupControl()
        {
            InitializeComponent();
        }

        private void numScaleIin_ValueChanged(object sender, EventArgs e)
        {
            var numericUpDown = sender as NumericUpDown;
            if (_page != null)
            {
                _page.Chip.Item0ScaleFactor = (double) numericUpDown.Value;
                // Setting Value to an equal number raises no event. The handler runs again only
                // when the chip keeps a different value than was entered.
                numericUpDown.Value = (decimal) _page.Chip.Item0ScaleFactor;
            }
        }

        private void numOffsetIin_ValueChanged(object sender, EventArgs e)
        {
            var numericUpDown = sender as NumericUpDown;
            if (_page != null)
            {
                _page.Chip.Item0OffsetFactor = (double)numericUpDown.Value;
                numericUpDown.Value = (decimal)_page.Chip.Item0OffsetFactor;
            }
        }

        private void txtUnitIin_TextChanged(object sender, EventArgs e)
        {       
            var txt = sender as TextBox;
            if (_page != null)
            {
                _page.Chip.Item0UnitName = txt.Text;
            }
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        public void SetSelectedPage(IDevicePage page)
        {
            // The page is stored before updateView, so the handlers fired by its assignments write
            // the same values straight back to the chip.
            _page = page;
            updateView();
        }

        private void updateView()
        {
            if (_page != null)
            {
                // This input is hidden, yet its value still round-trips through
                // numOffsetIin_ValueChanged.
                numOffsetIin.Value = (decimal)_page.Chip.Item0OffsetFactor;
                numScaleIin.Value = (decimal)_page.Chip.Item0ScaleFactor;
                txtUnitIin.Text = _page.Chip.Item0UnitName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Obderen7841SetupControl));
            label10 = new Label();
            txtUnitIin = new TextBox();
            numOffsetIout = new NumericUpDown();
            label8 = new Label();
            numOffsetIin = new NumericUpDown();
            label1 = new Label();
            numScaleIin = new NumericUpDown();
            lblVoutScaleFactor = new Label();
            label3 = new Label();
            label2 = new Label();
            ((ISupportInitialize)numOffsetIout).BeginInit();
            ((ISupportInitialize)numOffsetIin).BeginInit();
            ((ISupportInitialize)numScaleIin).BeginInit();
            SuspendLayout();
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(272, 10);
            label10.Name = "label10";
            label10.Size = new Size(63, 13);
            label10.TabIndex = 41;
            label10.Text = "";
            // 
            // txtUnitIin
            // 
            txtUnitIin.Location = new Point(272, 26);
            txtUnitIin.Name = "txtUnitIin";
            txtUnitIin.Size = new Size(52, 20);
            txtUnitIin.TabIndex = 40;
            txtUnitIin.Text = "";
            txtUnitIin.TextChanged += txtUnitIin_TextChanged;
            // 
            // numOffsetIout
            // 
            numOffsetIout.DecimalPlaces = 7;
            numOffsetIout.Enabled = false;
            numOffsetIout.Location = new Point(202, 102);
            numOffsetIout.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numOffsetIout.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
            numOffsetIout.Name = "numOffsetIout";
            numOffsetIout.Size = new Size(120, 20);
            numOffsetIout.TabIndex = 39;
            numOffsetIout.Visible = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Enabled = false;
            label8.Location = new Point(202, 86);
            label8.Name = "label8";
            label8.Size = new Size(64, 13);
            label8.TabIndex = 38;
            label8.Text = "";
            label8.Visible = false;
            // 
            // numOffsetIin
            // 
            numOffsetIin.DecimalPlaces = 7;
            numOffsetIin.Enabled = false;
            numOffsetIin.Location = new Point(248, 102);
            numOffsetIin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numOffsetIin.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
            numOffsetIin.Name = "numOffsetIin";
            numOffsetIin.Size = new Size(120, 20);
            numOffsetIin.TabIndex = 35;
            numOffsetIin.Visible = false;
            numOffsetIin.ValueChanged += numOffsetIin_ValueChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Enabled = false;
            label1.Location = new Point(248, 86);
            label1.Name = "label1";
            label1.Size = new Size(52, 13);
            label1.TabIndex = 34;
            label1.Text = "";
            label1.Visible = false;
            // 
            // numScaleIin
            // 
            numScaleIin.DecimalPlaces = 7;
            numScaleIin.Location = new Point(9, 26);
            numScaleIin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numScaleIin.Minimum = new decimal(new int[] { 100000, 0, 0, int.MinValue });
            numScaleIin.Name = "numScaleIin";
            numScaleIin.Size = new Size(120, 20);
            numScaleIin.TabIndex = 33;
            numScaleIin.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numScaleIin.ValueChanged += numScaleIin_ValueChanged;
            // 
            // lblVoutScaleFactor
            // 
            lblVoutScaleFactor.AutoSize = true;
            lblVoutScaleFactor.Location = new Point(9, 10);
            lblVoutScaleFactor.Name = "lblVoutScaleFactor";
            lblVoutScaleFactor.Size = new Size(140, 13);
            lblVoutScaleFactor.TabIndex = 32;
            lblVoutScaleFactor.Text = "";
            // 
            // label3
            // 
            label3.Location = new Point(11, 58);
            label3.Name = "label3";
            label3.Size = new Size(312, 215);
            label3.TabIndex = 44;
            label3.Text = resources.GetString("label3.Text");
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(135, 29);
            label2.Name = "label2";
            label2.Size = new Size(34, 13);
            label2.TabIndex = 45;
            label2.Text = "";
            // 
            // Obderen7841SetupControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(label10);
            Controls.Add(txtUnitIin);
            Controls.Add(numOffsetIout);
            Controls.Add(label8);
            Controls.Add(numOffsetIin);
            Controls.Add(label1);
            Controls.Add(numScaleIin);
            Controls.Add(lblVoutScaleFactor);
            Name = "Obderen7841SetupControl";
            Size = new Size(338, 283);
            ((ISupportInitialize)numOffsetIout).EndInit();
            ((ISupportInitialize)numOffsetIin).EndInit();
            ((ISupportInitialize)numScaleIin).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
