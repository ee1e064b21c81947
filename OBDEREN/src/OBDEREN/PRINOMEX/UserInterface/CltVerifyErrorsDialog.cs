using System.Collections.Generic;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using FieldValueCompare = OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.FieldValueCompare;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Lists the registers whose read-back value differs from the expected one, a row per difference.
    /// </summary>
    public class CltVerifyErrorsDialog : Form
    {
        private readonly ListView _list = new ListView();

        public CltVerifyErrorsDialog()
        {
            Text = "Verify Errors";
            Width = 700;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add("Chip", 150);
            _list.Columns.Add("Register", 200);
            _list.Columns.Add("Expected", 150);
            _list.Columns.Add("Actual", 150);
            Controls.Add(_list);
        }

        public void SetErrors(Dictionary<IChip, List<FieldValueCompare>> errors)
        {
            _list.Items.Clear();
            foreach (KeyValuePair<IChip, List<FieldValueCompare>> chipErrors in errors)
            {
                foreach (FieldValueCompare compare in chipErrors.Value)
                {
                    _list.Items.Add(new ListViewItem(new[] { compare.ChipName, compare.RegisterName, compare.ExpectedValue, compare.ActualValue }));
                }
            }
        }
    }
}
