using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Linear.Common.NumericalLib;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Text box for a resistor value in ohms ("10000", "10k", "1.5M"); a typed value is moved to
    /// the nearest standard value for the part's tolerance.
    /// </summary>
    public class ResistorInput : UserControl
    {
        private readonly TextBox _text;
        private double _value;
        private double _tolerance = 0.01;

        public event EventHandler ValueChanged;

        public ResistorInput()
        {
            _text = new TextBox();
            _text.Dock = DockStyle.Fill;
            _text.TextAlign = HorizontalAlignment.Right;
            _text.Validating += text_Validating;
            _text.KeyDown += text_KeyDown;
            Controls.Add(_text);
            showValue();
        }

        /// <summary>
        /// Tolerance as a fraction (0.01 is 1%); it picks the series of standard values.
        /// </summary>
        [DefaultValue(0.01)]
        public double Tolerance
        {
            get { return _tolerance; }
            set { _tolerance = value; }
        }

        public double Value
        {
            get { return _value; }
            set
            {
                bool changed = _value != value;
                _value = value;
                showValue();
                if (changed && ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        private void showValue()
        {
            _text.Text = _value.ToString("G6", CultureInfo.InvariantCulture);
        }

        private void text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                takeText();
            }
        }

        private void text_Validating(object sender, CancelEventArgs e)
        {
            takeText();
        }

        /// <summary>
        /// Text that does not read as a positive value puts the last value back.
        /// </summary>
        private void takeText()
        {
            double r;
            if (TryParse(_text.Text, out r) && r > 0)
            {
                Value = DecadeRVals.SelectResistor(_tolerance, r, DecadeRVals.eRoundingMethod.Nearest);
            }
            else
            {
                showValue();
            }
        }

        internal static bool TryParse(string text, out double ohms)
        {
            string s = (text ?? string.Empty).Trim().Replace("\u03a9", string.Empty).Replace("ohm", string.Empty).Trim();
            double scale = 1;
            if (s.EndsWith("k", StringComparison.OrdinalIgnoreCase))
            {
                scale = 1e3;
                s = s.Substring(0, s.Length - 1);
            }
            else if (s.EndsWith("M", StringComparison.Ordinal))
            {
                scale = 1e6;
                s = s.Substring(0, s.Length - 1);
            }
            bool ok = double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out ohms);
            ohms *= scale;
            return ok;
        }
    }
}
