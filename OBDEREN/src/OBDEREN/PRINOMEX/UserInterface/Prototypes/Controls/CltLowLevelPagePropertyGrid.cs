/*
 * A Windows Forms property grid that shows the PMBus registers of one device page and keeps the
 * grid in step with the selected page, tab, filter and checklist settings. It fills the grid in
 * one of two ways. Chips that use a chip model, other than LT718x, populate or refresh the grid
 * themselves, wrapped in the base class's memento save and restore. Other chips bind the page's
 * property bag from the registry as the selected object. ShouldDisplayThisProperty decides row by
 * row which field-value pairs appear, and selection and edit events update the comment pane and
 * refresh every page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Suites;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System.Drawing.Design;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    public class CltLowLevelPagePropertyGrid : CltLowLevelPropertyGrid, IDevicePageRegisterView
    {
        /// <summary>
        /// The page whose registers are shown. It stays null until the page constructor or
        /// DisplayPageRegisters sets it, so RefreshProps checks for null before using it.
        /// </summary>
        private IDevicePage _devicePage = null;
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
public CltLowLevelPagePropertyGrid() : base()
        {
            InitializeComponent();
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
public CltLowLevelPagePropertyGrid(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
public CltLowLevelPagePropertyGrid(IDevicePage page) : base()
        {
            _devicePage = page;

            InitializeComponent();

            // Only this constructor sets up the grid immediately, because only here is a page
            // known. The other constructors wait for DisplayPageRegisters.
            mSetupGrid();
        }

        public override IDevicePage devicePage
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
get { return _devicePage; }
        }

        protected override bool returnTabsToNext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
        get
            {
                return false;
            }
        }

                /// <summary>
                /// Does nothing here, so telemetry status refresh requests have no visible effect
                /// on this grid.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
public override void RefreshTelemetryStatusDisplay()
        {
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
public void ClearDisplay()
        {
            // Clears the grid contents and drops the bound object, so no property bag stays
            // attached after the display is emptied.
            Grid.Clear();
            Grid.SelectedObject = null;
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
public override void RefreshProps()
        {
            if (_devicePage != null && _devicePage.Chip != null && _devicePage.Chip.GetChipInfo != null)
            {
                // The chip builds its own grid when it is not a standard PMBus device, or when it
                // uses a chip model and is not an LT718x. Every other case falls through to the
                // base refresh.
                if (!_devicePage.Chip.GetChipInfo.IsStandardPmbusDevice || (_devicePage.Chip.GetChipInfo.UsesChipModel && !(_devicePage.Chip.GetChipInfo.IsLT718x)))
                {
                    // Expansion and selection states are saved before the chip repopulates and
                    // restored afterwards, so repopulating does not collapse or lose the user's
                    // place.
                    object obj = SavePropertiesStates(false);
                    _devicePage.Chip.PopulatePropGrid(this, _selectedTabName, selectedFilter, false);
                    RestorePropertiesStates(obj);
                    ApplicationShell.Instance.ExpandAllRegistersForSomeChips(false);
                    return;
                }
            }
            base.RefreshProps();
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
public void DisplayPageRegisters(IDevicePage page)
        {
                        _projectConfigState = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>();

            object old2 = null;
            object old = null;

            // Chip-model devices other than LT718x are filled by the chip itself instead of
            // through a bound property bag. The same test as in RefreshProps is reused here.
            bool blockRebuild = page.Chip.GetChipInfo.UsesChipModel && !page.Chip.GetChipInfo.IsLT718x;

            if (_devicePage != page)
            {
                _devicePage = page;
                // Switching to a different page always rebuilds the grid layout first. Showing the
                // same page again skips setup and, for chip-model devices, only refreshes values.
                mSetupGrid();

                if (blockRebuild)
                {
                    preRebuild();
                    // preRebuild captures the mementos, which are copied into locals and written
                    // back just before postRebuild(true). Whatever population or refresh does to
                    // these fields in between, the restore step sees the state captured here.
                    old2 = mOldMementoWithVisuals;
                    old = mOldMemento;

                    _devicePage.Chip.PopulatePropGrid(this, _selectedTabName, selectedFilter, false);
                }
            }
            else if (blockRebuild)
            {
                preRebuild();
                old2 = mOldMementoWithVisuals;
                old = mOldMemento;

                _devicePage.Chip.RefreshGrid(this);
            }

            if (!blockRebuild)
            {
                // For bag-based chips, the page's property bag is looked up by page reference and
                // bound, then the properties are refreshed. This runs whether or not the page
                // changed.
                setSelectedObject(ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef));
                RefreshProperties();
            }

            // Decoration and repainting run on every path, so all rows reflect the current values
            // before any saved state is restored.
            DecorateAll();
            this.Update();
            this.Refresh();

            if (blockRebuild)
            {
                mOldMementoWithVisuals = old2;
                mOldMemento = old;
                postRebuild(true);
            }
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
public override bool ShouldDisplayThisProperty(FieldValuePair fvp)
        {
            // The result is narrowed in three stages: tab or mode rules, then checklist hiding,
            // then the text filter. A later stage runs only while the result is still true.
            bool ret = true; // Returning false will remove this property/onscreen entry

            if (_showTabs)
            {
                // In tabbed mode, status registers never appear as rows.
                if (fvp.IsStatus)
                {
                    ret = false;
                } 
                else 
                {
                    if (_selectedTabName != null && _selectedTabName.StartsWith(TabNames.TAB_throwawayPre))
                    {
                        bool globalOrAllTab = (_selectedTabName == TabNames.TAB_throwawayGlobal || _selectedTabName == TabNames.TAB_throwawayAll);
                        // Global tab shows only global commands, and the All tab shows every
                        // command. Any other tab with the same prefix shows only non-global
                        // commands, because globalOrAllTab is false and must equal Global.
                        ret = globalOrAllTab == fvp.PmbusCommand.Global || (_selectedTabName == TabNames.TAB_throwawayAll);
                    } else {
                        // Tabs without the throwaway prefix match on category, using
                        // isCategoryVisible.
                        ret = isCategoryVisible(fvp);
                    }
                }
            }
            else
            {
                // Without tabs, both status and global commands are hidden. For example, a
                // non-status, non-global command is shown, and a global one is not.
                ret = !fvp.IsStatus && !fvp.PmbusCommand.Global;
            }

            //
            //  Added HideCompletedChecklistItems.
            //
            if(ret == true)
            {
                bool checklistMode = ObjectFactory.GetInstance<IApplicationController>().InChecklistMode;
                bool hideCompleted = ObjectFactory.GetInstance<IApplicationController>().HideCompletedChecklistItems;
                if(checklistMode && hideCompleted)
                {
                    // When checklist mode and hiding are both on, the row stays only while at
                    // least one related pair is not Complete. If every related pair is Complete,
                    // or the list is empty, the row is hidden.
                    var fvpParts = ObjectFactory.GetInstance<IApplicationController>().GetAllFVPsInSystem(fvp);
                    bool removeFVPFromView = false;
                    foreach(FieldValuePair partFVP in fvpParts)
                    {
                        if(partFVP.ReviewState != FieldValuePair.eReviewState.Complete)
                        {
                            removeFVPFromView = true;
                            break;
                        }
                    }

                    ret = removeFVPFromView;
                }
            }

            if (ret == true)
            {
                // The filter test runs last, so filtering applies only to rows that already passed
                // the tab and checklist checks.
                ret = !fvp.IsFilteredOut(selectedFilter);
            }

            return ret;
        }

        public bool anyFilter
        {
            
            [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                // True only for a real text filter. For example, null, an empty string, or any
                // value starting with the throwaway tab prefix or the all-commands prefix gives
                // false.
                bool ret = !(string.IsNullOrEmpty(selectedFilter)) && (!(selectedFilter.StartsWith(TabNames.TAB_throwawayPre)) && !(selectedFilter.StartsWith(TabNames.TAB_ALL_COMMANDS)));
                return ret;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void InitFirstTimeChipCreate()
        {
            // On first chip creation for standard PMBus devices, VOUT_COMMAND is selected if it
            // exists. If not, the control command for the matching manufacturer pair is selected.
            // When no key matches, nothing is selected.
            if (AppPreferences.Instance.IsStandardPmbusDevice)
            {
                if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.VOUT_COMMAND.Name))
                {
                    SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.VOUT_COMMAND.Name], true);
                }
                else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4282 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4281)
                {
                    if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2.Name))
                    {
                        SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.CONTROL_OBDEREN4281__SLASH__2.Name], true);
                    }
                }
                else if (AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4284 || AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen4283)
                {
                    if (ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands.ContainsKey(CltPmbusCommand.CONTROL_OBDEREN4283__SLASH__4.Name))
                    {
                        SelectRegister(ObjectFactory.GetInstance<IProjectConfigState>().AllUserCommands[CltPmbusCommand.CONTROL_OBDEREN4283__SLASH__4.Name], true);
                    }
                }
            }
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
protected override void OnPropertyChanged(VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Every edit in this grid triggers a refresh of all pages, so values shared across
            // pages stay consistent.
            ObjectFactory.GetInstance<IApplicationShell>().RefreshAllPages();
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
protected override void OnKeyUp(KeyEventArgs e)
        {

            base.OnKeyUp(e);

            // Ctrl+D walks every row from the first to the right bound. It selects each
            // register-level row, appends that register's summary across all pages, then copies
            // the text to the clipboard and beeps. The walk leaves the last register row selected.
            if (e.KeyCode == Keys.D && KeyWatcher.Instance.ControlDown)
            {
                PropertyEnumerator oldSelectedPropertyEnum = this.FirstProperty;

                StringBuilder sb = new StringBuilder();

                while (oldSelectedPropertyEnum != oldSelectedPropertyEnum.RightBound)
                {
                    Property oldSel = oldSelectedPropertyEnum.Property;

                    // Only rows whose register property is the row itself, which means register
                    // rows rather than field rows, and which hold a value are summarised.
                    if (oldSel != null && oldSel.Value != null && mGetRegisterProperty(oldSelectedPropertyEnum) == oldSel)
                    {
                        // The summary is taken from the current selection, so the row has to be
                        // selected before the summary call.
                        this.SelectProperty(oldSelectedPropertyEnum);

                        string valueString = ObjectFactory.GetInstance<IApplicationController>().GetSelectedRegisterSummaryForAllPages();

                        sb.AppendFormat(valueString);
                        sb.AppendLine();
                    }

                    oldSelectedPropertyEnum.MoveNext();
                }

                Clipboard.SetText(sb.ToString());
                System.Media.SystemSounds.Beep.Play();
            }
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
protected override void mCustomSetup()
        {
            this.CommentsVisibility = true;
            // The comments pane is kept visible at a fixed 80-pixel height, because
            // OnPropertySelected writes a description into it for every selected row.
            this.CommentsHeight = 80;
            this.CommentsBackColor = Color.LightYellow;
            this.CommentsForeColor = Color.Black;
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
protected override void OnPropertySelected(PropertySelectedEventArgs e)
        {
            base.OnPropertySelected(e);

            string travelMelody = string.Empty;

            if (e.PropertyEnum != null && e.PropertyEnum.Property != null)
            {
                // A null result means the row is not a register, such as a category or field row.
                // That row's comment becomes a prompt to select a field.
                Property prop = mGetRegisterProperty(e.PropertyEnum);

                if (prop == null)
                {
                    if (e.PropertyEnum != null && e.PropertyEnum.Property != null)
                    {
                        e.PropertyEnum.Property.Comment = Messages.PROP_grid_select_field_for_fieldinfo;
                    }
                }
                else if (prop != null)
                {
                    FieldValuePair fvp = mGetPropFieldValuePair(prop);

                    if (fvp != null)
                    {
                        ProjectConfigState.CustomFieldInfo masterFieldInfo = null;

                        try
                        {
                            // Any exception from the master lookup is swallowed, and the register
                            // is then described as a user register.
                            masterFieldInfo = ObjectFactory.GetInstance<IProjectConfigState>().GetMasterFieldInfo(fvp.FieldInformation.Name);
                        }
                        catch (Exception)
                        {
                        }

                        // masterFieldInfo is null for user registers, added only for this project and not saved with the project
                        if (masterFieldInfo == null)
                        {
                            travelMelody = string.Format(Messages.PROP_grid_user_register);
                        }
                        else
                        {
                            travelMelody = string.Format(Messages.PROP_grid_master_register, masterFieldInfo.Description);
                        }

                    }

                    // When no field-value pair is found, the comment is set to an empty string,
                    // which clears any earlier text.
                    e.PropertyEnum.Property.Comment = travelMelody;
                }
            }
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
private string fvpTabName(FieldValuePair fvp)
        {
            return TabNames.GetTabNameForCategory(fvp.Category);
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
private List<string> fvpSecondTabNames(FieldValuePair fvp)
        {
            List<string> ret = new List<string>();

            // Each secondary category is mapped to its tab name, so one field can appear under
            // several tabs.
            foreach (string cat in fvp.SecondCategory)
            {
                ret.Add(TabNames.GetTabNameForCategory(cat));
            }

            return ret;
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
private bool isCategoryVisible(FieldValuePair fvp)
        {
            // With no tab selected, every category is visible. Otherwise the field shows when the
            // selected tab matches its primary tab or any of its secondary tabs.
            if (_selectedTabName == null)
            {
                return true;
            }

            if (fvpTabName(fvp) == _selectedTabName)
            {
                return true;
            }

            if (fvpSecondTabNames(fvp).Contains(_selectedTabName))
            {
                return true;
            }

            return false;
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Disposes the designer component container, if one was created, before the
                    // base grid is disposed.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

                [MethodImpl(MethodImplOptions.NoInlining)]
private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CltLowLevelPagePropertyGrid
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
