/*
 * Hosts a PartSelection control in a window. PartList passes straight through to the control, and
 * a double-click in it stores the selected part and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static OBDEREN.PRINOMEX.UserInterface.Dialogs.Obderen297xResistorSelectionControl;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class PartSelectionForm : Form
    {
        private PartInfo _selectedPart;

        public PartSelectionForm()
        {
            InitializeComponent();
        }

        public List<PartInfo> PartList
        {
            get { return this.partSelection1.PartList; }
            set { this.partSelection1.PartList = value; }
        }

        public PartInfo SelectedPart
        {
            get { return _selectedPart; }
        }

        private void partSelection1_SelectAndClose(object sender, EventArgs e)
        {
            // Read before Close so the caller can still get the part afterwards. It stays null if
            // the form closes another way.
            _selectedPart = this.partSelection1.SelectedPart;
            this.Close();
        }
    }
}
