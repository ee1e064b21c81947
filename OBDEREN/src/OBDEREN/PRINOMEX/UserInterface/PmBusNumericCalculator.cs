using System;
using System.Globalization;
using System.Windows.Forms;
using Linear.common.mh.LabInterfaces;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Converts between a real value and its PMBus Linear11 (5-bit exponent, 11-bit mantissa) word, both ways.
    /// </summary>
    public class PmBusNumericCalculator : Form
    {
        private readonly TextBox _value = new TextBox { Width = 160 };
        private readonly TextBox _word = new TextBox { Width = 160 };

        public PmBusNumericCalculator()
        {
            Text = "PMBus Numeric Calculator";
            Width = 360;
            Height = 160;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            var toWord = new System.Windows.Forms.Button { Text = "To word", AutoSize = true };
            var toValue = new System.Windows.Forms.Button { Text = "To value", AutoSize = true };
            toWord.Click += delegate { convertToWord(); };
            toValue.Click += delegate { convertToValue(); };
            table.Controls.Add(new Label { Text = "Value", AutoSize = true }, 0, 0);
            table.Controls.Add(_value, 1, 0);
            table.Controls.Add(toWord, 2, 0);
            table.Controls.Add(new Label { Text = "Linear11 (hex)", AutoSize = true }, 0, 1);
            table.Controls.Add(_word, 1, 1);
            table.Controls.Add(toValue, 2, 1);
            Controls.Add(table);
        }

        private void convertToWord()
        {
            double value;
            if (double.TryParse(_value.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                _word.Text = string.Format("0x{0:X4}", PMBusCommands.ToLinear11Signed(value));
            }
        }

        private void convertToValue()
        {
            string text = _word.Text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(2);
            }
            ushort word;
            if (ushort.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out word))
            {
                _value.Text = PMBusCommands.FromLinear11Signed(word).ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
