using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PRINOMEX.Password
{
    /// <summary>
    /// Two lists side by side: items whose state is false on the left, true on the right; the
    /// arrows move the selected items across. In Dravelio mode the right list holds the masked
    /// commands.
    /// </summary>
    public class SideBySideLists : Form
    {
        public enum eMode
        {
            eDravelio
        }

        private readonly ListBox _left;
        private readonly ListBox _right;

        public SideBySideLists(eMode mode)
        {
            Text = mode == eMode.eDravelio ? "Dravelio masked commands" : "Select items";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 400);
            MinimizeBox = false;
            ShowInTaskbar = false;

            Label leftLabel = makeLabel(mode == eMode.eDravelio ? "Not masked" : "Off", 8);
            Label rightLabel = makeLabel(mode == eMode.eDravelio ? "Masked" : "On", 312);
            _left = makeList(8);
            _right = makeList(312);

            Button toRight = makeButton(">", 120, delegate { move(_left, _right); });
            Button toLeft = makeButton("<", 170, delegate { move(_right, _left); });
            Button ok = makeButton("OK", 0, null);
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(392, 362);
            Button cancel = makeButton("Cancel", 0, null);
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(476, 362);
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.AddRange(new Control[] { leftLabel, rightLabel, _left, _right, toRight, toLeft, ok, cancel });
        }

        /// <summary>
        /// Shows items split by states; on OK states is replaced by the new ones (true for items
        /// in the right list) and true is returned. states must hold one flag per item.
        /// </summary>
        public bool Run(List<string> items, ref List<bool> states)
        {
            _left.Items.Clear();
            _right.Items.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                (states[i] ? _right : _left).Items.Add(items[i]);
            }
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            List<bool> result = new List<bool>(items.Count);
            foreach (string item in items)
            {
                result.Add(_right.Items.Contains(item));
            }
            states = result;
            return true;
        }

        private static void move(ListBox from, ListBox to)
        {
            List<object> selected = new List<object>();
            foreach (object o in from.SelectedItems)
            {
                selected.Add(o);
            }
            foreach (object o in selected)
            {
                from.Items.Remove(o);
                to.Items.Add(o);
            }
        }

        private static Label makeLabel(string text, int left)
        {
            Label l = new Label();
            l.Text = text;
            l.Location = new Point(left, 8);
            l.AutoSize = true;
            return l;
        }

        private static ListBox makeList(int left)
        {
            ListBox l = new ListBox();
            l.SelectionMode = SelectionMode.MultiExtended;
            l.Location = new Point(left, 28);
            l.Size = new Size(240, 320);
            return l;
        }

        private static Button makeButton(string text, int top, System.EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(258, top);
            b.Size = new Size(46, 30);
            if (click != null)
            {
                b.Click += click;
            }
            return b;
        }
    }
}
