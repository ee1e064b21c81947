/*
 * A form that edits the name and member chips of one device set. Show stores the set, builds two
 * maps from the project (chip to the device sets that list it, and chip to a mux segment label),
 * then fills two list views: chips outside the set and chips inside it. Add and Remove change the
 * set's MemberChips, then rebuild both maps and refill both lists. The name box writes each change
 * into the set as it happens. The maps must be built before the lists are filled, because filling
 * reads both maps for every chip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public class EditDeviceSets : Form
    {
        /// <summary>
        /// The set being edited; it stays null until Show runs, and every handler writes into it.
        /// </summary>
        private Domain.DeviceSet _deviceSet;
        private bool _addNew;

        /// <summary>
        /// Maps each chip to a "mux name - page name" label, or to an empty string; it is rebuilt
        /// by updateSegmentSets.
        /// </summary>
        private Dictionary<Domain.Protocols.PmBus.IChip, string> _muxSegmentNames = new Dictionary<Domain.Protocols.PmBus.IChip, string>();
        /// <summary>
        /// Maps each chip to every configured device set that names it; its keys are exactly the
        /// chips the two lists show.
        /// </summary>
        private Dictionary<Domain.Protocols.PmBus.IChip, List<Domain.DeviceSet>> _chipSets = new Dictionary<Domain.Protocols.PmBus.IChip, List<Domain.DeviceSet>>();

        private IContainer components;
        private Panel panel3;
        private ListView lstInSegment;
        private ColumnHeader columnHeader3;
        private Label label3;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private ListView lstNotInSegment;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label1;
        private Panel panel1;
        private System.Windows.Forms.Button btnAdd;
        private ToolTip toolTip1;
        private System.Windows.Forms.Button btnRemove;
        private Panel panel4;
        private System.Windows.Forms.Button btnOK;
        private Panel panel5;
        private TextBox txtDeviceSetName;
        private Label label2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;

        /// <summary>
        /// Only builds the controls; there is no data to show until Show is called.
        /// </summary>
        public EditDeviceSets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The set is edited in place: name and membership changes go straight into deviceSet, and
        /// nothing is rolled back on close.
        /// </summary>
        internal void Show(IWin32Window owner, bool addNew, Domain.DeviceSet deviceSet)
        {
            _deviceSet = deviceSet;
            _addNew = addNew;

            // The maps come first because updateGuiFromObject indexes both of them.
            updateSets();
            updateGuiFromObject();
            updateGui();

            // Form.Show with an owner opens the window modelessly and returns at once, so the
            // caller does not wait for the user's edits.
            Show(owner);
        }

        /// <summary>
        /// Builds the segment labels. Example: a MuxChan of "M3:1" splits into "M3" and "1", giving
        /// mux number 3 and channel 1, so the label becomes chip 3's NameWithoutAddress, then " -
        /// ", then the name of DevicePages[1].
        /// </summary>
        private void updateSegmentSets()
        {
            // Cleared first so that a refresh after Add or Remove starts from an empty map.
            _muxSegmentNames.Clear();
            var ph = Linear.Common.ObjectFactory.GetInstance<Domain.IProjectHierarchy>();
            // The lock is released when the using block ends, including when a parse error throws
            // out of the loop.
            using (ph.DisposableLock)
            {
                // Every chip from AllUnumberChips gets an entry, with an empty string when it has
                // no mux channel, because the list views index this map without a lookup check.
                foreach (Domain.Protocols.PmBus.IChip chip in ph.AllUnumberChips)
                {
                    string muxSegmentName = string.Empty;

                    if (!string.IsNullOrEmpty(chip.MuxChan))
                    {
                        string[] pieces = chip.MuxChan.Split(':');
                        // MuxChan is read as "<letter><mux number>:<channel>", so the first
                        // character before the colon is skipped; a value without a colon or with
                        // non-numeric parts throws here and aborts the whole refresh.
                        int muxNumber = int.Parse(pieces[0].Substring(1));
                        int channelNumber = int.Parse(pieces[1]);

                        Domain.Protocols.PmBus.IChip muxChip = ph.GetChipByNumber(muxNumber);
                        // The channel number indexes the mux chip's DevicePages directly, so it
                        // must be a valid zero-based page index on that chip.
                        muxSegmentName = $"{muxChip.NameWithoutAddress} - {muxChip.DevicePages[channelNumber].Name}";
                    }

                    // Unlike updateSets, this has no duplicate guard, so a chip listed twice in
                    // AllUnumberChips would make Add throw.
                    _muxSegmentNames.Add(chip, muxSegmentName);
                }
            }
        }

        /// <summary>
        /// Rebuilds chip-to-sets and chip-to-segment maps from the project under its lock; called
        /// again after each add or remove so other sets' columns reflect the edited set.
        /// </summary>
        private void updateSets()
        {
            // Cleared so that the counts reflect membership after the latest add or remove.
            _chipSets.Clear();

            var ph = Linear.Common.ObjectFactory.GetInstance<Domain.IProjectHierarchy>();
            using (ph.DisposableLock)
            {
                foreach (Domain.Protocols.PmBus.IChip chip in ph.AllChips)
                {
                    // The guard tolerates a chip appearing twice in AllChips, which would
                    // otherwise make Add throw.
                    if(!_chipSets.ContainsKey(chip))
                    {
                        _chipSets.Add(chip, new List<Domain.DeviceSet>());
                    }
                }

                Domain.IProjectConfigState projectConfigState = Linear.Common.ObjectFactory.GetInstance<Domain.IProjectConfigState>();

                // With no device sets every chip keeps an empty list, which shows as an empty
                // "Device Sets" cell.
                if (projectConfigState.HasAnyDeviceSets)
                {
                    foreach (Domain.DeviceSet deviceSet in projectConfigState.DeviceSetsConfig.DeviceSets)
                    {
                        foreach (Domain.Protocols.PmBus.IChip chip in deviceSet.MemberChips)
                        {
                            // Members of a set that are no longer in the project hierarchy are
                            // skipped rather than added as keys.
                            if(_chipSets.ContainsKey(chip))
                            {
                                _chipSets[chip].Add(deviceSet);
                            }
                        }
                    }
                }
            }

            // Runs after the set map is rebuilt; updateGuiFromObject reads _muxSegmentNames for
            // each chip from AllChips, so a chip listed there but missing from AllUnumberChips
            // would throw KeyNotFoundException.
            updateSegmentSets();
        }

        private void updateGuiFromObject()
        {
            // Setting Text can raise TextChanged, which only writes the same name back into the
            // set.
            txtDeviceSetName.Text = _deviceSet.DeviceSetName;

            // BeginUpdate and EndUpdate stop both lists repainting while they are cleared and
            // refilled.
            lstInSegment.BeginUpdate();
            lstNotInSegment.BeginUpdate();
            lstInSegment.Items.Clear();
            lstNotInSegment.Items.Clear();

            foreach(Domain.Protocols.PmBus.IChip chip in _chipSets.Keys)
            {
                List<Domain.DeviceSet> sets = _chipSets[chip];

                List<string> setsNames = new List<string>();
                foreach(Domain.DeviceSet deviceSet in sets)
                {
                    setsNames.Add(deviceSet.DeviceSetName);
                }

                // Example: a chip listed by sets "A" and "B" gets "A, B"; a chip listed by no set
                // gets an empty cell.
                string setsString = string.Empty;
                if (setsNames.Count > 0)
                {
                    setsString = string.Join(", ", setsNames.ToArray());
                }

                // The edited set's own membership decides which list a chip lands in; only the
                // outer list shows the "Device Sets" column.
                if (!_deviceSet.MemberChips.Contains(chip))
                {
                    // The subitem order follows lstNotInSegment's columns: Name, Device Sets, then
                    // Mux Segment.
                    string[] subItems = { chip.Name, setsString, _muxSegmentNames[chip] };
                    ListViewItem lvi = new ListViewItem(subItems);
                    // The chip is kept in Tag so the Add and Remove handlers can map a selected
                    // row back to its chip.
                    lvi.Tag = chip;
                    lstNotInSegment.Items.Add(lvi);
                }
                else
                {
                    // lstInSegment has only the Name and Mux Segment columns, so the sets string
                    // is left out here.
                    string[] subItems = { chip.Name, _muxSegmentNames[chip] };
                    ListViewItem lvi = new ListViewItem(subItems);
                    lvi.Tag = chip;
                    lstInSegment.Items.Add(lvi);
                    
                }
            }
            lstInSegment.EndUpdate();
            lstNotInSegment.EndUpdate();
        }

        private void updateGui()
        {
        }

        /// <summary>
        /// Closing needs no save step, because every edit has already been written into the set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Every selected row is added in one pass; the lists are rebuilt once afterwards.
            foreach (ListViewItem lvi in lstNotInSegment.SelectedItems)
            {
                Domain.Protocols.PmBus.IChip chip = lvi.Tag as Domain.Protocols.PmBus.IChip;

                if(chip != null)
                {
                    // Chips already in the set never appear in lstNotInSegment, so this adds no
                    // duplicate through the UI.
                    _deviceSet.MemberChips.Add(chip);
                }
            }

            updateSets();
            // Refilling recreates every row, so a chip moves to the other list and the current
            // selection is cleared.
            updateGuiFromObject();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Only rows in the in-set list can be removed, so each chip here is already a member.
            foreach (ListViewItem lvi in lstInSegment.SelectedItems)
            {
                Domain.Protocols.PmBus.IChip chip = lvi.Tag as Domain.Protocols.PmBus.IChip;

                if (chip != null)
                {
                    _deviceSet.MemberChips.Remove(chip);
                }
            }

            updateSets();
            updateGuiFromObject();
        }

        private void txtDeviceSetName_TextChanged(object sender, EventArgs e)
        {
            if(_deviceSet != null)
            {
                // The null check covers TextChanged firing before Show assigns _deviceSet.
                _deviceSet.DeviceSetName = txtDeviceSetName.Text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it also releases toolTip1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three table columns: the not-in-set list takes about 47% of the width, the Add
        /// and Remove buttons take a fixed 100 pixels, and the in-set list takes the rest. The name
        /// box is docked at the top and the OK button at the bottom. Both lists use Details view
        /// with full-row select and can have their columns reordered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditDeviceSets));
            this.panel3 = new Panel();
            this.lstInSegment = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.label3 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.lstNotInSegment = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.panel4 = new Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new ToolTip(this.components);
            this.panel5 = new Panel();
            this.txtDeviceSetName = new TextBox();
            this.label2 = new Label();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lstInSegment);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(427, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(356, 741);
            this.panel3.TabIndex = 9;
            // 
            // lstInSegment
            // 
            this.lstInSegment.AllowColumnReorder = true;
            this.lstInSegment.Columns.AddRange(new ColumnHeader[] { this.columnHeader3, this.columnHeader4 });
            this.lstInSegment.Dock = DockStyle.Fill;
            this.lstInSegment.FullRowSelect = true;
            this.lstInSegment.Location = new Point(0, 20);
            this.lstInSegment.Name = "lstInSegment";
            this.lstInSegment.Size = new Size(356, 721);
            this.lstInSegment.TabIndex = 0;
            this.lstInSegment.UseCompatibleStateImageBehavior = false;
            this.lstInSegment.View = View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 189;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Top;
            this.label3.Location = new Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(356, 20);
            this.label3.TabIndex = 5;
            this.label3.Text = "Devices In Set";
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47.36842F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52.63158F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 61);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(786, 747);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lstNotInSegment);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(318, 741);
            this.panel2.TabIndex = 8;
            // 
            // lstNotInSegment
            // 
            this.lstNotInSegment.AllowColumnReorder = true;
            this.lstNotInSegment.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader5 });
            this.lstNotInSegment.Dock = DockStyle.Fill;
            this.lstNotInSegment.FullRowSelect = true;
            this.lstNotInSegment.Location = new Point(0, 20);
            this.lstNotInSegment.Name = "lstNotInSegment";
            this.lstNotInSegment.Size = new Size(318, 721);
            this.lstNotInSegment.TabIndex = 0;
            this.lstNotInSegment.UseCompatibleStateImageBehavior = false;
            this.lstNotInSegment.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 154;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device Sets";
            this.columnHeader2.Width = 144;
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(318, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Devices Not In Set";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top;
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Location = new Point(330, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(87, 165);
            this.panel1.TabIndex = 7;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(9, 45);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add >>";
            this.toolTip1.SetToolTip(this.btnAdd, "Add the selected devices to the device set");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new Point(9, 74);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "<< Remove";
            this.toolTip1.SetToolTip(this.btnRemove, "Remove the selected devices from the device set");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnOK);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(0, 808);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(786, 75);
            this.panel4.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(318, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(110, 54);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtDeviceSetName);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(786, 61);
            this.panel5.TabIndex = 6;
            // 
            // txtDeviceSetName
            // 
            this.txtDeviceSetName.Location = new Point(16, 33);
            this.txtDeviceSetName.Name = "txtDeviceSetName";
            this.txtDeviceSetName.Size = new Size(141, 22);
            this.txtDeviceSetName.TabIndex = 1;
            this.txtDeviceSetName.TextChanged += new EventHandler(this.txtDeviceSetName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(145, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Device Set Name:";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Mux Segment";
            this.columnHeader4.Width = 141;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Mux Segment";
            // 
            // EditDeviceSets
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(786, 883);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel5);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditDeviceSets";
            this.Text = "Edit Device Set";
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
