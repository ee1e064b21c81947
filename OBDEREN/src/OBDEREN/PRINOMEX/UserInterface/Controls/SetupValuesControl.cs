using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Base of the simple setup controls: one labelled number box per chip or page value. A box
    /// shows the value times its display scale (ohms as milliohms, say); editing it writes the
    /// value back to the selected page. With no values, a note says there is nothing to set up.
    /// </summary>
    public class SetupValuesControl : UserControl, IItemSetupControl
    {
        private sealed class ValueRow
        {
            public Label Label;
            public NumericUpDown Box;
            public Func<IDevicePage, double> Get;
            public Action<IDevicePage, double> Set;
            public double DisplayScale;
        }

        private readonly List<ValueRow> _rows = new List<ValueRow>();
        private readonly Label _lblNote;
        private IDevicePage _page;
        private bool _updatingView;

        public SetupValuesControl()
        {
            _lblNote = new Label();
            _lblNote.AutoSize = true;
            _lblNote.Location = new Point(16, 16);
            _lblNote.Text = "This chip has no setup values.";
            Controls.Add(_lblNote);
            Size = new Size(377, 280);
        }

        protected void AddValue(string text, Func<IDevicePage, double> get, Action<IDevicePage, double> set,
            double displayScale, int decimalPlaces, decimal minimum, decimal maximum)
        {
            var row = new ValueRow { Get = get, Set = set, DisplayScale = displayScale };
            int top = 16 + _rows.Count * 50;
            row.Label = new Label { AutoSize = true, Location = new Point(16, top), Text = text };
            row.Box = new NumericUpDown
            {
                Location = new Point(20, top + 20),
                Size = new Size(120, 20),
                DecimalPlaces = decimalPlaces,
                Minimum = minimum,
                Maximum = maximum
            };
            row.Box.ValueChanged += (sender, e) => box_ValueChanged(row);
            _rows.Add(row);
            Controls.Add(row.Label);
            Controls.Add(row.Box);
            _lblNote.Visible = false;
        }

        protected void SetValueVisible(int index, bool visible)
        {
            _rows[index].Label.Visible = visible;
            _rows[index].Box.Visible = visible;
        }

        /// <summary>
        /// A null page is kept, and the boxes then keep what they show.
        /// </summary>
        public void SetSelectedPage(IDevicePage page)
        {
            _page = page;
            updateView();
        }

        private void updateView()
        {
            if (_page == null || _updatingView)
            {
                return;
            }
            _updatingView = true;
            try
            {
                foreach (ValueRow row in _rows)
                {
                    decimal shown = (decimal)(row.Get(_page) * row.DisplayScale);
                    row.Box.Value = Math.Min(row.Box.Maximum, Math.Max(row.Box.Minimum, shown));
                }
            }
            finally
            {
                _updatingView = false;
            }
        }

        private void box_ValueChanged(ValueRow row)
        {
            if (_page == null || _updatingView)
            {
                return;
            }
            row.Set(_page, (double)row.Box.Value / row.DisplayScale);
            updateView();
        }
    }
}
