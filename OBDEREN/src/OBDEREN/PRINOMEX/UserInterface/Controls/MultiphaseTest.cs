/*
 * Edits multiphase power settings in a dialog with two grids: a Rails grid that lists rail groups
 * (name, address, phase count), and a Chips grid that shows each chip's address, frequency and
 * multiphase mode and the rail each of its two channels belongs to. LoadSettings copies the given
 * state into a private working copy and builds both grids from it. Edits flow back into that copy
 * through copySettingsFromGui, either when an editor validates or when a combo selection changes.
 * CopySettingsOut reads the grids, rebuilds them and pushes the copy into the project
 * configuration. Grid rows are matched to config entries only by position, so row order must
 * follow the copy's lists.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using OBDEREN.PRINOMEX.Domain;
	using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
	using OBDEREN.PRINOMEX.Engine;
	using global::PRINOMEX.PropertyStuff;
	using Linear.Common;
	using SourceGrid.Cells.Controllers;
	using SourceGrid.Cells;
	using SourceGrid.Cells.Editors;


	public partial class MultiphaseTest : Form
	{
		/// <summary>
		/// Working copy that every grid edit writes into; the caller's state changes only when
		/// CopySettingsOut runs.
		/// </summary>
		MultiPhaseConfigState _multiphaseConfigCopy;
		/// <summary>
		/// Holds the wrappers that hook each grid editor's Validated event, which keeps those
		/// wrappers reachable while the form lives.
		/// </summary>
		List<MyWiredEditor> _wiredEditors;

		private System.ComponentModel.IContainer components = null;
		private SourceGrid.Grid gridRails;
		private SafeTabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageRails;
		private System.Windows.Forms.TabPage tabPageChips;
		private SourceGrid.Grid gridChips;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;


		public MultiphaseTest()
		{
			this._wiredEditors = new List<MyWiredEditor>();
			InitializeComponent();
		}


		public void LoadSettings(IProjectConfigState cfg)
		{
			LoadSettings(cfg.MultiphaseConfigState as MultiPhaseConfigState);
		}

		public void LoadSettings(MultiPhaseConfigState mcs)
		{
			// Copying first means the grids edit this private object, so Cancel leaves the
			// caller's state as it was.
			_multiphaseConfigCopy = new MultiPhaseConfigState();
			_multiphaseConfigCopy.CopyFrom(mcs);

			// One tooltip controller is shared by every cell of both grids in the loops further
			// down.
			SourceGrid.Cells.Controllers.ToolTipText ttc = new ToolTipText();
			ttc.ToolTipTitle = "Tooltip Hello World";
			ttc.ToolTipIcon = ToolTipIcon.Info;
			ttc.IsBalloon = true;


			// One header row plus one row per rail group, for example 3 groups give 4 rows.
			gridRails.Redim(this._multiphaseConfigCopy.RailGroups.Count + 1, 3);
			int col = 0;
			this.gridRails[0, col++] = new MyHeader("Rail Name");
			this.gridRails[0, col++] = new MyHeader("7-bit Address");
			this.gridRails[0, col++] = new MyHeader("Number of Phases");

			int row = 1;
			foreach (MultiphaseRailGroup rg in this._multiphaseConfigCopy.RailGroups)
			{
				col = 0;
				this.gridRails[row, col++] = new Cell(rg.RailName, typeof(string));
				// Addresses are shown as lowercase hex with a 0x prefix, so 26 shows as "0x1a",
				// the form parseHexAddress reads back.
				this.gridRails[row, col++] = new Cell(string.Format("0x{0:x}", rg.SevenBitRailAddress), typeof(string));
				this.gridRails[row, col++] = new Cell(rg.NumberOfPhases, typeof(int));

				row++;
			}

			this.gridRails.AutoSizeCells();

			// "{Unassigned}" is always the first choice, and it matches the key
			// copySettingsFromGui uses for channels outside any group.
			List<string> railNameStringList = new List<string> { "{Unassigned}" };
			foreach (MultiphaseRailGroup rg in this._multiphaseConfigCopy.RailGroups)
			{
				railNameStringList.Add(rg.RailName);
			}

			// Each chip takes two rows, one per device page, below one header row; 3 chips give 7
			// rows, and chip i sits on rows 2i+1 and 2i+2.
			gridChips.Redim(this._multiphaseConfigCopy.ChipConfigs.Count * 2 + 1, 6);
			col = 0;
			this.gridChips[0, col++] = new MyHeader("Chip");
			this.gridChips[0, col++] = new MyHeader("Channel");
			this.gridChips[0, col++] = new MyHeader("Address");
			this.gridChips[0, col++] = new MyHeader("Frequency");
			this.gridChips[0, col++] = new MyHeader("Multiphase Mode");
			this.gridChips[0, col++] = new MyHeader("Rail");


			var paramReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();

			row = 1;
			foreach (MultiphaseChipConfig ch in this._multiphaseConfigCopy.ChipConfigs)
			{
				col = 0;
				var bagChip = paramReg.GetChipBag(ch.Chip);
				// Every chip is expected to have at least two device pages, since pages 0 and 1
				// are indexed directly here and in copySettingsFromGui.
				var bagRail0 = paramReg.GetPageBag(ch.Chip.DevicePages[0].PageRef);
				var bagRail1 = paramReg.GetPageBag(ch.Chip.DevicePages[1].PageRef);

				// The chip name spans both of its rows, while the channel column gets a separate
				// header on each row.
				this.gridChips[row, col] = new MyHeader(string.Format("{0}", ch.Chip.NameWithoutAddress));
				this.gridChips[row, col].RowSpan = 2;
				col++;

				this.gridChips[row, col] = new MyHeader(string.Format("{0} rail", ch.Chip.NameWithoutAddress));
				this.gridChips[row + 1, col++] = new MyHeader(string.Format("{0} rail", ch.Chip.NameWithoutAddress));

				this.gridChips[row, col] = new Cell(string.Format("0x{0:x}", ch.ChipAddress), typeof(string));
				this.gridChips[row, col].RowSpan = 2;
				col++;

				// Every value of the frequency enum becomes a choice in the drop-down.
				var freqVals = new List<eFrequencySwitch3880_2_0>();
				foreach (eFrequencySwitch3880_2_0 v in Enum.GetValues(typeof(eFrequencySwitch3880_2_0)))
				{
					freqVals.Add(v);
				}
				this.gridChips[row, col] = new Cell(ch.FrequencyInkHz, typeof(eFrequencySwitch3880_2_0));
				this.gridChips[row, col].View = SourceGrid.Cells.Views.ComboBox.Default;
				this.gridChips[row, col].Editor = new MyChipCombo(this, typeof(eFrequencySwitch3880_2_0), new EnumConverter(typeof(eFrequencySwitch3880_2_0)), freqVals, true);
				this.gridChips[row, col].RowSpan = 2;
				col++;

				var phVals = new List<eMfrPhase3880>();
				foreach (eMfrPhase3880 p in Enum.GetValues(typeof(eMfrPhase3880)))
				{
					phVals.Add(p);
				}
				this.gridChips[row, col] = new Cell(ch.PhaseConfig, typeof(eMfrPhase3880));
				this.gridChips[row, col].Editor = new MyChipCombo(this, typeof(eMfrPhase3880), new EnumConverter(typeof(eMfrPhase3880)), phVals, true);
				this.gridChips[row, col].View = SourceGrid.Cells.Views.ComboBox.Default;
				this.gridChips[row, col].RowSpan = 2;
				col++;

				string railA = "{unassigned}";
				string railB = "{unassigned}";

				var ragA = this._multiphaseConfigCopy.GetRailForChan(ch.Chip.DevicePages[0]);
				// A channel with no rail group shows "{Unassigned}", which matches the first entry
				// of railNameStringList.
				railA = ragA == null ? "{Unassigned}" : ragA.RailName;
				

				var ragB = this._multiphaseConfigCopy.GetRailForChan(ch.Chip.DevicePages[1]);
				railB = ragB == null ? "{Unassigned}" : ragB.RailName;
				

				// Only the Rail column is per channel: row holds page 0's rail and row + 1 holds
				// page 1's.
				this.gridChips[row, col] = new Cell(railA, typeof(string));
				this.gridChips[row, col].Editor = new MyChipCombo(this, typeof(string), railNameStringList, true);
				this.gridChips[row, col].View = SourceGrid.Cells.Views.ComboBox.Default;

				this.gridChips[row + 1, col] = new Cell(railB, typeof(string));
				this.gridChips[row + 1, col].Editor = new MyChipCombo(this, typeof(string), railNameStringList, true);
				this.gridChips[row + 1, col].View = SourceGrid.Cells.Views.ComboBox.Default;
				col++;

				row += 2;
			}


			this.gridChips.AutoSizeCells();

			// Single-cell selection on both grids.
			this.gridChips.Selection.EnableMultiSelection = this.gridRails.Selection.EnableMultiSelection = false;

			for (int r = 0; r < gridRails.RowsCount; r++)
			{
				for (int c = 0; c < gridRails.ColumnsCount; c++)
				{
					gridRails[r, c].AddController(ttc);
					gridRails[r, c].ToolTipText = string.Empty;

					if(gridRails[r, c].Editor != null)
					{
						// Rails-grid editors are wired with isChip false, so their validation
						// reads the Rails grid back.
						this._wiredEditors.Add(new MyWiredEditor(gridRails[r, c].Editor, this, false));
					}
				}
			}


			for (int r = 0; r < gridChips.RowsCount; r++)
			{
				for (int c = 0; c < gridChips.ColumnsCount; c++)
				{
					gridChips[r, c].AddController(ttc);
					gridChips[r, c].ToolTipText = string.Empty;

					if (gridChips[r, c].Editor != null)
					{
						// Chips-grid editors are wired with isChip true, so their validation
						// rebuilds channel membership from the Chips grid.
						this._wiredEditors.Add(new MyWiredEditor(gridChips[r, c].Editor, this, true));
					}
				}
			}

			var sz1 = gridChips.RangeToSize(gridChips.CompleteRange);
			var sz2 = gridRails.RangeToSize(gridRails.CompleteRange);
			var sz3 = gridRails.GetPreferredSize(new Size(1024, 1024));

			// Larger grid extent plus a 40-pixel margin, never below the current form size; with a
			// 700x300 chip grid, a 400x200 rail grid and a 642x418 form, the result is 740x418, so
			// the form grows wider only.
			var szMax = new Size(Math.Max(sz1.Width, sz2.Width), Math.Max(sz1.Height, sz2.Height));
			szMax.Width += 40;
			szMax.Height += 40;

			szMax = new Size(Math.Max(szMax.Width, this.Width), Math.Max(szMax.Height, this.Height));

			if (this.Width < szMax.Width || this.Height < szMax.Height)
			{
				Size = szMax;
			}

			this.updateGui();
		}

		public void CopySettingsOut(IProjectConfigState instance)
		{
			// The grid on the active tab is treated as the master and is read first.
			bool isChipGridActive = tabControl1.SelectedTabSafe == this.tabPageChips;

			if (isChipGridActive) // forward, treating chip as master
			{
				this.copySettingsFromGui(true);
				// Rebuilding from the copy makes the other grid show the master's changes, so the
				// second read doesn't overwrite them with stale cells.
				this.LoadSettings(this._multiphaseConfigCopy);
				this.copySettingsFromGui(false);
			}
			else // treating rail as master
			{
				this.copySettingsFromGui(false);
				this.LoadSettings(this._multiphaseConfigCopy);
				this.copySettingsFromGui(true);
			}


			// The working copy is pushed into the project only after both grids have been read.
			instance.MultiphaseConfigState.CopyFrom(this._multiphaseConfigCopy);
			instance.MultiphaseConfigState.CopyWizardSettingsToConfigState(instance as ProjectConfigState);
			ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(ObjectFactory.GetInstance<IProjectHierarchy>()));
			instance.MultiphaseConfigState.RebuildBindingRules();
		}


		void copySettingsFromRailGui()
		{
			this.copySettingsFromGui(false);
		}


		void copySettingsFromChipGui()
		{
			this.copySettingsFromGui(true);		
		}



		/// <summary>
		/// fromChipGui false hands off to copySettingsFromRailGuiReally; true rebuilds each rail
		/// group's channel list from the Chips grid's Rail column.
		/// </summary>
		void copySettingsFromGui(bool fromChipGui)
		{


			int row = 1;
			int col;

			// Checks the Rail cell of the last chip row, row Count*2, column 5.
			if(this.gridChips[this._multiphaseConfigCopy.ChipConfigs.Count * 2, 5] == null)
			{
				return; // may be called from the wired editors during initialization before the grid exists
			}

			//there are two ways to do this.  Could copy exactly what's in the rail grid back into the rail-group config
			//or you could take the response from the chip grid and grab the strings from the rail name column in the chip grid
			//and reconstruct the railname -> channel lists that way.

			//just going to reconstruce the chip connection lists



			var paramReg= ObjectFactory.GetInstance<IPagePropertyRegistry>();


			if(!fromChipGui)
			{
				copySettingsFromRailGuiReally();
				return;
			}


		
				// One bucket per rail name plus "{Unassigned}"; two rail groups with the same
				// name, or a group named "{Unassigned}", make Add throw ArgumentException.
				Dictionary<string, List<IDevicePage>> chanListsByRailName = new Dictionary<string, List<IDevicePage>>();
				Dictionary<string, IDevicePage> nextChansNeeded = new Dictionary<string, IDevicePage>();
				chanListsByRailName.Add("{Unassigned}", new List<IDevicePage>());
				nextChansNeeded.Add("{Unassigned}", null);
				
				foreach (var rg in this._multiphaseConfigCopy.RailGroups)
				{
					chanListsByRailName.Add(rg.RailName, new List<IDevicePage>());
					nextChansNeeded.Add(rg.RailName, null);
					
				}

				// Walks chips in the same order LoadSettings wrote them, so the row advances by 2
				// per chip.
				foreach (MultiphaseChipConfig ch in this._multiphaseConfigCopy.ChipConfigs)
				{
					col = 2;
					var bagChip = paramReg.GetChipBag(ch.Chip);
					var bagRail0 = paramReg.GetPageBag(ch.Chip.DevicePages[0].PageRef);
					var bagRail1 =  paramReg.GetPageBag(ch.Chip.DevicePages[1].PageRef);

					// The text is parsed as base 16, and a leading "0x" is accepted. For example,
					// "0x1a" gives 26, while anything above 0xff throws OverflowException.
					// Text that does not parse leaves the previous address in place.
					ch.ChipAddress = parseHexAddress(this.gridChips[row, col].DisplayText, ch.ChipAddress); col++;
					// Enum.Parse needs the display text to be an enum member name; the drop-down
					// list style limits the cell to those names.
					ch.FrequencyInkHz = (int)(eFrequencySwitch3880_2_0)Enum.Parse(typeof(eFrequencySwitch3880_2_0), this.gridChips[row, col].DisplayText); col++;
					ch.PhaseConfig = (eMfrPhase3880)Enum.Parse(typeof(eMfrPhase3880), this.gridChips[row, col].DisplayText); col++;

					string railName0 = this.gridChips[row, col].DisplayText;
					string railName1 = this.gridChips[row + 1, col].DisplayText;

					// Rail column text must be a key of chanListsByRailName, which holds because
					// the combo offers only names from railNameStringList.
					chanListsByRailName[railName0].Add(ch.Chip.DevicePages[0]);
					chanListsByRailName[railName1].Add(ch.Chip.DevicePages[1]);

					col++;

					row += 2;
				}


				// Only rail groups' member lists are replaced; channels in the "{Unassigned}"
				// bucket end up in no group.
				foreach (var rg in this._multiphaseConfigCopy.RailGroups)
				{
					rg.MemberChannels.Clear();
					rg.MemberChannels.AddRange(chanListsByRailName[rg.RailName]);
				}
		}


		/// <summary>
		/// Reads an address typed in hex, as Convert.ToByte(text, 16) does; text that does not
		/// parse gives back the previous address.
		/// </summary>
		private static byte parseHexAddress(string text, byte previous)
		{
			// FormatException, OverflowException and ArgumentException are the failures handled
			// below, and each falls back to previous.
			try
			{
				return Convert.ToByte(text, 16);
			}
			catch (FormatException) { }
			catch (OverflowException) { }
			catch (ArgumentException) { }
			return previous;
		}

		/// <summary>
		/// Writes each Rails grid row back into the rail group at the same position: name, hex
		/// address, then phase count.
		/// </summary>
		void copySettingsFromRailGuiReally()
		{
			int col;
			int row = 1;

			var paramReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();

			foreach (MultiphaseRailGroup rg  in this._multiphaseConfigCopy.RailGroups)
			{
				col = 0;
				rg.RailName = this.gridRails[row, col].DisplayText; col++;
				// Text that does not parse leaves the previous address in place.
				rg.SevenBitRailAddress = parseHexAddress(this.gridRails[row, col].DisplayText, rg.SevenBitRailAddress); col++;
				// The phase cell was created with type int, so its Value is unboxed directly.
				rg.NumberOfPhases = (int)this.gridRails[row, col].Value; col++;

				row++;
			}
		}




		/// <summary>
		/// Enables the Multiphase Mode editor for a chip only when both of its channels map to the
		/// same non-null rail group.
		/// </summary>
		void updateGui()
		{

			if(this._multiphaseConfigCopy == null)
			{
				return;
			}

			if (this.gridChips.ColumnsCount != 8)
			{
				return;
			}

			int row = 1;
			int col = 7;
			foreach (MultiphaseChipConfig chip in this._multiphaseConfigCopy.ChipConfigs)
			{
				MultiphaseRailGroup railZero = this._multiphaseConfigCopy.GetRailForChan(chip.Chip.DevicePages[0]);
				MultiphaseRailGroup railOne = this._multiphaseConfigCopy.GetRailForChan(chip.Chip.DevicePages[1]);

				// For example, page 0 and page 1 both in group "A" allow the change, while page 0
				// in "A" with page 1 unassigned does not.
				bool allowMultimodeChange = (railZero != null && railZero == railOne);

				if (this.gridChips[row, col] != null)
				{
					this.gridChips[row, col].Editor.EnableEdit = allowMultimodeChange;
					this.gridChips[row, col].ToolTipText = allowMultimodeChange ? "" : "Wizard will not change Multiphase Mode unless both rails are assigned to the same rail group.";

					if(!allowMultimodeChange)
					{
						// When the change isn't allowed, the cell value is reset to false along
						// with disabling its editor.
						this.gridChips[row, col].Value = false;
					}
						

					this.gridChips.InvalidateCell(this.gridChips[row, col]);
				}		

				// Two grid rows per chip, matching the layout built in LoadSettings.
				row += 2;
			}


		}




		void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Rail names may have changed on the Rails tab, so the chip grid is rebuilt from the copy.
			if (this._multiphaseConfigCopy != null && tabControl1.SelectedTabSafe == this.tabPageChips)
			{
				this.LoadSettings(this._multiphaseConfigCopy);
			}
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a modal form; the caller then decides whether to call
			// CopySettingsOut.
			this.DialogResult = DialogResult.Cancel;
		}

		void btnOk_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// Disposes designer-created components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds a Rails tab and a Chips tab, each filled by a docked grid, above a bottom panel
		/// holding a label and the OK and Cancel buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiphaseTest));
			this.gridRails = new SourceGrid.Grid();
			this.tabControl1 = new SafeTabControl();
			this.tabPageRails = new System.Windows.Forms.TabPage();
			this.tabPageChips = new System.Windows.Forms.TabPage();
			this.gridChips = new SourceGrid.Grid();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPageRails.SuspendLayout();
			this.tabPageChips.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridRails
			// 
			this.gridRails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRails.Location = new System.Drawing.Point(3, 3);
			this.gridRails.Name = "gridRails";
			this.gridRails.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
			this.gridRails.SelectionMode = SourceGrid.GridSelectionMode.Cell;
			this.gridRails.Size = new System.Drawing.Size(628, 386);
			this.gridRails.TabIndex = 0;
			this.gridRails.TabStop = true;
			this.gridRails.ToolTipText = "";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageRails);
			this.tabControl1.Controls.Add(this.tabPageChips);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(642, 418);
			this.tabControl1.TabIndex = 4;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPageRails
			// 
			this.tabPageRails.Controls.Add(this.gridRails);
			this.tabPageRails.Location = new System.Drawing.Point(4, 22);
			this.tabPageRails.Name = "tabPageRails";
			this.tabPageRails.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRails.Size = new System.Drawing.Size(634, 392);
			this.tabPageRails.TabIndex = 0;
			this.tabPageRails.Text = "Rails";
			this.tabPageRails.UseVisualStyleBackColor = true;
			// 
			// tabPageChips
			// 
			this.tabPageChips.Controls.Add(this.gridChips);
			this.tabPageChips.Location = new System.Drawing.Point(4, 22);
			this.tabPageChips.Name = "tabPageChips";
			this.tabPageChips.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageChips.Size = new System.Drawing.Size(634, 392);
			this.tabPageChips.TabIndex = 1;
			this.tabPageChips.Text = "Chips";
			this.tabPageChips.UseVisualStyleBackColor = true;
			// 
			// gridChips
			// 
			this.gridChips.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridChips.Location = new System.Drawing.Point(3, 3);
			this.gridChips.Name = "gridChips";
			this.gridChips.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
			this.gridChips.SelectionMode = SourceGrid.GridSelectionMode.Cell;
			this.gridChips.Size = new System.Drawing.Size(628, 386);
			this.gridChips.TabIndex = 0;
			this.gridChips.TabStop = true;
			this.gridChips.ToolTipText = "";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 370);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(642, 48);
			this.panel1.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(213, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Edit rail groups and chip assignments.";
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(499, 2);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(120, 43);
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(276, 3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(120, 43);
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// MultiphaseTest
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(642, 418);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.tabControl1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "MultiphaseTest";
			this.Text = "MultiphaseTest";
			this.tabControl1.ResumeLayout(false);
			this.tabPageRails.ResumeLayout(false);
			this.tabPageChips.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Hooks a grid editor's Validated event so a finished edit is copied into the working
		/// config and the GUI is refreshed.
		/// </summary>
		class MyWiredEditor
		{
			bool _isChip = false;
			EditorBase _editorControl;
			MultiphaseTest _multiPhaseTest;

			void b_Validated(object sender, SourceGrid.CellContextEventArgs e)
			{
				if(_multiPhaseTest != null)
				{
					// _isChip picks which grid is read back into the working copy.
					_multiPhaseTest.copySettingsFromGui(this._isChip);
					_multiPhaseTest.updateGui();
				}
			}

			public MyWiredEditor(EditorBase b, MultiphaseTest f, bool isChip)
			{
				this._editorControl = b;
				this._multiPhaseTest = f;

				this._editorControl.Validated += new SourceGrid.CellContextEventHandler(b_Validated);
				this._isChip = isChip;
			}

			/// <summary>
			/// The finalizer unhooks the handler from the editor it was attached to.
			/// </summary>
			~MyWiredEditor()
			{
				this._editorControl.Validated -= new SourceGrid.CellContextEventHandler(b_Validated);
			}
		}


		/// <summary>
		/// Combo editor that copies settings on every selection change, not only on validation,
		/// then calls updateGui.
		/// </summary>
		abstract class MyComboBase : SourceGrid.Cells.Editors.ComboBox
		{
			protected MultiphaseTest _multiPhaseTest;

			protected abstract void copySettingsFromGui();


			public MyComboBase(MultiphaseTest f, Type t, ICollection standardValues, bool restrict)
				: this(f, t, null, standardValues, restrict)
			{
			}


			public MyComboBase(MultiphaseTest f, Type t, TypeConverter typeConverter, ICollection standardValues, bool restrict)
				: base(t, standardValues, restrict)
			{
				this._multiPhaseTest = f;

				// Single click or focus opens the editor, as well as the default triggers.
				EditableMode = (SourceGrid.EditableMode.SingleClick | SourceGrid.EditableMode.Focus) | SourceGrid.EditableMode.Default;
				if (typeConverter != null)
					TypeConverter = typeConverter;

				// DropDownList forbids free text, so the cell can hold only the listed values.
				this.Control.DropDownStyle = ComboBoxStyle.DropDownList;
				this.Control.SelectedIndexChanged += new EventHandler(Control_SelectedIndexChanged);
			}


			void Control_SelectedIndexChanged(object sender, EventArgs e)
			{
				if(_multiPhaseTest != null)
				{
					this.copySettingsFromGui();
					this._multiPhaseTest.updateGui();
				}
			}

			~MyComboBase()
			{
				this.Control.SelectedIndexChanged -= new EventHandler(Control_SelectedIndexChanged);
			}
		
		}


		/// <summary>
		/// Combo used for all Chips grid drop-downs; a selection change reads the Chips grid back.
		/// </summary>
		class MyChipCombo : MyComboBase
		{
			public MyChipCombo(MultiphaseTest f, Type t, ICollection standardValues, bool restrict)
				: this(f, t,  null, standardValues, restrict)
			{
			}


			public MyChipCombo(MultiphaseTest f, Type t, TypeConverter typeConverter, ICollection standardValues, bool restrict)
				: base(f, t, typeConverter, standardValues, restrict)
			{
				
			}

			protected override void copySettingsFromGui()
			{
				this._multiPhaseTest.copySettingsFromChipGui();
			}
		}


		/// <summary>
		/// Combo whose selection change reads the Rails grid back instead of the Chips grid.
		/// </summary>
		class MyRailCombo : MyComboBase
		{
			public MyRailCombo(MultiphaseTest f, Type t, ICollection standardValues, bool restrict)
				: this(f, t, null, standardValues, restrict)
			{
			}


			public MyRailCombo(MultiphaseTest f, Type t, TypeConverter typeConverter, ICollection standardValues, bool restrict)
				: base(f, t, typeConverter, standardValues, restrict)
			{

			}

			protected override void copySettingsFromGui()
			{
				this._multiPhaseTest.copySettingsFromRailGui();
			}
		}





		/// <summary>
		/// Column header cell with word-wrapped, centred text.
		/// </summary>
		class MyHeader : SourceGrid.Cells.ColumnHeader
		{
			public MyHeader(object value)
				: base(value)
			{
				SourceGrid.Cells.Views.ColumnHeader h = new SourceGrid.Cells.Views.ColumnHeader();
				h.WordWrap = true;
				h.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
				View = h;
				// Sorting is off because grid rows are matched to config entries by position, and
				// a sort would break that mapping.
				AutomaticSortEnabled = false;
			
			}
		}


	}
}
