using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Settings of one ADC channel: polling, sense type, unit name, reference voltage and the
    /// scale and offset applied to the displayed value. ValueUpdated fires after a user change.
    /// </summary>
    public class ADCChanControl : UserControl
    {
        private bool _silent;
        private readonly Label lblChannel = new Label();
        private readonly CheckBox chkEnablePolling = new CheckBox();
        private readonly ComboBox cboSenseType = new ComboBox();
        private readonly TextBox txtUnitName = new TextBox();
        private readonly TextBox txtVref = new TextBox();
        private readonly TextBox txtDispScale = new TextBox();
        private readonly TextBox txtDispOffset = new TextBox();
        private double _vref;
        private double _dispScale = 1.0;
        private double _dispOffset;

        public event EventHandler ValueUpdated;

        public ADCChanControl()
        {
            cboSenseType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSenseType.Items.AddRange(new object[] { eSenseType.SingleEnded, eSenseType.DiffPHi, eSenseType.DiffPLo });
            cboSenseType.SelectedIndex = 0;
            chkEnablePolling.Text = "Enable polling";

            int y = 8;
            lblChannel.Location = new Point(8, y);
            lblChannel.AutoSize = true;
            Controls.Add(lblChannel);
            y += 26;
            chkEnablePolling.Location = new Point(8, y);
            chkEnablePolling.AutoSize = true;
            Controls.Add(chkEnablePolling);
            y += 28;
            addRow("Sense type", cboSenseType, ref y);
            addRow("Unit name", txtUnitName, ref y);
            addRow("Vref", txtVref, ref y);
            addRow("Display scale", txtDispScale, ref y);
            addRow("Display offset", txtDispOffset, ref y);

            chkEnablePolling.CheckedChanged += delegate { onValueUpdated(); };
            cboSenseType.SelectedIndexChanged += delegate { onValueUpdated(); };
            txtUnitName.TextChanged += delegate { onValueUpdated(); };
            txtVref.Validated += delegate { _vref = parse(txtVref, _vref); onValueUpdated(); };
            txtDispScale.Validated += delegate { _dispScale = parse(txtDispScale, _dispScale); onValueUpdated(); };
            txtDispOffset.Validated += delegate { _dispOffset = parse(txtDispOffset, _dispOffset); onValueUpdated(); };
        }

        public bool EnablePolling
        {
            get { return chkEnablePolling.Checked; }
        }

        public eSenseType SenseType
        {
            get { return cboSenseType.SelectedItem is eSenseType ? (eSenseType)cboSenseType.SelectedItem : eSenseType.SingleEnded; }
        }

        public string UnitName
        {
            get { return txtUnitName.Text; }
        }

        public double Vref
        {
            get { return _vref; }
        }

        public double DispScale
        {
            get { return _dispScale; }
        }

        public double DispOffset
        {
            get { return _dispOffset; }
        }

        /// <summary>
        /// Shows the values of a page without raising ValueUpdated.
        /// </summary>
        public void SetValuesSilent(int pageNum, bool enablePolling, eSenseType senseType, string name, string unitName,
                                    double vref, double dispScale, double dispOffset)
        {
            _silent = true;
            try
            {
                lblChannel.Text = string.Format(CultureInfo.CurrentCulture, "Channel {0}: {1}", pageNum, name);
                chkEnablePolling.Checked = enablePolling;
                cboSenseType.SelectedItem = senseType;
                txtUnitName.Text = unitName ?? string.Empty;
                _vref = vref;
                _dispScale = dispScale;
                _dispOffset = dispOffset;
                txtVref.Text = vref.ToString(CultureInfo.CurrentCulture);
                txtDispScale.Text = dispScale.ToString(CultureInfo.CurrentCulture);
                txtDispOffset.Text = dispOffset.ToString(CultureInfo.CurrentCulture);
            }
            finally
            {
                _silent = false;
            }
        }

        private void addRow(string caption, Control editor, ref int y)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(8, y + 3);
            label.AutoSize = true;
            editor.Location = new Point(120, y);
            editor.Width = 140;
            Controls.Add(label);
            Controls.Add(editor);
            y += 28;
        }

        private static double parse(TextBox box, double previous)
        {
            double value;
            if (double.TryParse(box.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
                return value;
            box.Text = previous.ToString(CultureInfo.CurrentCulture);
            return previous;
        }

        private void onValueUpdated()
        {
            if (_silent)
                return;
            EventHandler handler = ValueUpdated;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
