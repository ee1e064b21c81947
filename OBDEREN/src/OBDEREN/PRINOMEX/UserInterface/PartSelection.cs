/*
 * Lists PartInfo records in a full-row-select grid and reports the row the user picked. Assigning
 * PartList binds the grid to that list. SelectedPart reads the bound item of the first selected
 * row. A double-click raises SelectAndClose so a host can read that part and close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static OBDEREN.PRINOMEX.UserInterface.Dialogs.Obderen297xResistorSelectionControl;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class PartSelection : UserControl
    {
        private List<PartInfo> _partList;

        public PartSelection()
        {
            InitializeComponent();
        }

        public List<PartInfo> PartList
        {
            get { return _partList; }
            set
            {
                _partList = value;
                dataGridView1.DataSource = _partList;
                dataGridView1.AutoResizeColumns();
            }
        }

        public PartInfo SelectedPart
        {
            get
            {
                // Returns null when no row is selected or when the row is not bound to a PartInfo.
                if (dataGridView1.SelectedRows.Count > 0)
                {
                    return dataGridView1.SelectedRows[0].DataBoundItem as PartInfo;
                }
                return null;
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        public event EventHandler SelectAndClose;

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SelectAndClose != null)
            {
                this.SelectAndClose(this, new EventArgs());
            }
        }
    }
}
