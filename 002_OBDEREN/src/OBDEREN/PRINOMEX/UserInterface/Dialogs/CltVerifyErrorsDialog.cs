using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using FieldValueCompare = OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.FieldValueCompare;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Lists the registers whose read-back value differs from the project: one row per difference,
    /// chip by chip, with the expected (project) and actual (device) values.
    /// </summary>
    public class CltVerifyErrorsDialog : Form
    {
        private readonly ListView _list;

        public CltVerifyErrorsDialog()
        {
            Text = "Verify Errors";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 400);
            MinimizeBox = false;
            ShowInTaskbar = false;

            _list = new ListView();
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.GridLines = true;
            _list.Dock = DockStyle.Fill;
            _list.Columns.Add("Chip", 160);
            _list.Columns.Add("Register", 220);
            _list.Columns.Add("Page", 80);
            _list.Columns.Add("Expected", 140);
            _list.Columns.Add("Actual", 140);

            Button close = new Button();
            close.Text = "Close";
            close.DialogResult = DialogResult.OK;
            close.Dock = DockStyle.Bottom;

            Controls.Add(_list);
            Controls.Add(close);
            AcceptButton = close;
            CancelButton = close;
        }

        public void SetErrors(Dictionary<IChip, List<FieldValueCompare>> errors)
        {
            _list.BeginUpdate();
            _list.Items.Clear();
            foreach (KeyValuePair<IChip, List<FieldValueCompare>> chipErrors in errors)
            {
                foreach (FieldValueCompare error in chipErrors.Value)
                {
                    ListViewItem item = new ListViewItem(chipErrors.Key.Name);
                    item.SubItems.Add(error.RegisterName);
                    item.SubItems.Add(error.Page);
                    item.SubItems.Add(string.Format("{0} ({1})", error.ExpectedValue, error.ExpectedHexValue));
                    item.SubItems.Add(string.Format("{0} ({1})", error.ActualValue, error.ActualHexValue));
                    _list.Items.Add(item);
                }
            }
            _list.EndUpdate();
        }
    }
}
