using System;
using System.Windows.Forms;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Lists the project's device sets; each is added, edited or removed here, the membership
    /// itself through EditDeviceSets.
    /// </summary>
    public class EditAllDeviceSets : Form
    {
        private readonly ListBox lstSets;
        private readonly System.Windows.Forms.Button btnAdd;
        private readonly System.Windows.Forms.Button btnEdit;
        private readonly System.Windows.Forms.Button btnRemove;
        private readonly System.Windows.Forms.Button btnClose;
        private EditDeviceSets _editor;

        public EditAllDeviceSets()
        {
            Text = "Edit Device Sets";
            Width = 360;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;

            lstSets = new ListBox { Dock = DockStyle.Fill, DisplayMember = "DeviceSetName" };
            lstSets.DoubleClick += (s, e) => editSelected();

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 100, FlowDirection = FlowDirection.TopDown };
            btnAdd = new System.Windows.Forms.Button { Text = "Add..." };
            btnEdit = new System.Windows.Forms.Button { Text = "Edit..." };
            btnRemove = new System.Windows.Forms.Button { Text = "Remove" };
            btnClose = new System.Windows.Forms.Button { Text = "Close" };
            btnAdd.Click += (s, e) => addNew();
            btnEdit.Click += (s, e) => editSelected();
            btnRemove.Click += (s, e) => removeSelected();
            btnClose.Click += (s, e) => Close();
            buttons.Controls.AddRange(new Control[] { btnAdd, btnEdit, btnRemove, btnClose });

            Controls.Add(lstSets);
            Controls.Add(buttons);
            updateList();
        }

        private static IDeviceSetsConfigState config
        {
            get { return ObjectFactory.GetInstance<IProjectConfigState>().DeviceSetsConfig; }
        }

        private void updateList()
        {
            lstSets.Items.Clear();
            foreach (DeviceSet set in config.DeviceSets)
            {
                lstSets.Items.Add(set);
            }
            btnEdit.Enabled = btnRemove.Enabled = lstSets.Items.Count > 0;
        }

        private void addNew()
        {
            DeviceSet set = DeviceSet.Create("Device Set " + (config.DeviceSets.Count + 1));
            config.DeviceSets.Add(set);
            openEditor(true, set);
        }

        private void editSelected()
        {
            DeviceSet set = lstSets.SelectedItem as DeviceSet;
            if (set != null)
            {
                openEditor(false, set);
            }
        }

        private void removeSelected()
        {
            DeviceSet set = lstSets.SelectedItem as DeviceSet;
            if (set != null)
            {
                if (config.SelectedDeviceSet == set)
                {
                    config.SelectedDeviceSet = null;
                }
                config.DeviceSets.Remove(set);
                updateList();
            }
        }

        private void openEditor(bool addNew, DeviceSet set)
        {
            if (_editor != null)
            {
                _editor.BringToFront();
                return;
            }
            _editor = new EditDeviceSets();
            _editor.FormClosed += (s, e) => { _editor = null; updateList(); };
            _editor.Show(this, addNew, set);
        }
    }
}
