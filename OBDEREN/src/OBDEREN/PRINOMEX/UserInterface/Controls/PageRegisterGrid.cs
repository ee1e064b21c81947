/*
 * Shows and edits the registers of one device page in a dockable tool panel, with filter radio
 * buttons, category tabs and a search box. DisplayPageRegisters is the entry point. It stores the
 * page, hands it to the low-level property grid, and rebuilds the filter and category choices only
 * when the focused chip's info changes. It then picks a category, which is synced to both the
 * radios and the tab strip. The selected tab hosts either a chip-specific setup control, when its
 * text is "Setup", or the shared grid. _selectedCategory, _selectedFilter and several reentrancy
 * flags are shared across these paths, and resize work is deferred by a 500 ms timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using PRINOMEX;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
	/// <summary>
	/// Registers itself with the event publisher in the constructor and unregisters only in the
	/// finalizer, not in Dispose.
	/// </summary>
	public class PageRegisterGrid : AdjustableToolPanel, IDevicePageRegisterView, IRegisterView, IListener<FirstTimeChipSelect>, IListener<SelectedFilterChanged>
	{
		/// <summary>
		/// Text of the chosen category, compared by string with radio and tab text. It is null
		/// until the first selection, and names starting with "None" count as not real.
		/// </summary>
		private string _selectedCategory;

		private string _selectedFilter;

		/// <summary>
		/// Starts true so the first selectFilter call always runs its full path; it is cleared at
		/// the end of that pass.
		/// </summary>
		private bool _firstTimeFilterSelected;

		/// <summary>
		/// Used only as a null check so that the search combo is filled once; the list itself is
		/// never added to.
		/// </summary>
		private List<string> _allPropertyNames;

		private bool _updatingCategoryChoices;

		private List<TabPage> _tabPages;

		private List<System.Windows.Forms.RadioButton> _allCategoryRadios;

		private List<System.Windows.Forms.RadioButton> _allFilterRadios;

		/// <summary>
		/// Last chip info seen, compared with Equals to detect a chip change. ClearDisplay resets
		/// it so the next display rebuilds the choices.
		/// </summary>
		private IChipInfo _lastChipInfoSelected;

		private bool _updatingFilterChoices;

		private bool _inUpdateRadios;

		/// <summary>
		/// Set as a side effect of reading allConfigTabNames and read by DisplayPageRegisters to
		/// choose the default category.
		/// </summary>
		private bool _anyPagedRegisters;

		private Timer _sizeChangeDeferrer;

		private bool _sizeChanged;

		private IDevicePage _page;

		/// <summary>
		/// Each setup control is created once in the constructor and reused across pages;
		/// getItemSetupControl picks which one is shown.
		/// </summary>
		private OBDEREN2499SetupControl obderen2499SetupControl;

		private OBDEREN4282SetupControl obderen4282SetupControl;

		private OBDEREN4284SetupControl obderen4284SetupControl;

		private OBDEREN4286SetupControl obderen4286SetupControl;

		private LT4201SetupControl lt4201SetupControl;

		private Max165XXSetupControl max165XXSetupControl;

		private LTM3360SetupControl _ltm3360SetupControl;

		private ADM127XSetupControl _adm127XSetupControl;

		private LTM4719SetupControl _ltm4719SetupControl;

		private OBDEREN4151SetupControl obderen4151SetupControl;

		private OBDEREN293xSetupControl obderen293xSetupControl;

		private Obderen2970SetupControl obderen2970SetupControl;

		private Obderen7841SetupControl obderen7841SetupControl;

		private Obderen430XBusMuxSetupControl obderen430XBusMuxSetupControl;

		private Tca954XBusMuxSetupControl tca954XBusMuxSetupControl;

		private bool selectedCategoryIsRealCategory
		{
			get
			{
				return isRealCategory(_selectedCategory);
			}
		}

		/// <summary>
		/// Uses the chip name when the page name is null or empty. The label height is 26 when
		/// IsFloat is true and 52 otherwise. The choice rebuild runs before the search names and
		/// radio sync so they see the new radios.
		/// </summary>
		private void updateHeaderInfo()
		{
			bool hasPage = _page != null;
			string pageName = hasPage ? (string.IsNullOrEmpty(_page.Name) ? _page.Chip.Name : _page.Name) : string.Empty;
			lblSelectedItem.Text = (hasPage ? string.Format("Edit settings for {0}", pageName) : "No chip selected");
			lblSelectedItem.Visible = true;
			lblSelectedItem.Height = (IsFloat ? 26 : 52);
			panel1.Visible = true;
			updateDynamicChoices();
			updateSearchNames();
			updateRadios();
		}

		private void updateSearchNames()
		{
			// Requires a created handle; once filled, later calls do nothing, so the list comes
			// from the first page displayed after the handle exists.
			if (_allPropertyNames == null && IsHandleCreated)
			{
				_allPropertyNames = new List<string>();
				cboSearchProperty.Items.Clear();
				foreach (string item in allPropNames)
				{
					cboSearchProperty.Items.Add(item);
				}
				// Clearing the selection leaves the box empty rather than showing the first sorted
				// name.
				cboSearchProperty.SelectedItem = null;
			}
		}

		/// <summary>
		/// Returns true only when the focused subject's chip info differs from the last one seen.
		/// Before the handle exists or startup completes it returns false, so no rebuild happens.
		/// The chip is read from the application controller's focused subject, not from _page.
		/// </summary>
		private bool updateSelectedChip()
		{
			bool result = false;
			if (IsHandleCreated && global::PRINOMEX.PropertyStuff.AppPreferences.Instance.StartupComplete)
			{
				IApplicationController instance = Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>();
				IDevicePage devicePage = instance.FocusedSubject.DevicePage;
				IChipInfo getChipInfo = devicePage.Chip.GetChipInfo;
				if (_lastChipInfoSelected == null || !_lastChipInfoSelected.Equals(getChipInfo))
				{
					_lastChipInfoSelected = getChipInfo;
					result = true;
				}
			}
			return result;
		}

		private void updateDynamicChoices()
		{
			// Filters are rebuilt first because their radio sync fills in a default
			// _selectedFilter, which allConfigTabNames then uses to drop filtered-out categories.
			bool newSelectedChip = updateSelectedChip();
			updateFilterChoices(newSelectedChip);
			updateCategoryChoices(newSelectedChip);
		}

		private void updateFilterChoices(bool newSelectedChip)
		{
			if (_updatingFilterChoices)
			{
				return;
			}
			_updatingFilterChoices = true;
			if (newSelectedChip)
			{
				_allFilterRadios = new List<System.Windows.Forms.RadioButton>();
				flowPanelFilters.SuspendLayout();
				flowPanelFilters.Controls.Clear();
				List<string> filterNames = allFilterNames;
				// A single filter (for example just "Always Shown") leaves its radio hidden, since
				// there is nothing to choose.
				bool showFilters = filterNames.Count > 1;
				foreach (string item in filterNames)
				{
					System.Windows.Forms.RadioButton radioButton = new System.Windows.Forms.RadioButton();
					radioButton.Text = item;
					radioButton.Appearance = Appearance.Normal;
					radioButton.AutoSize = true;
					radioButton.Click += filter_Click;
					radioButton.Visible = showFilters;
					_allFilterRadios.Add(radioButton);
					flowPanelFilters.Controls.Add(radioButton);
				}
				flowPanelFilters.ResumeLayout(true);
				updateRadios();
			}
			_updatingFilterChoices = false;
		}

		private void filter_Click(object sender, EventArgs e)
		{
			// The radio's own auto-check has already run on click, so the checked one is the
			// clicked one.
			foreach (System.Windows.Forms.RadioButton allFilterRadio in _allFilterRadios)
			{
				if (allFilterRadio.Checked)
				{
					selectFilter(allFilterRadio.Text);
					break;
				}
			}
		}

		/// <summary>
		/// Builds one button-style radio and one empty TabPage per name. Tab contents are added
		/// later by setupNewTab, which skips work while _updatingCategoryChoices is set, so
		/// clearing and refilling the tabs does not rebuild content midway.
		/// </summary>
		private void updateCategoryChoices(bool newSelectedChip)
		{
			if (_updatingCategoryChoices)
			{
				return;
			}
			_updatingCategoryChoices = true;
			if (newSelectedChip)
			{
				_allCategoryRadios = new List<System.Windows.Forms.RadioButton>();
				_tabPages.Clear();
				tabControl1.TabPages.Clear();
				categoryFlowPanel.SuspendLayout();
				// Clearing also removes the designer's lblCategory label from this panel.
				categoryFlowPanel.Controls.Clear();
				foreach (string allConfigTabName in allConfigTabNames)
				{
					System.Windows.Forms.RadioButton radioButton = new System.Windows.Forms.RadioButton();
					radioButton.Text = allConfigTabName;
					radioButton.Appearance = Appearance.Button;
					radioButton.AutoSize = true;
					radioButton.Click += b_Click;
					_allCategoryRadios.Add(radioButton);
					TabPage tabPage = new TabPage();
					tabPage.Controls.Clear();
					tabPage.Text = allConfigTabName;
					_tabPages.Add(tabPage);
					categoryFlowPanel.Controls.Add(radioButton);
				}
				tabControl1.TabPages.AddRange(_tabPages.ToArray());
				categoryFlowPanel.ResumeLayout(true);
				updateRadios();
			}
			_updatingCategoryChoices = false;
		}

		/// <summary>
		/// "None" and any text beginning with it, such as "None (x)", return false.
		/// </summary>
		private bool isRealCategory(string category)
		{
			if (category == null)
			{
				return false;
			}
			return !category.StartsWith("None");
		}

		private void b_Click(object sender, EventArgs e)
		{
			foreach (System.Windows.Forms.RadioButton allCategoryRadio in _allCategoryRadios)
			{
				if (allCategoryRadio.Checked)
				{
					selectCategory(allCategoryRadio.Text);
					break;
				}
			}
		}

		/// <summary>
		/// Pushes _selectedFilter and _selectedCategory onto the radios and the tab strip. The
		/// guard stops reentry when selecting a tab raises SelectedIndexChanged, which leads to
		/// setupNewTab, then selectCategory, then back here. Radio handlers listen to Click, so
		/// setting Checked here does not loop through them.
		/// </summary>
		protected void updateRadios()
		{
			if (_inUpdateRadios)
			{
				return;
			}
			_inUpdateRadios = true;
			try
			{
				if (_allFilterRadios != null)
				{
					if (_selectedFilter == null && _allFilterRadios.Count >= 1)
					{
						// With no filter chosen, the second radio is the default when there are
						// two or more; for example [A, B, C] selects B, and [A] selects A.
						int defaultIndex = (_allFilterRadios.Count >= 2) ? 1 : 0;
						_allFilterRadios[defaultIndex].Checked = true;
						_selectedFilter = _allFilterRadios[defaultIndex].Text;
					}
					else
					{
						foreach (System.Windows.Forms.RadioButton allFilterRadio in _allFilterRadios)
						{
							allFilterRadio.Checked = (_selectedFilter == allFilterRadio.Text);
						}
					}
				}
				if (_allCategoryRadios != null)
				{
					foreach (System.Windows.Forms.RadioButton allCategoryRadio in _allCategoryRadios)
					{
						allCategoryRadio.Checked = (_selectedCategory == allCategoryRadio.Text);
					}
					// Because anyTabSelected is part of the test, the matching tab is searched
					// whenever a valid tab is selected; if no tab text matches, the selection
					// stays.
					if (anyTabSelected || tabControl1.SelectedTab == null || _selectedCategory != tabControl1.SelectedTab.Text)
					{
						foreach (TabPage tabPage in _tabPages)
						{
							if (tabPage.Text == _selectedCategory)
							{
								tabControl1.SelectedTab = tabPage;
								break;
							}
						}
					}
				}
			}
			finally
			{
				_inUpdateRadios = false;
			}
		}

		/// <summary>
		/// Builds the tab names as fixed leading tabs, then found category tabs in
		/// TabNames.TabOrder order, then any remaining tabs sorted alphabetically. For example,
		/// found [X, Y, Z] with order [Z, X] gives Z, X, Y after the fixed tabs. Status values and
		/// values filtered out by _selectedFilter are skipped. With no page the list is empty.
		/// </summary>
		protected List<string> allConfigTabNames
		{
			get
			{
				List<string> foundTabs = new List<string>();
				List<string> tabNames = new List<string>();
				List<string> tabOrder = TabNames.TabOrder;
				if (_page != null)
				{
					PagePropertyBag pageBag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_page.PageRef);
					_anyPagedRegisters = false;
					foreach (FieldValuePair allCurrentValue in pageBag.AllCurrentValues)
					{
						string tabNameForCategory = TabNames.GetTabNameForCategory(allCurrentValue.Category);
						// Only the first passing value of each tab name reaches the paged check;
						// values whose tab name is null are never added to foundTabs.
						if (!allCurrentValue.IsStatus && !foundTabs.Contains(tabNameForCategory) && !allCurrentValue.IsFilteredOut(_selectedFilter))
						{
							if (tabNameForCategory != null)
							{
								foundTabs.Add(tabNameForCategory);
							}
							if (!allCurrentValue.PmbusCommand.Global && allCurrentValue.WorkingModes.SupportsPage)
							{
								_anyPagedRegisters = true;
							}
						}
					}
					// Paged registers add a "Configuration (by page)" tab. Otherwise the second
					// tab is "Configuration" or "None", depending on whether the chip supports
					// pages.
					if (_anyPagedRegisters)
					{
						tabNames.Add("Setup");
						tabNames.Add("Configuration");
						tabNames.Add("Configuration (by page)");
					}
					else
					{
						tabNames.Add("Setup");
						if (pageBag.GetChipInfo.SupportsPage)
						{
							tabNames.Add("Configuration");
						}
						else
						{
							tabNames.Add("None");
						}
					}
					foreach (string item in tabOrder)
					{
						if (foundTabs.Contains(item))
						{
							tabNames.Add(item);
						}
					}
					List<string> unorderedTabs = new List<string>();
					foreach (string tab in foundTabs)
					{
						if (!tabOrder.Contains(tab))
						{
							unorderedTabs.Add(tab);
						}
					}
					unorderedTabs.Sort();
					tabNames.AddRange(unorderedTabs);
				}

				return tabNames;
			}
		}

		/// <summary>
		/// For chips using a ChipModel, returns the model's filters unchanged. Otherwise it
		/// collects distinct filter names from all values: zero names give ["Always Shown"], and a
		/// single name is renamed to "Always Shown". With no page the list is empty.
		/// </summary>
		protected List<string> allFilterNames
		{
			get
			{
				List<string> list = new List<string>();
				if (_page != null)
				{
					PagePropertyBag pageBag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_page.PageRef);
					if (pageBag.UsesChipModel)
					{
						ChipModel chipModel = _page.Chip.PropertyModel as ChipModel;
						if (chipModel != null)
						{
							return chipModel.GetFilters().ToList();
						}
					}
					foreach (FieldValuePair allCurrentValue in pageBag.AllCurrentValues)
					{
						foreach (string item in allCurrentValue.FiltersIncludedIn)
						{
							if (!list.Contains(item))
							{
								list.Add(item);
							}
						}
					}
					if (list.Count == 0)
					{
						list.Add("Always Shown");
					}
					else if (list.Count == 1)
					{
						list[0] = "Always Shown";
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Dereferences _page without a check; callers reach it only after a non-null page is
		/// stored. Names keep bag order, and the combo sorts them itself.
		/// </summary>
		protected List<string> allPropNames
		{
			get
			{
				List<string> list = new List<string>();
				PagePropertyBag pageBag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_page.PageRef);
				foreach (FieldValuePair allCurrentValue in pageBag.AllCurrentValues)
				{
					if (!list.Contains(allCurrentValue.PmbusCommand.Name))
					{
						list.Add(allCurrentValue.PmbusCommand.Name);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Setup controls are built before InitializeComponent. Grid.ShowTabs is set afterwards and
		/// overrides the designer's false.
		/// </summary>
		public PageRegisterGrid()
		{
			_firstTimeFilterSelected = true;
			_sizeChangeDeferrer = new Timer();
			obderen2499SetupControl = new OBDEREN2499SetupControl();
			obderen4282SetupControl = new OBDEREN4282SetupControl();
			obderen4284SetupControl = new OBDEREN4284SetupControl();
			obderen4286SetupControl = new OBDEREN4286SetupControl();
			lt4201SetupControl = new LT4201SetupControl();
			max165XXSetupControl = new Max165XXSetupControl();
			_ltm3360SetupControl = new LTM3360SetupControl();
			_adm127XSetupControl = new ADM127XSetupControl();
			_ltm4719SetupControl = new LTM4719SetupControl();
			obderen4151SetupControl = new OBDEREN4151SetupControl();
			obderen293xSetupControl = new OBDEREN293xSetupControl();
			obderen2970SetupControl = new Obderen2970SetupControl();
			obderen7841SetupControl = new Obderen7841SetupControl();
			obderen430XBusMuxSetupControl = new Obderen430XBusMuxSetupControl();
			tca954XBusMuxSetupControl = new Tca954XBusMuxSetupControl();
			_tabPages = new List<TabPage>();
			InitializeComponent();
			cltLowLevelPagePropertyGrid1.SelectedPropsChanged += cltLowLevelPagePropertyGrid1_SelectedPropsChanged;
			Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().AddListener(this);
			Grid.ShowTabs = true;
			_sizeChangeDeferrer.Interval = 500;
			_sizeChangeDeferrer.Enabled = false;
			_sizeChangeDeferrer.Tick += _sizeChangeDeferrer_Tick;
		}

		/// <summary>
		/// The timer keeps ticking after the work is done, but _sizeChanged is false then, so the
		/// ticks do nothing. While online state is changing, the work waits for a later tick. The
		/// base OnSizeChanged runs here because the override does not call it.
		/// </summary>
		private void _sizeChangeDeferrer_Tick(object sender, EventArgs e)
		{
			if (_sizeChanged && !Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().OnlineChanging)
			{
				base.OnSizeChanged(new EventArgs());
				doSizeChanged();
			}
		}

		public void HandleEvent(SelectedFilterChanged subject)
		{
			setupNewTab();
		}

		~PageRegisterGrid()
		{
			Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().RemoveListener(this);
			_sizeChangeDeferrer.Tick -= _sizeChangeDeferrer_Tick;
		}

		private void cltLowLevelPagePropertyGrid1_SelectedPropsChanged(object sender, EventArgs e)
		{
			if (this.SelectedPropsChanged != null)
			{
				this.SelectedPropsChanged(this, new EventArgs());
			}
		}

		public void Start(string headerText)
		{
			this.TabText = (this.Text = headerText);
		}

		/// <summary>
		/// Saves the category, selected register and focus before the grid is rebuilt, so they can
		/// be restored on the new page.
		/// </summary>
		public void DisplayPageRegisters(IDevicePage page)
		{
			_page = page;
			if (page != null)
			{
				string selectedCategory = _selectedCategory;
				FieldValuePair selectedRegister = Grid.GetSelectedRegister();
				bool focused = Grid.Focused;
				cltLowLevelPagePropertyGrid1.DisplayPageRegisters(page);
				updateHeaderInfo();
				bool categorySelected = false;
				// For these chip types with a device page focused, the category follows the page
				// number. For example, PageNum 0 selects "Page: 1 - Sequence" on a 2933 or 2936
				// and "Rail 1" on a 2937.
				if (_page.Chip.GetChipInfo.Is293x || _page.Chip.GetChipInfo.MfrType == eMfrType.Obderen2937)
				{
					IApplicationController instance = Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>();
					if (instance.FocusedSubject.IsDevicePage)
					{
						switch (_page.Chip.GetChipInfo.MfrType)
						{
						case eMfrType.Obderen2933:
						case eMfrType.Obderen2936:
							selectCategory($"Page: {_page.PageRef.PageNum + 1} - Sequence");
							break;
						case eMfrType.Obderen2937:
							selectCategory($"Rail {_page.PageRef.PageNum + 1}");
							break;
						}
						categorySelected = true;
					}
				}
				if (!categorySelected)
				{
					// On first display the default is "Configuration (by page)" when the last tab
					// build found paged registers, else "Configuration", or "None" for chips
					// without pages. The tab-change handler is then called directly to fill the
					// tab.
					if (_selectedCategory == null)
					{
						string category = "Configuration";
						if (!page.Chip.GetChipInfo.SupportsPage)
						{
							category = "None";
						}
						selectCategory(_anyPagedRegisters ? "Configuration (by page)" : category);
						tabControl1_SelectedIndexChanged(null, new EventArgs());
					}
					else
					{
						selectCategory(selectedCategory);
					}
				}
				if (_page != null && selectedRegister != null)
				{
					PagePropertyBag pageBag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_page.PageRef);
					foreach (FieldValuePair allCurrentValue in pageBag.AllCurrentValues)
					{
						// Matched by command name, so the same register is re-selected on the new
						// page; focus is restored only if the grid had it.
						if (allCurrentValue.PmbusCommand.Name == selectedRegister.PmbusCommand.Name)
						{
							Grid.SelectRegister(allCurrentValue, forceUpdate: true);
							if (!focused)
							{
								break;
							}
							Grid.Focus();
							break;
						}
					}
				}
			}
			// Fills the tab as setupNewTab does, but docks the setup control to fill the tab. An
			// early return on the guard still clears the flag in finally, but skips selectFilter
			// and the Grid.Visible update.
			if (anyTabSelected)
			{
				tabControl1.SelectedTabSafe.Controls.Clear();
				if (isSetup)
				{
					IItemSetupControl itemSetupControl = getItemSetupControl;
					if (itemSetupControl != null)
					{
						(itemSetupControl as Control).Dock = DockStyle.Fill;
						tabControl1.SelectedTabSafe.Controls.Add(itemSetupControl as Control);
						itemSetupControl.SetSelectedPage(page);
					}
				}
				else
				{
					tabControl1.SelectedTabSafe.Controls.Add(Grid);
				}
				try
				{
					if (_inSelectedTabIndexChanged)
					{
						return;
					}
					_inSelectedTabIndexChanged = true;
					selectCategory(tabControl1.SelectedTabSafe.Text);
				}
				finally
				{
					_inSelectedTabIndexChanged = false;
				}
			}
			selectFilter(_selectedFilter);
			Grid.Visible = !isSetup;
		}

		/// <summary>
		/// When the Setup tab is showing, the setup control is also re-pointed at the current page
		/// so its values refresh.
		/// </summary>
		public void RefreshRegisterDisplay()
		{
			cltLowLevelPagePropertyGrid1.RefreshRegisterDisplay();
			if (anyTabSelected && isSetup)
			{
				IItemSetupControl itemSetupControl = getItemSetupControl;
				itemSetupControl?.SetSelectedPage(_page);
			}
		}

		public void RefreshTelemetryStatusDisplay()
		{
			cltLowLevelPagePropertyGrid1.RefreshTelemetryStatusDisplay();
		}

		public event EventHandler SelectedPropsChanged;

		public void RebuildRegisterDisplay()
		{
			cltLowLevelPagePropertyGrid1.RebuildRegisterDisplay();
		}

		public CltLowLevelPropertyGrid Grid => cltLowLevelPagePropertyGrid1;

		public IItemSetupControl ItemSetupControl => getItemSetupControl;

		/// <summary>
		/// ADM127x types are checked before the switch. Several types share one control; for
		/// example Obderen2497 uses the 2499 control. Ltp88xx types and any unlisted type get the
		/// designer's itemSetupControl, and null is returned when there is no page.
		/// </summary>
		protected IItemSetupControl getItemSetupControl
		{
			get
			{
				if (_page == null)
				{
					return null;
				}
				if (global::PRINOMEX.ChipInfo.MfrIsADM127x(_page.Chip.GetChipInfo.MfrType))
				{
					return _adm127XSetupControl;
				}
				switch (_page.Chip.GetChipInfo.MfrType)
				{
				case eMfrType.Obderen2499:
					return obderen2499SetupControl;
				case eMfrType.Obderen2497:
					return obderen2499SetupControl;
				case eMfrType.Obderen4282:
				case eMfrType.Obderen4281:
					return obderen4282SetupControl;
				case eMfrType.Obderen4284:
				case eMfrType.Obderen4283:
					return obderen4284SetupControl;
				case eMfrType.Obderen4287:
				case eMfrType.Obderen4286:
					return obderen4286SetupControl;
				case eMfrType.Obderen3337:
				case eMfrType.Ltm4719:
					return _ltm4719SetupControl;
				case eMfrType.LT4201:
					return lt4201SetupControl;
				case eMfrType.Ltm3360A:
					return _ltm3360SetupControl;
				case eMfrType.Max16545:
				case eMfrType.Max16550:
				case eMfrType.Max16551:
					return max165XXSetupControl;
				case eMfrType.Ltp8800:
				case eMfrType.Ltp8800_1A:
				case eMfrType.Ltp8800_2:
				case eMfrType.Ltp8800_3:
				case eMfrType.Ltp8800_4A:
				case eMfrType.Ltp8801:
				case eMfrType.Ltp8802:
				case eMfrType.Ltp8802A:
				case eMfrType.Ltp8802A_1B:
				case eMfrType.Ltp8803:
				case eMfrType.Ltp8803_1A:
					return itemSetupControl;
				case eMfrType.Obderen4151:
					return obderen4151SetupControl;
				case eMfrType.Obderen2933:
				case eMfrType.Obderen2936:
				case eMfrType.Obderen2937:
					return obderen293xSetupControl;
				case eMfrType.Obderen4305:
				case eMfrType.Obderen4306:
					return obderen430XBusMuxSetupControl;
				case eMfrType.TCA9545:
				case eMfrType.TCA9548:
					return tca954XBusMuxSetupControl;
				case eMfrType.Obderen2970:
				case eMfrType.Ltm4708:
					return obderen2970SetupControl;
				case eMfrType.Obderen7841:
					return obderen7841SetupControl;
				default:
					return itemSetupControl;
				}
			}
		}

		/// <summary>
		/// Keeps _selectedCategory and _selectedFilter, so the next page reopens on the same
		/// category and filter. Resetting _lastChipInfoSelected forces the choices to be rebuilt.
		/// </summary>
		public void ClearDisplay()
		{
			Grid.Clear();
			Grid.SelectedObject = null;
			if (tabControl1.SelectedTabSafe != null)
			{
				tabControl1.SelectedTabSafe.Controls.Clear();
			}
			tabControl1.TabPages.Clear();
			_page = null;
			_lastChipInfoSelected = null;
			lblSelectedItem.Text = "Chip not available...";
		}

		public void HandleEvent(FirstTimeChipSelect subject)
		{
			cltLowLevelPagePropertyGrid1.InitFirstTimeChipCreate();
		}

		private void cboCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Chip-model chips re-run even when the category is unchanged, so the grid reapplies the
		/// tab name.
		/// </summary>
		private void selectCategory(string category)
		{
			if (_selectedCategory != category || (_page != null && _page.Chip.GetChipInfo.UsesChipModel))
			{
				_selectedCategory = category;
				cltLowLevelPagePropertyGrid1.SetSelectedTabName(category);
				updateRadios();
			}
		}

		private void selectFilter(string filter)
		{
			// Runs fully the first time, when no filter is set, or when a chip-model chip gets a
			// different filter; in any other case it only resyncs the radios. The first pass
			// passes false and skips the category rebuild; later passes rebuild the categories.
			// The filter is applied to the grid again after the category is reselected.
			if (_firstTimeFilterSelected || _selectedFilter == null || (_selectedFilter != filter && _page != null && _page.Chip.GetChipInfo.UsesChipModel))
			{
				_selectedFilter = filter;
				updateRadios();
				cltLowLevelPagePropertyGrid1.SetSelectedFilter(filter);
				updateCategoryChoices(!_firstTimeFilterSelected);
				selectCategory(_selectedCategory);
				cltLowLevelPagePropertyGrid1.SetSelectedFilter(filter);
				_firstTimeFilterSelected = false;
			}
			else
			{
				updateRadios();
			}
		}

		private void btnSearchGo_Click(object sender, EventArgs e)
		{
			searchGo();
		}

		/// <summary>
		/// Text starting with "0x" is parsed as a hex command code, for example "0x1B" matches
		/// Command 27. Within the same loop, a value also matches when its name equals the selected
		/// combo item, and the first match wins.
		/// </summary>
		private void searchGo()
		{
			if (_page == null)
			{
				return;
			}
			PagePropertyBag pageBag = Linear.Common.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(_page.PageRef);
			bool searchByCommandCode = false;
			byte result = 0;
			if (cboSearchProperty.Text.StartsWith("0x"))
			{
				searchByCommandCode = true;
				try
				{
					result = Convert.ToByte(cboSearchProperty.Text, 16);
				}
				catch (Exception)
				{
				}
			}
			foreach (FieldValuePair allCurrentValue in pageBag.AllCurrentValues)
			{
				if (searchByCommandCode && allCurrentValue.PmbusCommand.Command == result)
				{
					selectCategoryForFvp(allCurrentValue);
					break;
				}
				if (allCurrentValue.PmbusCommand.Name == (string)cboSearchProperty.SelectedItem)
				{
					selectCategoryForFvp(allCurrentValue);
					break;
				}
			}
			updateRadios();
		}

		private void selectCategoryForFvp(FieldValuePair fvp)
		{
			// Telemetry and status values are sent to the application controller instead of being
			// selected in this grid.
			if (fvp.IsTelemetry || fvp.IsStatus)
			{
				Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Commands.IApplicationController>().SelectTelemetryStatusValue(fvp);
				return;
			}
			selectCategory(TabNames.GetTabNameForCategory(fvp.Category));
			Grid.SelectRegister(fvp, forceUpdate: true);
			Grid.Focus();
		}

		private void cboSearchProperty_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				searchGo();
			}
		}

		private bool anyTabSelected
		{
			get
			{
				// A tab counts as selected only when 0 <= SelectedIndex < TabCount.
				if (tabControl1.SelectedIndex != -1)
				{
					return tabControl1.SelectedIndex < tabControl1.TabCount;
				}
				return false;
			}
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			setupNewTab();
		}

		private void setupNewTab()
		{
			// Skipped while the category tabs are being rebuilt. The flag below blocks reentry
			// when selectCategory moves the tab selection again.
			if (!_updatingCategoryChoices && anyTabSelected)
			{
				tabControl1.SelectedTabSafe.Controls.Clear();
				if (isSetup)
				{
					IItemSetupControl itemSetupControl = getItemSetupControl;
					if (itemSetupControl != null)
					{
						itemSetupControl.SetSelectedPage(_page);
						tabControl1.SelectedTabSafe.Controls.Add(itemSetupControl as UserControl);
					}
				}
				else
				{
					tabControl1.SelectedTabSafe.Controls.Add(Grid);
				}
				Grid.Visible = !isSetup;
				try
				{
					if (_inSelectedTabIndexChanged)
					{
						return;
					}
					_inSelectedTabIndexChanged = true;
					selectCategory(tabControl1.SelectedTabSafe.Text);
				}
				finally
				{
					_inSelectedTabIndexChanged = false;
				}
			}
		}

		private bool _inSelectedTabIndexChanged;

		protected bool isSetup
		{
			get
			{
				// The selected tab's text takes priority; _selectedCategory is used only when no
				// tab is selected.
				string result = _selectedCategory;
				if (tabControl1.SelectedTabSafe != null)
				{
					result = tabControl1.SelectedTabSafe.Text;
				}
				return result == "Setup";
			}
		}

		public void ShowSetupTab()
		{
			// Index 0 is "Setup", since allConfigTabNames always puts it first for a page.
			if (tabControl1.TabCount > 0)
			{
				tabControl1.SelectTab(0);
			}
		}

		public void ShowConfigTab()
		{
			// Index 1 is "Configuration" or "None", following the same fixed order.
			if (tabControl1.TabCount > 1)
			{
				tabControl1.SelectTab(1);
			}
		}

		/// <summary>
		/// Restarts the timer on every resize, so a burst of size changes yields a single
		/// doSizeChanged after 500 ms without one.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			if (_sizeChangeDeferrer.Enabled)
			{
				_sizeChangeDeferrer.Enabled = false;
				_sizeChangeDeferrer.Stop();
			}
			_sizeChangeDeferrer.Enabled = true;
			_sizeChangeDeferrer.Start();
			_sizeChanged = true;
		}

		private void doSizeChanged()
		{
			if (categoryFlowPanel != null && categoryFlowPanel.IsHandleCreated)
			{
				// Turning AutoScroll off and on again makes the panel recompute its scroll area at
				// the new size.
				categoryFlowPanel.AutoScroll = false;
				categoryFlowPanel.AutoScroll = true;
			}
			if (IsHandleCreated && tabControl1 != null)
			{
				// Multiline is turned on first to measure the row count. For example, 7 rows (more
				// than 5) switch to a single row with normal tabs; 5 or fewer keep button-style
				// multiline tabs.
				tabControl1.Multiline = true;
				bool tooManyRows = tabControl1.RowCount > 5;
				tabControl1.Multiline = !tooManyRows;
				tabControl1.Appearance = (tooManyRows ? TabAppearance.Normal : TabAppearance.Buttons);
			}
			if (lblSelectedItem != null && IsHandleCreated)
			{
				lblSelectedItem.Height = (IsFloat ? 26 : 52);
			}
			_sizeChanged = false;
		}

		private IContainer components;

		private Label lblSelectedItem;

		private Panel panel1;

		private Label lblCategory;

		private ComboBox cboCategory;

		private FlowLayoutPanel categoryFlowPanel;

		private SafeTabControl tabControl1;

		private CltLowLevelPagePropertyGrid cltLowLevelPagePropertyGrid1;

		private ItemSetupControl itemSetupControl;

		private FlowLayoutPanel flowPanelFilters;

		private Panel panel2;

		private System.Windows.Forms.Button btnSearchGo;

		private Label label2;

		private ComboBox cboSearchProperty;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The category flow panel starts hidden, so category choice is made through the tab strip;
		/// controls added later dock first, putting the header label at the top.
		/// </summary>
		private void InitializeComponent()
		{
			components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::OBDEREN.PRINOMEX.UserInterface.Controls.PageRegisterGrid));
			lblSelectedItem = new global::System.Windows.Forms.Label();
			panel1 = new global::System.Windows.Forms.Panel();
			categoryFlowPanel = new global::System.Windows.Forms.FlowLayoutPanel();
			lblCategory = new global::System.Windows.Forms.Label();
			cboCategory = new global::System.Windows.Forms.ComboBox();
			tabControl1 = new global::OBDEREN.PRINOMEX.UserInterface.Controls.SafeTabControl();
			cltLowLevelPagePropertyGrid1 = new global::OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls.CltLowLevelPagePropertyGrid(components);
			itemSetupControl = new global::OBDEREN.PRINOMEX.UserInterface.Controls.ItemSetupControl();
			flowPanelFilters = new global::System.Windows.Forms.FlowLayoutPanel();
			panel2 = new global::System.Windows.Forms.Panel();
			btnSearchGo = new global::System.Windows.Forms.Button();
			label2 = new global::System.Windows.Forms.Label();
			cboSearchProperty = new global::System.Windows.Forms.ComboBox();
			panel1.SuspendLayout();
			categoryFlowPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)cltLowLevelPagePropertyGrid1).BeginInit();
			panel2.SuspendLayout();
			SuspendLayout();
			lblSelectedItem.BackColor = global::System.Drawing.SystemColors.Control;
			lblSelectedItem.Dock = global::System.Windows.Forms.DockStyle.Top;
			lblSelectedItem.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			lblSelectedItem.Location = new global::System.Drawing.Point(4, 4);
			lblSelectedItem.Name = "lblSelectedItem";
			lblSelectedItem.Size = new global::System.Drawing.Size(554, 26);
			lblSelectedItem.TabIndex = 1;
			lblSelectedItem.Text = "No chip selected";
			lblSelectedItem.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			panel1.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
			panel1.Controls.Add(flowPanelFilters);
			panel1.Controls.Add(panel2);
			panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
			panel1.Location = new global::System.Drawing.Point(4, 30);
			panel1.Name = "panel1";
			panel1.Size = new global::System.Drawing.Size(554, 31);
			panel1.TabIndex = 2;
			categoryFlowPanel.AutoScroll = true;
			categoryFlowPanel.AutoSize = true;
			categoryFlowPanel.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			categoryFlowPanel.Controls.Add(lblCategory);
			categoryFlowPanel.Dock = global::System.Windows.Forms.DockStyle.Top;
			categoryFlowPanel.Location = new global::System.Drawing.Point(4, 61);
			categoryFlowPanel.MaximumSize = new global::System.Drawing.Size(1200, 200);
			categoryFlowPanel.MinimumSize = new global::System.Drawing.Size(60, 90);
			categoryFlowPanel.Name = "categoryFlowPanel";
			categoryFlowPanel.Size = new global::System.Drawing.Size(554, 90);
			categoryFlowPanel.TabIndex = 2;
			categoryFlowPanel.Visible = false;
			lblCategory.AutoSize = true;
			lblCategory.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			lblCategory.Location = new global::System.Drawing.Point(3, 0);
			lblCategory.Name = "lblCategory";
			lblCategory.Size = new global::System.Drawing.Size(61, 13);
			lblCategory.TabIndex = 1;
			lblCategory.Text = "Filter by: ";
			cboCategory.FormattingEnabled = true;
			cboCategory.Location = new global::System.Drawing.Point(29, 141);
			cboCategory.Name = "cboCategory";
			cboCategory.Size = new global::System.Drawing.Size(234, 21);
			cboCategory.TabIndex = 0;
			cboCategory.SelectedIndexChanged += new global::System.EventHandler(cboCategory_SelectedIndexChanged);
			tabControl1.Appearance = global::System.Windows.Forms.TabAppearance.Buttons;
			tabControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			tabControl1.Location = new global::System.Drawing.Point(4, 151);
			tabControl1.Multiline = true;
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new global::System.Drawing.Size(554, 360);
			tabControl1.TabIndex = 3;
			tabControl1.SelectedIndexChanged += new global::System.EventHandler(tabControl1_SelectedIndexChanged);
			cltLowLevelPagePropertyGrid1.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			cltLowLevelPagePropertyGrid1.CommentsBackColor = global::System.Drawing.Color.LightYellow;
			cltLowLevelPagePropertyGrid1.CommentsForeColor = global::System.Drawing.Color.Black;
			cltLowLevelPagePropertyGrid1.CommentsHeight = 80;
			cltLowLevelPagePropertyGrid1.CommentsVisibility = true;
			cltLowLevelPagePropertyGrid1.DisableModeGrayedOut = false;
			cltLowLevelPagePropertyGrid1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			cltLowLevelPagePropertyGrid1.DrawingManager = global::VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.CustomDrawManager;
			cltLowLevelPagePropertyGrid1.Font = new global::System.Drawing.Font("Arial", 8f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			cltLowLevelPagePropertyGrid1.Location = new global::System.Drawing.Point(4, 61);
			cltLowLevelPagePropertyGrid1.Name = "cltLowLevelPagePropertyGrid1";
			cltLowLevelPagePropertyGrid1.NavigationKeyMode = global::VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
			cltLowLevelPagePropertyGrid1.ReturnKeyTabsToNext = false;
			cltLowLevelPagePropertyGrid1.SelectedNotFocusedBackColor = global::System.Drawing.SystemColors.Control;
			cltLowLevelPagePropertyGrid1.ShowTabs = false;
			cltLowLevelPagePropertyGrid1.Size = new global::System.Drawing.Size(554, 450);
			cltLowLevelPagePropertyGrid1.TabIndex = 2;
			cltLowLevelPagePropertyGrid1.TabKeyNavigationMode = global::VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyInChildProperties | global::VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeySkipReadonlyProperties;
			cltLowLevelPagePropertyGrid1.Text = "cltLowLevelPagePropertyGrid1";
			cltLowLevelPagePropertyGrid1.ToolTipMode = global::VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnValuesAndLabels;
			itemSetupControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
			itemSetupControl.Font = new global::System.Drawing.Font("Arial", 8f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			itemSetupControl.Location = new global::System.Drawing.Point(4, 61);
			itemSetupControl.Margin = new global::System.Windows.Forms.Padding(0);
			itemSetupControl.Name = "itemSetupControl";
			itemSetupControl.ShowVoutScale = true;
			itemSetupControl.Size = new global::System.Drawing.Size(554, 450);
			itemSetupControl.TabIndex = 2;
			flowPanelFilters.Dock = global::System.Windows.Forms.DockStyle.Fill;
			flowPanelFilters.Location = new global::System.Drawing.Point(0, 0);
			flowPanelFilters.Name = "flowPanelFilters";
			flowPanelFilters.Size = new global::System.Drawing.Size(309, 31);
			flowPanelFilters.TabIndex = 5;
			flowPanelFilters.WrapContents = false;
			panel2.Controls.Add(btnSearchGo);
			panel2.Controls.Add(label2);
			panel2.Controls.Add(cboSearchProperty);
			panel2.Dock = global::System.Windows.Forms.DockStyle.Right;
			panel2.Location = new global::System.Drawing.Point(309, 0);
			panel2.Name = "panel2";
			panel2.Size = new global::System.Drawing.Size(245, 31);
			panel2.TabIndex = 0;
			btnSearchGo.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
			btnSearchGo.BackgroundImage = global::OBDEREN.PRINOMEX.UserInterface.Properties.Resources.system_search;
			btnSearchGo.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			btnSearchGo.Location = new global::System.Drawing.Point(213, 2);
			btnSearchGo.Name = "btnSearchGo";
			btnSearchGo.Size = new global::System.Drawing.Size(27, 25);
			btnSearchGo.TabIndex = 7;
			btnSearchGo.UseVisualStyleBackColor = true;
			btnSearchGo.Click += new global::System.EventHandler(btnSearchGo_Click);
			label2.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
			label2.BackColor = global::System.Drawing.SystemColors.GradientInactiveCaption;
			label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			label2.Location = new global::System.Drawing.Point(0, 2);
			label2.Name = "label2";
			label2.Size = new global::System.Drawing.Size(62, 25);
			label2.TabIndex = 6;
			label2.Text = "Search For:";
			label2.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
			cboSearchProperty.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
			cboSearchProperty.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			cboSearchProperty.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
			cboSearchProperty.DropDownWidth = 400;
			cboSearchProperty.FormattingEnabled = true;
			cboSearchProperty.Location = new global::System.Drawing.Point(68, 3);
			cboSearchProperty.Name = "cboSearchProperty";
			cboSearchProperty.Size = new global::System.Drawing.Size(148, 21);
			cboSearchProperty.Sorted = true;
			cboSearchProperty.TabIndex = 5;
			cboSearchProperty.KeyUp += new global::System.Windows.Forms.KeyEventHandler(cboSearchProperty_KeyUp);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.ClientSize = new global::System.Drawing.Size(562, 515);
			Controls.Add(tabControl1);
			Controls.Add(categoryFlowPanel);
			Controls.Add(cboCategory);
			Controls.Add(cltLowLevelPagePropertyGrid1);
			Controls.Add(itemSetupControl);
			Controls.Add(panel1);
			Controls.Add(lblSelectedItem);
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "PageRegisterGrid";
			base.Padding = new global::System.Windows.Forms.Padding(4);
			base.TabText = "Not Implemented";
			Text = "Not Implemented";
			base.TitleText = "Not Implemented";
			panel1.ResumeLayout(false);
			categoryFlowPanel.ResumeLayout(false);
			categoryFlowPanel.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)cltLowLevelPagePropertyGrid1).EndInit();
			panel2.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
