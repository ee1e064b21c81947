/*
 * A dockable panel that plots live telemetry for the PMBus fields picked in the register view or
 * the current page or group. Selection, focus and preference events feed updatePlotParameters,
 * which asks getPlotCommands to expand the selected fields across pages, chips, a group or the
 * whole system, depending on the all-pages plot type for the current demo or advanced mode.
 * setPlotCommands swaps the plot's command list only when it differs. Telemetry notifications set
 * a pending flag, and a WinForms timer later redraws the graph on the UI thread. The plotted field
 * list is kept here and also written to AppPreferences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GraphLib;
using Linear.Common;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using PRINOMEX.Engine;
using PRINOMEX.PropertyStuff;
using PlotCommandInfo = GraphLib.CltTelemetryDataPlot.PlotCommandInfo;

namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// the Data Plotter
    /// </summary>
    public class DataPlotter : AdjustableToolPanel, IListener<SelectedRegisterChanged>, IListener<FocusedSubjectChanged>, ISystemObserver
    {
        #region Private Fields
        //these are the fvps from the list of registers, or the current page, or group
        private List<FieldValuePair> _fieldValuePairs;
        //the timer used to grab data for the plot
        private Timer _updateTimer = new Timer();
        /// <summary>
        /// Read on every rebuild through the parameterless overloads. Setting it through
        /// UseShortNamesInPlots does not redraw anything, so the new value shows at the next
        /// rebuild.
        /// </summary>
        private bool _useShortNames = false;
        /// <summary>
        /// Guards unregister so that OnClosed, Unregister and the finalizer can all call it and the
        /// publisher is detached only once.
        /// </summary>
        private bool _unregistered = false;
        //when this changes, we need to update the plot commands
        private IScreenSubject _lastFocusedSubject;
        //these are the fvps we plotted
        private List<FieldValuePair> _fvpsPlotting = new List<FieldValuePair>();
        #endregion
        #region Constructors

        /// <summary>
        /// ctor
        /// </summary>
        public DataPlotter()
        {
            InitializeComponent();
            ObjectFactory.GetInstance<IEventPublisher>().AddListener(this);
            ObjectFactory.GetInstance<IEventPublisher>().RegisterForSystemEvents(this);
            // The designer sets this padding to 0, but InitializeComponent runs first, so this 0.1
            // is the value that takes effect.
            cltTelemetryDataPlot1.AutoRangePadPercentage = 0.1f;
            // Starts at the 100 ms floor. _updateTimer_Tick later widens it to between 100 and
            // 3000 ms when ticks are skipped.
            _updateTimer.Interval = 100;
            _updateTimer.Tick += _updateTimer_Tick;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The list from the last getPlotCommands run, with one entry per plotted page or chip
        /// field. Each rebuild replaces the list rather than changing it, and the same list is also
        /// stored in AppPreferences.Instance.FvpsPlotting.
        /// </summary>
        public List<FieldValuePair> FvpsPlotting => _fvpsPlotting;
        #endregion

        #region Public Methods


        /// <summary>
        /// Focus matters because TrackSystemTreeSelection mode, the group lookup and the
        /// highlighted ("selved") series all depend on the focused subject. The selection is
        /// rebuilt with the stored short-name setting.
        /// </summary>
        public void HandleEvent(FocusedSubjectChanged subject)
        {
            updatePlotParameters(_useShortNames);
        }


        /// <summary>
        /// Rebuilds the plot from the stored _fieldValuePairs. With no selection the plot is
        /// emptied. With a selection, commands are regenerated only when at least one field is
        /// plottable, so a non-plottable selection leaves the previous plot in place. The toolbar
        /// state is refreshed in every case.
        /// </summary>
        public void updatePlotParameters(bool useShortNames)
        {
            // The plot background gradient uses the same preference color at both ends, which
            // gives a flat fill that follows the current preference.
            Linear.Common.GUILib.Brushes.SetDefaultGradientBrush(AppPreferences.Instance.TelemetryDataPlotBackColor,
                AppPreferences.Instance.TelemetryDataPlotBackColor);
            if (_fieldValuePairs == null)
            {
                cltTelemetryDataPlot1.PlotCommands.Clear();
                cltTelemetryDataPlot1.UpdatePlotMembership();
            }
            else
            {
                var any = anyPlottable(_fieldValuePairs);
                if (any && (_fieldValuePairs != null))
                {
                    setPlotCommands(getPlotCommands(useShortNames));
                }
            }
            updateGui();
        }

        #endregion
        #region ISelectedRegisterObserver Members

        /// <summary>
        /// Sends the new selection through the list overload, which only adopts it when it differs
        /// from what is already plotted.
        /// </summary>
        public void HandleEvent(SelectedRegisterChanged reg)
        {
            var fvps = reg.AllFVPs;
            updatePlotParameters(reg.AllFVPs);
        }

        #endregion

        #region ITelemetryStatusObserver Members

        public void ReadAllInSystem()
        {
        }

        #endregion
        #region ISystemObserver Members

        public void OnlineChanged(bool online)
        {
        }

        public void StupidModeChanged(bool stupidMode)
        {
        }

        public void NotifyRegisterRefresh()
        {
        }

        public void ShowToolStrip(bool show)
        {
            toolStrip1.Visible = show;
        }


        /// <summary>
        /// Set by NotifyTelemetryStatusUpdated and by file playback. It is cleared only when a tick
        /// actually redraws, so several notifications between ticks lead to one redraw.
        /// </summary>
        bool _pendingUpdate = false;

        /// <summary>
        /// Does no drawing here. Only the flag is set, and _updateTimer_Tick does the redraw later
        /// under its idle and online checks.
        /// </summary>
        public void NotifyTelemetryStatusUpdated()
        {
            _pendingUpdate = true;
        }



        public void NotifySystemConnectionStatusChanged(eConnectionStatus newStatus, eUsbDongleType dongleType)
        {
        }

        public void NotifySystemVoutRepresentationChanged()
        {
        }
        /// <summary>
        /// The plot type seen at the last preferences notification. It starts at SystemLevel, so
        /// the first notification with any other mode triggers a rebuild.
        /// </summary>
        AppPreferences.eAllPagesPlotType _plotAllLast = AppPreferences.eAllPagesPlotType.SystemLevel;
        /// <summary>
        /// A rebuild happens only when the all-pages plot type for the active mode changed, so
        /// other preference edits do not reset the plot. The toolbar buttons' visibility is
        /// refreshed every time.
        /// </summary>
        public void NotifyPrefsChanged()
        {
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            IScreenSubject focusedSubject = controller.FocusedSubject;
            var newVal = controller.DemoMode ? AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType :  AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType;
            if(_plotAllLast!=newVal)
            {
                updatePlotParameters();
                _plotAllLast = newVal;
            }
            // The fast monitor button is shown only while its debug preference is on, and the poll
            // rate label is hidden during file playback.
            toolstripFastMonitor.Visible = AppPreferences.Instance.EnableFastPlotMonitorDebug;
            toolstripPollRate.Visible = !AppPreferences.Instance.PlaybackTelemetryFromFile;
        }

        public void LoadProjectFromStream(System.IO.Stream s)
        {
        }



        public void Unregister()
        {
            unregister();
        }

        /// <summary>
        /// Only stores the flag. Callers that want the names to change at once must trigger a
        /// rebuild themselves.
        /// </summary>
        public void UseShortNamesInPlots(bool value)
        {
            _useShortNames = value;
        }
        #endregion

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data</param>
        protected override void OnLoad(EventArgs e)
        {
            // Builds the first plot with full names regardless of _useShortNames, then starts the
            // timer that drives all later redraws.
            base.OnLoad(e);
            updatePlotParameters(false);
            _updateTimer.Enabled = true;
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            controller.OnTelemetryLoopOnceAround += controller_OnTelemetryLoopOnceAround;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closed"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data</param>
        protected override void OnClosed(EventArgs e)
        {
            // Tears down in reverse order of OnLoad and the constructor: events are detached
            // first, then the timer is stopped and disposed, so no tick runs against a closed
            // panel.
            unregister();
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            controller.OnTelemetryLoopOnceAround -= controller_OnTelemetryLoopOnceAround;
            _updateTimer.Stop();
            _updateTimer.Dispose();
            base.OnClosed(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The fast monitor button took mouse capture on mouse-down, so the release arrives
            // here even when the pointer has left the button. Releasing turns the fast monitor off
            // again.
            if (_goingFast)
            {
                AppPreferences.Instance.FastMonitorEnabled = false;
                Capture = false;
                _goingFast = false;
                updateGui();
            }
            else
                base.OnMouseUp(e);
        }

        #region Private Methods

        private void controller_OnTelemetryLoopOnceAround(object sender, TelemetryLoopHandlerArgs args)
        {
        }

        /// <summary>
        /// Removes this panel both as a system observer and as an event listener. It is idempotent
        /// through _unregistered.
        /// </summary>
        private void unregister()
        {
            if (_unregistered)
                return;
            ObjectFactory.GetInstance<IEventPublisher>().UnRegister(this);
            ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
            _unregistered = true;
        }
        /// <summary>
        /// Returns false for a null list or a null first entry. Otherwise it returns true at the
        /// first non-null entry whose field is plottable.
        /// </summary>
        private bool anyPlottable(List<FieldValuePair> fvps)
        {
            if (fvps == null || fvps[0] == null)
                return false;
            foreach (var fvp1 in fvps)
            {
                if (fvp1 != null && fvp1.IsPlottable)
                    return true;
            }
            return false;
        }

        private void updatePlotParameters()
        {
            updatePlotParameters(_useShortNames);
        }

        /// <summary>
        /// Rebuilds the plot only when something changed: the command count, the focused subject
        /// (compared by reference) or any command compared pair by pair. For example, the same
        /// three commands after focus moves from a page to its chip still trigger a rebuild,
        /// because the "selved" highlighting depends on focus.
        /// </summary>
        private void setPlotCommands(List<PlotCommandInfo> commands)
        {
            var changed = (commands.Count != cltTelemetryDataPlot1.PlotCommands.Count);
            var currFsub = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;
            // The count check runs first, so the index-by-index loop below only runs when both
            // lists have the same length.
            if (!changed && !ReferenceEquals(_lastFocusedSubject, currFsub))
                changed = true;
            _lastFocusedSubject = currFsub;
            if (!changed)
            {
                int r = 0;
                foreach (PlotCommandInfo x in commands)
                {
                    if (!x.Command.Equals(cltTelemetryDataPlot1.PlotCommands[r].Command))
                    {
                        changed = true;
                        break;
                    }

                    r++;
                }
            }
            if(changed)
            {
                cltTelemetryDataPlot1.PlotCommands.Clear();
                if (commands != null && commands.Count > 0)
                {
                    // A selection mixing different command names gets a generic title built from
                    // the shared page, chip or group name. A uniform selection uses the first
                    // command's display name.
                    if (hetero(_fieldValuePairs))
                    {
                        string commonName = this.commonName(_fieldValuePairs);
                        cltTelemetryDataPlot1.Title = string.Format(Localizer.Instance.Strings["Plotter_HeterogeneousTitle"],
                           commonName);
                    }
                    else
                        cltTelemetryDataPlot1.Title = _fieldValuePairs[0].PmbusCommand.DisplayName;
                }
                foreach (PlotCommandInfo plotCommand in commands)
                    cltTelemetryDataPlot1.PlotCommands.Add(plotCommand);

                // A selection that produced no commands shows a warning naming the first field,
                // and the title is replaced to match.
                if (_fieldValuePairs != null && commands.Count == 0)
                {
                    cltTelemetryDataPlot1.SetWarningText(
                        true, 
                        string.Format(Localizer.Instance.Strings["Plotter_TitleCommandNotPlottable"],_fieldValuePairs[0].FieldInformation.Name),
                        Localizer.Instance.Strings["Plotter_SubTitleCommandNotPlottable"]);
                    cltTelemetryDataPlot1.Title = Localizer.Instance.Strings["Plotter_TitleCommandNotPlottable"];
                }
                else
                {
                    cltTelemetryDataPlot1.SetWarningText(false, null, null);
                }
                // Tells the plot control to apply the new command list after every rebuild,
                // including one that emptied it.
                cltTelemetryDataPlot1.UpdatePlotMembership();
            }
        }

        /// <summary>
        /// Returns true when any non-null entry has a command name different from the first
        /// entry's. An empty list counts as uniform.
        /// </summary>
        private bool hetero(List<FieldValuePair> fieldValuePairs)
        {
            if (fieldValuePairs.Count == 0)
                return false;
            FieldValuePair first = fieldValuePairs[0];
            foreach (FieldValuePair f1 in fieldValuePairs)
            {
                if (f1 != null)
                {
                    if (!f1.PmbusCommand.Name.Equals(first.PmbusCommand.Name))
                        return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Picks the label for a mixed-command title. In SystemLevel mode it is empty. In group
        /// mode it is the focused group's name. Otherwise it is the page name when all entries
        /// share a page, or the chip name when they share a chip, and empty when they share
        /// neither.
        /// </summary>
        private string commonName(List<FieldValuePair> fieldValuePairs)
        {
            if (fieldValuePairs == null || fieldValuePairs.Count == 0)
                return String.Empty;
            FieldValuePair fvp0 = fieldValuePairs[0];
            bool allChips = true;
            bool allPages = true;
            foreach (FieldValuePair fvp in fieldValuePairs)
            {
                if (!fvp.WorkingModes.PageRef.Equals(fvp0.WorkingModes.PageRef))
                    allPages = false;
                if (!fvp.WorkingModes.PageRef.ChipId.Equals(fvp0.WorkingModes.PageRef.ChipId))
                    allChips = false;
                // Once both flags are false, neither can become true again, so the scan stops
                // early.
                if (!allPages && !allChips)
                    break;
            }

            var controller = ObjectFactory.GetInstance<IApplicationController>();
            var fsub = controller.FocusedSubject;
            var appPref = controller.DemoMode ? AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType : AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType;

            // TrackSystemTreeSelection is resolved to a concrete mode from the focused subject,
            // and a missing subject counts as the whole system. A subject of any other kind
            // throws.
            if (appPref == AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection)
            {
                if (fsub == null || fsub.IsHierarchy)
                    appPref = AppPreferences.eAllPagesPlotType.SystemLevel;
                else if (fsub.IsDevicePage)
                    appPref = AppPreferences.eAllPagesPlotType.SelectedOnly;
                else if (fsub.IsDeviceChip)
                    appPref = AppPreferences.eAllPagesPlotType.ChipLevel;
                else if (fsub.IsGroup)
                    appPref = AppPreferences.eAllPagesPlotType.SelectedGroupOnly;
                else
                    throw new NotImplementedException();
            }
            var singleChipSubject = appPref == AppPreferences.eAllPagesPlotType.SystemLevel ||
                (appPref == AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection && (fsub == null || fsub.IsHierarchy));
            var singlleGroupSubject = appPref == AppPreferences.eAllPagesPlotType.SelectedGroupOnly ||
                (appPref == AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection && (fsub == null || fsub.IsGroup));

            if (singleChipSubject)
                return String.Empty;
            if (singlleGroupSubject)
            {
                if (fsub == null)
                    return String.Empty;
                if (fsub.IsGroup)
                    return fsub.Group.Name;
                else
                    return String.Empty;
            }
            if (allPages)
                return fvp0.WorkingModes.PageName;
            if (allChips)
                return fvp0.WorkingModes.ChipNameWithoutAddress;
            return String.Empty;
        }

        /// <summary>
        /// Returns true for the same reference, or for two non-null lists of equal length whose
        /// items are Equal in order. A null list against a non-null list is unequal.
        /// </summary>
        private bool plotcommandListEquals(List<PlotCommandInfo> list1, List<PlotCommandInfo> list2)
        {
            if (ReferenceEquals(list1, list2))
                return true;
            if (list1 != null && list2 != null)
            {
                if (list1.Count != list2.Count)
                    return false;
                for (int i = 0; i < list1.Count; i++)
                {
                    if (!list1[i].Equals(list2[i]))
                        return false;
                }
                return true;
            }
            return false;
        }

        private List<PlotCommandInfo> getPlotCommands()
        {
            return getPlotCommands(_fieldValuePairs, false);
        }

        private List<PlotCommandInfo> getPlotCommands(bool useShortNames)
        {
            return getPlotCommands(_fieldValuePairs, useShortNames);
        }


        /// <summary>
        /// Expands each selected field into one PlotCommandInfo per chip or device page that holds
        /// it, over the scope chosen by the resolved plot type. It records every resolved field
        /// value, in command order, into _fvpsPlotting and AppPreferences. When none of the scope
        /// conditions apply, it returns an empty list and clears both.
        /// </summary>
        private List<PlotCommandInfo> getPlotCommands(List<FieldValuePair> fvps, bool useShortNames)
        {
            List<FieldValuePair> fvpls = new List<FieldValuePair>();
            List<PlotCommandInfo> commands = new List<PlotCommandInfo>();
            IChip selfChip = null;
            IGroup selfGroup = null;
            var controller = ObjectFactory.GetInstance<IApplicationController>();
            var fsub = controller.FocusedSubject;

            var appPref = controller.DemoMode ? AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType : AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType;
            // Unlike commonName, this resolution reads fsub directly. A focused page maps to
            // SelectedOnly, a chip to ChipLevel, a group to SelectedGroupOnly and the hierarchy to
            // SystemLevel.
            if (appPref == AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection)
            {
                if (fsub.IsDevicePage)
                    appPref = AppPreferences.eAllPagesPlotType.SelectedOnly;
                else if (fsub.IsDeviceChip)
                    appPref = AppPreferences.eAllPagesPlotType.ChipLevel;
                else if (fsub.IsGroup)
                    appPref = AppPreferences.eAllPagesPlotType.SelectedGroupOnly;
                else if (fsub.IsHierarchy)
                    appPref = AppPreferences.eAllPagesPlotType.SystemLevel;
                else
                    throw new NotImplementedException();
            }
            // After the resolution above, this is true for every mode except SelectedOnly.
            // SelectedOnly takes the per-field branch that reads only the focused page.
            bool selectedPlotting = appPref != AppPreferences.eAllPagesPlotType.SelectedOnly ||
                    (appPref == AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection && !fsub.IsDevicePage);
            bool systemWide = appPref == AppPreferences.eAllPagesPlotType.SystemLevel ||
                    (appPref == AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection && fsub.IsHierarchy);
            bool singleGroup = appPref == AppPreferences.eAllPagesPlotType.SelectedGroupOnly ||
                    (appPref == AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection && fsub.IsGroup);
            // Work is done only for system or group scope, or when the focused subject has a page
            // with a chip. Otherwise the method falls through and returns the empty lists.
            if (systemWide || singleGroup || (fsub != null && fsub.DevicePage != null && fsub.DevicePage.Chip != null))
            {
                if (fsub != null && fsub.DevicePage != null && fsub.DevicePage.Chip != null)
                {
                    selfChip = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage.Chip;
                }
                IProjectHierarchy currentHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

                if (fsub != null && singleGroup)
                {
                    selfGroup = findContainingGroup(currentHierarchy, fsub);
                }
                // With no focus or with the hierarchy focused, system-wide plotting is forced even
                // when the mode said otherwise.
                if (fsub == null || fsub.IsHierarchy)
                    systemWide = true;
                // When no containing group is found, group scope is dropped and the plot falls
                // back to the focused chip alone.
                if (selfGroup == null)
                    singleGroup = false;
                // Colors restart once per rebuild. Because of this, the same selection and scope
                // give each chip or page the same color on every rebuild.
                ColorManager.Instance.ResetColorIndex();
                var hetero = this.hetero(fvps);
                foreach (FieldValuePair fvp in fvps)
                {
                    if (selectedPlotting)
                    {
                        IPagePropertyRegistry infobase = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                        IChip value = selfChip;
                        List<IChip> chips = new List<IChip>();
                        if (systemWide)
                        {
                            chips.AddRange(ObjectFactory.GetInstance<IProjectHierarchy>().AllUserVisibleChips);
                        }
                        else if (singleGroup)
                        {
                            chips.AddRange(selfGroup.AllChips);
                        }
                        else
                        {
                            chips.Add(value);
                        }
                        foreach (var chip in chips)
                        {
                            // Global commands live once per chip and are read from the chip bag.
                            // All other commands are read from each device page's bag.
                            if (fvp.PmbusCommand.Global)
                            {
                                var bag = infobase.GetChipBag(chip);
                                if (bag.HasFieldValue(fvp.PmbusCommand.Name))
                                {
                                    var fvp2 = bag.GetFieldValue(fvp.PmbusCommand.Name);
                                    bool selved = ReferenceEquals(selfChip, chip);
                                    var pci = new PlotCommandInfo(new OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.CltWizardPaneBase.PlottableFVPTelemValue(fvp2, 4, useShortNames), ColorManager.Instance.NextColor(), selved);
                                    fvpls.Add(fvp2);
                                    commands.Add(pci);
                                }
                                else
                                    ColorManager.Instance.NextColor();
                            }
                            else
                            {
                                foreach (IDevicePage p in chip.DevicePages)
                                {
                                    var bag = infobase.GetPageBag(p.PageRef);
                                    if (bag.HasFieldValue(fvp.PmbusCommand.Name))
                                    {
                                        var fvp2 = bag.GetFieldValue(fvp.PmbusCommand.Name);
                                        // The series for the focused page is flagged so the plot
                                        // can set it apart. For global commands, the flag is set
                                        // on the focused chip instead.
                                        bool selved = fsub != null && ReferenceEquals(fsub.DevicePage, p);
                                        var pci = new PlotCommandInfo(new OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.CltWizardPaneBase.PlottableFVPTelemValue(fvp2, 4, useShortNames), ColorManager.Instance.NextColor(), selved);
                                        commands.Add(pci);
                                        fvpls.Add(fvp2);
                                    }
                                    else
                                        ColorManager.Instance.NextColor();
                                }
                            }
                        }
                    }
                    else
                    {
                        // In SelectedOnly mode, a uniform selection resets the color for each
                        // field, so every series starts from the first color. A mixed selection
                        // keeps advancing the colors.
                        if (!hetero)
                            ColorManager.Instance.ResetColorIndex();
                        var page = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject.DevicePage;
                        var infobase = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                        var bag = infobase.GetPageBag(page.PageRef);
                        if (bag.HasFieldValue(fvp.PmbusCommand.Name))
                        {
                            var f = bag.GetFieldValue(fvp.PmbusCommand.Name);
                            var pci = new PlotCommandInfo(new OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.CltWizardPaneBase.PlottableFVPTelemValue(f, 4, useShortNames), ColorManager.Instance.NextColor(), false);
                            commands.Add(pci);
                            fvpls.Add(f);
                        }
                    }
                }
            }
            AppPreferences.Instance.FvpsPlotting = fvpls;
            _fvpsPlotting = fvpls;
            return commands;
        }

        /// <summary>
        /// A focused group is returned as is. For a chip or page, the group that contains its chip
        /// is searched for. Any other subject gives null.
        /// </summary>
        private IGroup findContainingGroup(IProjectHierarchy hierarchy, IScreenSubject focusedSubject)
        {
            if (focusedSubject.IsGroup)
                return focusedSubject.Group;
            else if (focusedSubject.IsDeviceChip || focusedSubject.IsDevicePage)
                return recursiveFindContainingGroup(hierarchy.AllGroups, focusedSubject.DevicePage.Chip);
            return null;
        }

        /// <summary>
        /// Searches depth-first in enumeration order and checks a group's direct membership before
        /// descending into its subgroups. The first match wins, and null means no group holds the
        /// chip.
        /// </summary>
        private IGroup recursiveFindContainingGroup(IEnumerable<IGroup> groups, IChip chip)
        {
            IGroup ret = null;
            foreach (IGroup group in groups)
            {
                if (group.ContainsChipDirectly(chip))
                {
                    ret = group;
                    break;
                }
                IGroup rets = recursiveFindContainingGroup(group.Groups, chip);
                if (rets != null)
                {
                    ret = rets;
                    break;
                }
            }
            return ret;
        }


        /// <summary>
        /// Entry point for selection changes. Returns at once for a null list or a null first
        /// entry. A selection with nothing plottable falls back to the current one. A new list is
        /// stored and rebuilt only when its commands differ from those already on the plot.
        /// </summary>
        private void updatePlotParameters(List<FieldValuePair> fvps)
        {
            if (fvps == null || fvps[0] == null)
                return;
            var fieldValuePairs = fvps;
            if (!anyPlottable(fvps))
                fieldValuePairs = _fieldValuePairs;
            if (anyPlottable(fieldValuePairs))
            {
                // Calling this also updates _fvpsPlotting as a side effect, even when the
                // comparison below then finds no change.
                List<PlotCommandInfo> commands = getPlotCommands(fieldValuePairs, _useShortNames);
                if (anyPlottable(fieldValuePairs) && !plotcommandListEquals(commands, cltTelemetryDataPlot1.PlotCommands))
                {
                    _fieldValuePairs = fieldValuePairs;
                    updatePlotParameters();
                }
            }
        }
        /// <summary>
        /// Counts ticks that arrived while _inTick was set. The next normal tick uses this count to
        /// lengthen the interval.
        /// </summary>
        int _bailCount = 0;
        bool _inTick = false;
        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            if (_inTick)
                _bailCount++;
            else
            {
                // When ticks were skipped, the interval grows by one interval per skipped tick.
                // For example, 100 ms with two skips gives 100 + 100*2 = 300 ms. With no skips the
                // value drops to 0, and the clamp below restores it to 100 ms.
                int nextInterval = 100;
                if (_bailCount > 0)
                {
                    nextInterval = _updateTimer.Interval + _updateTimer.Interval * _bailCount;
                    _bailCount = 0;
                }
                else
                    nextInterval -= 100;
                nextInterval = Math.Min(3000, nextInterval);
                nextInterval = Math.Max(100, nextInterval);
                if (_updateTimer.Interval != nextInterval)
                    _updateTimer.Interval = nextInterval;
                // While a file plays back unpaused, every tick marks a redraw as pending, so the
                // plot advances without any telemetry status notification.
                if (AppPreferences.Instance.PlaybackTelemetryFromFile)
                {
                    ITelemetryPlaybackController pcontrol = ObjectFactory.GetInstance<ITelemetryPlaybackController>();
                    if (!pcontrol.Paused)
                        _pendingUpdate = true;
                } 
                var app = ObjectFactory.GetInstance<IApplicationController>();

                // The pending flag survives when the GUI is busy, a project is loading or the
                // system is not fully online, so the redraw happens on a later tick.
                if (app.GUIIdle && !app.LoadingNewProject && _pendingUpdate && ObjectFactory.GetInstance<IApplicationController>().IsFullyOnline)
                {
                    _pendingUpdate = false;
                    DoRefreshTelemetryStatusDisplay();
                }
            }
        }

        /// <summary>
        /// The poll rate label is refreshed on every call. The graph redraw is skipped when the
        /// panel has no window handle (which Invoke needs), is hidden, or is already redrawing.
        /// </summary>
        void DoRefreshTelemetryStatusDisplay()
        {
            updatePolLRate();
            if (!this.IsHandleCreated || !this.Visible || _inUpdate)
                return;
            VoidDelegate vd = new VoidDelegate(updateTelemetryDisplays_t);

            this.Invoke(vd);
        }
        delegate void VoidDelegate();
        /// <summary>
        /// Marks the redraw as in progress so DoRefreshTelemetryStatusDisplay will not start
        /// another. Errors are written to the trace and not rethrown, and the flag is always
        /// cleared.
        /// </summary>
        void updateTelemetryDisplays_t()
        {
            _inUpdate = true;
            try
            {
                updateTelemetryDisplays();
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
            _inUpdate = false;
            }
        }

        /// <summary>
        /// Performs one redraw. It creates the timing stopwatches on first use, may swap the title
        /// for the ADC output command, redraws the graph, and updates the play/pause icon.
        /// </summary>
        private void updateTelemetryDisplays()
        {
            if (updateSw == null)
            {
                updateSw = new Stopwatch();
                updateSw.Start();
                totalTime = new Stopwatch();
                totalTime.Start();
            }
            sw.Reset();
            sw.Start();
            if (_fieldValuePairs != null && _fieldValuePairs.Count > 0)
            {
                var newTitle = cltTelemetryDataPlot1.Title;
                // For this command with its matching register model, the title shows whether an
                // amperage reading is valid or the part is uncalibrated.
                if (_fieldValuePairs[0].PmbusCommand.Equals(CltPmbusCommand.ADC_OUTPUT_LTM3360) &&
                    (_fieldValuePairs[0].RegModel as LTM3360AdcOutputRegModel) != null)
                {
                    var arm = (_fieldValuePairs[0].RegModel as LTM3360AdcOutputRegModel);
                    if (arm.IsAmpsValid())
                        newTitle = Localizer.Instance.Strings["Plotter_PlottingLTM3360AmperageTitle"];
                    else
                        newTitle = Localizer.Instance.Strings["Plotter_PlottingLTM3360NotCalibratedTitle"];
                }

                // Membership is refreshed only when the title actually changed, to avoid extra
                // work on each redraw.
                if (cltTelemetryDataPlot1.Title != newTitle)
                {
                    cltTelemetryDataPlot1.Title = newTitle;
                    cltTelemetryDataPlot1.UpdatePlotMembership();
                }
            }
            cltTelemetryDataPlot1.UpdateGraph(true);
            var freq = 1.0 / sw.Elapsed.TotalSeconds;
            // This stopwatch is restarted whenever more than 500 ms have passed since its last
            // restart.
            if(updateSw.ElapsedMilliseconds>500)
            {
                updateSw.Reset();
                updateSw.Start();
            }
            updatePlayPauseImage();
            totalTime.Reset();
            totalTime.Start();
        }

        /// <summary>
        /// The icon shows Play while polling is stopped (or file playback is not playing) and
        /// Cancel while running. The image is reloaded from resources only when this state changes,
        /// and the state is cached in _playPauseIsPlay.
        /// </summary>
        private void updatePlayPauseImage()
        {
            bool setPlay = false;
            bool playBack = AppPreferences.Instance.PlaybackTelemetryFromFile;
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            if (!playBack)
            {
                setPlay =  !controller.PollTelemetry;
            }
            else
            {
                setPlay =  !ObjectFactory.GetInstance<ITelemetryPlaybackController>().Playing;
            }
            if (setPlay != _playPauseIsPlay)
            {
                ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataPlotter));
                string telemaction = controller.PollTelemetry ? "Cancel_16x16" : "Play_16x16";
                if (playBack)
                {
                     telemaction = ObjectFactory.GetInstance<ITelemetryPlaybackController>().Playing ? "Cancel_16x16" : "Play_16x16";
                }
                toolstripTogglePlayPause.Image = (Image)(resources.GetObject(telemaction));
                _playPauseIsPlay = setPlay;
            }
        }

        #endregion

        private void toolstripResetPlot_Click(object sender, EventArgs e)
        {
            cltTelemetryDataPlot1.ResetPlotView();
        }

        /// <summary>
        /// Runs the hierarchy-level poll toggle command, then refreshes the toolbar so the icon
        /// follows the new state.
        /// </summary>
        private void toolstripTogglePlayPause_Click(object sender, EventArgs e)
        {
            MenuRegistry.ExecuteCommandForHierarchy<ToggleTelemetryPollCommand>();
            updateGui();
        }

        private bool _playPauseIsPlay = false;

        /// <summary>
        /// Refreshes the play/pause icon. Checks the one menu item that matches the plot type for
        /// the current demo or advanced mode. Shows the overlay warning while the fast monitor is
        /// on.
        /// </summary>
        private void updateGui()
        {
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            updatePlayPauseImage();
            
            var appPref = controller.DemoMode ? AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType : AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType;
            plot1SelectedItemToolStripMenuItem.Checked = (appPref == AppPreferences.eAllPagesPlotType.SelectedOnly);
            plotAllInChipToolStripMenuItem.Checked = (appPref == AppPreferences.eAllPagesPlotType.ChipLevel);
            plotAllInSystemToolStripMenuItem.Checked = (appPref == AppPreferences.eAllPagesPlotType.SystemLevel);
            plotSelectedGroupSystemTreeToolStripMenuItem.Checked = (appPref == AppPreferences.eAllPagesPlotType.SelectedGroupOnly);
            trackSystemTreeSelectionToolStripMenuItem.Checked = (appPref == AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection);
            cltTelemetryDataPlot1.OverlayLabel = AppPreferences.Instance.FastMonitorEnabled ? String.Format(
               GUIResources.GetString("Plotter_WarningLabelFastPlotterEnabled")) : string.Empty;

        }
        private void updatePolLRate()
        {
            // The formatted text uses the running average poll rate kept in AppPreferences.
            toolstripPollRate.Text = String.Format(GUIResources.GetString("Plotter_ShowingPollRate"), AppPreferences.Instance.AvgPollRate);
        }

        private void plot1SelectedItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setPlotType(AppPreferences.eAllPagesPlotType.SelectedOnly);
        }

        /// <summary>
        /// Demo and advanced modes each keep their own plot type, and only the one for the current
        /// mode is changed.
        /// </summary>
        private void setPlotType(AppPreferences.eAllPagesPlotType plotType)
        {
            IApplicationController controller = ObjectFactory.GetInstance<IApplicationController>();
            if (controller.DemoMode)
                AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType = plotType;
            else
                AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType = plotType;
            saveSettingsAndUpdate();
        }

        /// <summary>
        /// Saves preferences first, then rebuilds this plot, then announces the change
        /// asynchronously to other listeners.
        /// </summary>
        private void saveSettingsAndUpdate()
        {
            AppPreferences.Instance.SaveToPersistence();
            updatePlotParameters();
            ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyPrefsChanged();
        }

        private void plotAllInChipsystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setPlotType(AppPreferences.eAllPagesPlotType.ChipLevel);
        }

        private void plotAllInSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setPlotType(AppPreferences.eAllPagesPlotType.SystemLevel);
        }

        private void plotSelectedGroupSystemTreeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setPlotType(AppPreferences.eAllPagesPlotType.SelectedGroupOnly);
        }

        private void trackSystemTreeSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setPlotType(AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection);
        }
        bool _goingFast = false;
        /// <summary>
        /// Press-and-hold behavior: the fast monitor stays on while the button is held. Mouse
        /// capture makes sure OnMouseUp sees the release and turns it off.
        /// </summary>
        private void toolstripFastMonitor_MouseDown(object sender, MouseEventArgs e)
        {
            AppPreferences.Instance.FastMonitorEnabled = true;
            _goingFast = true;
            this.Capture = true;
            updateGui();
        }

        private void toolstripFastMonitor_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Unregisters when the panel is collected without ever being closed. The _unregistered
        /// guard prevents a second detach.
        /// </summary>
        ~DataPlotter()
        {
            unregister();
        }
        /// <summary>
        /// Times a single redraw and is reset at the start of each one.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Both this stopwatch and the next are created on the first redraw, so they stay null
        /// until then.
        /// </summary>
        Stopwatch updateSw = null;
        Stopwatch totalTime = null;
        /// <summary>
        /// True while updateTelemetryDisplays_t runs on the UI thread.
        /// </summary>
        bool _inUpdate = false;

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private GraphLib.CltTelemetryDataPlot cltTelemetryDataPlot1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolstripResetPlot;
        private System.Windows.Forms.ToolStripButton toolstripTogglePlayPause;
        private System.Windows.Forms.ToolStripButton toolstripPlay;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem plot1SelectedItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plotAllInChipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plotAllInSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plotSelectedGroupSystemTreeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trackSystemTreeSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolstripFastMonitor;
        private System.Windows.Forms.ToolStripLabel toolstripPollRate;

        /// <summary>
        /// Disposes the designer's component container when disposing explicitly, then defers to
        /// the base panel.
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
        /// Lays out the toolbar above a fill-docked plot. The Options drop-down holds the five plot
        /// scope modes. The spare Play button and the fast monitor button start hidden, and
        /// NotifyPrefsChanged may show the fast monitor button later.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataPlotter));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolstripResetPlot = new System.Windows.Forms.ToolStripButton();
            this.toolstripTogglePlayPause = new System.Windows.Forms.ToolStripButton();
            this.toolstripPlay = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.plotAllInSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotSelectedGroupSystemTreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotAllInChipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plot1SelectedItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trackSystemTreeSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripFastMonitor = new System.Windows.Forms.ToolStripButton();
            this.cltTelemetryDataPlot1 = new GraphLib.CltTelemetryDataPlot();
            this.toolstripPollRate = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripResetPlot,
            this.toolstripTogglePlayPause,
            this.toolstripPlay,
            this.toolStripDropDownButton1,
            this.toolstripFastMonitor,
            this.toolstripPollRate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(218, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolstripResetPlot
            // 
            this.toolstripResetPlot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripResetPlot.Image = ((System.Drawing.Image)(resources.GetObject("toolstripResetPlot.Image")));
            this.toolstripResetPlot.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripResetPlot.Name = "toolstripResetPlot";
            this.toolstripResetPlot.Size = new System.Drawing.Size(23, 22);
            this.toolstripResetPlot.Text = "Reset Plot";
            this.toolstripResetPlot.ToolTipText = "Reset the plot view";
            this.toolstripResetPlot.Click += new System.EventHandler(this.toolstripResetPlot_Click);
            // 
            // toolstripTogglePlayPause
            // 
            this.toolstripTogglePlayPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripTogglePlayPause.Image = ((System.Drawing.Image)(resources.GetObject("Cancel_16x16")));
            this.toolstripTogglePlayPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripTogglePlayPause.Name = "toolstripTogglePlayPause";
            this.toolstripTogglePlayPause.Size = new System.Drawing.Size(23, 22);
            this.toolstripTogglePlayPause.Text = "Start or stop telemetry polling";
            this.toolstripTogglePlayPause.Click += new System.EventHandler(this.toolstripTogglePlayPause_Click);
            // 
            // toolstripPlay
            // 
            this.toolstripPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripPlay.Image = ((System.Drawing.Image)(resources.GetObject("Play_16x16")));
            this.toolstripPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripPlay.Name = "toolstripPlay";
            this.toolstripPlay.Size = new System.Drawing.Size(23, 22);
            this.toolstripPlay.Text = "Play";
            this.toolstripPlay.Visible = false;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plotAllInSystemToolStripMenuItem,
            this.plotSelectedGroupSystemTreeToolStripMenuItem,
            this.plotAllInChipToolStripMenuItem,
            this.plot1SelectedItemToolStripMenuItem,
            this.trackSystemTreeSelectionToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(50, 22);
            this.toolStripDropDownButton1.Text = "Options";
            // 
            // plotAllInSystemToolStripMenuItem
            // 
            this.plotAllInSystemToolStripMenuItem.Name = "plotAllInSystemToolStripMenuItem";
            this.plotAllInSystemToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.plotAllInSystemToolStripMenuItem.Text = "Plot All In System";
            this.plotAllInSystemToolStripMenuItem.Click += new System.EventHandler(this.plotAllInSystemToolStripMenuItem_Click);
            // 
            // plotSelectedGroupSystemTreeToolStripMenuItem
            // 
            this.plotSelectedGroupSystemTreeToolStripMenuItem.Name = "plotSelectedGroupSystemTreeToolStripMenuItem";
            this.plotSelectedGroupSystemTreeToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.plotSelectedGroupSystemTreeToolStripMenuItem.Text = "Plot Selected Group Only";
            this.plotSelectedGroupSystemTreeToolStripMenuItem.Click += new System.EventHandler(this.plotSelectedGroupSystemTreeToolStripMenuItem_Click);
            // 
            // plotAllInChipToolStripMenuItem
            // 
            this.plotAllInChipToolStripMenuItem.Name = "plotAllInChipToolStripMenuItem";
            this.plotAllInChipToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.plotAllInChipToolStripMenuItem.Text = "Plot All In Chip";
            this.plotAllInChipToolStripMenuItem.Click += new System.EventHandler(this.plotAllInChipsystemToolStripMenuItem_Click);
            // 
            // plot1SelectedItemToolStripMenuItem
            // 
            this.plot1SelectedItemToolStripMenuItem.Name = "plot1SelectedItemToolStripMenuItem";
            this.plot1SelectedItemToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.plot1SelectedItemToolStripMenuItem.Text = "Plot Selected Item Only";
            this.plot1SelectedItemToolStripMenuItem.Click += new System.EventHandler(this.plot1SelectedItemToolStripMenuItem_Click);
            // 
            // trackSystemTreeSelectionToolStripMenuItem
            // 
            this.trackSystemTreeSelectionToolStripMenuItem.Name = "trackSystemTreeSelectionToolStripMenuItem";
            this.trackSystemTreeSelectionToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.trackSystemTreeSelectionToolStripMenuItem.Text = "Track System Tree Selection";
            this.trackSystemTreeSelectionToolStripMenuItem.Click += new System.EventHandler(this.trackSystemTreeSelectionToolStripMenuItem_Click);
            // 
            // toolstripFastMonitor
            // 
            this.toolstripFastMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolstripFastMonitor.Image = global::OBDEREN.PRINOMEX.UserInterface.Properties.Resources.system_search;
            this.toolstripFastMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolstripFastMonitor.Name = "toolstripFastMonitor";
            this.toolstripFastMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolstripFastMonitor.Text = "Fast Monitor";
            this.toolstripFastMonitor.Visible = false;
            this.toolstripFastMonitor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolstripFastMonitor_MouseUp);
            this.toolstripFastMonitor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolstripFastMonitor_MouseDown);
            // 
            // cltTelemetryDataPlot1
            // 
            this.cltTelemetryDataPlot1.AutoRangePadPercentage = 0D;
            this.cltTelemetryDataPlot1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cltTelemetryDataPlot1.Location = new System.Drawing.Point(0, 25);
            this.cltTelemetryDataPlot1.MinPlotRange = 0.08D;
            this.cltTelemetryDataPlot1.Name = "cltTelemetryDataPlot1";
            this.cltTelemetryDataPlot1.OverlayLabel = "";
            this.cltTelemetryDataPlot1.ShowToolbar = false;
            this.cltTelemetryDataPlot1.Size = new System.Drawing.Size(218, 160);
            this.cltTelemetryDataPlot1.TabIndex = 0;
            this.cltTelemetryDataPlot1.Title = null;
            // 
            // toolstripPollRate
            // 
            this.toolstripPollRate.Name = "toolstripPollRate";
            this.toolstripPollRate.Size = new System.Drawing.Size(36, 22);
            this.toolstripPollRate.Text = "0 Hz";
            this.toolstripPollRate.Click += new System.EventHandler(this.toolStripLabel1_Click);
            // 
            // DataPlotter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(218, 185);
            this.Controls.Add(this.cltTelemetryDataPlot1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataPlotter";
            this.TabText = "Telemetry Plot";
            this.Text = "Telemetry Plot";
            this.TitleText = "Telemetry Plot";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
