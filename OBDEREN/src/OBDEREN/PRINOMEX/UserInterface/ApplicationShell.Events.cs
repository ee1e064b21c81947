/*
 * Handles bus notifications and window events for the main shell. A hierarchy change rebuilds the
 * demo map and the list of polled chips, and it rebuilds the grids only when no project is
 * loading. An online or offline change saves the dock layout of the mode being left and loads the
 * layout for the new one. Telemetry status updates are passed to each tool panel whose show flag
 * is set. Dropped files are queued for loading on the UI thread. Layout restore maps each
 * persisted type name back to an existing panel. Most steps rely on the `_controller` flags
 * LoadingNewProject, DemoMode and SystemOnline, and on calling insureHandles before
 * showDockContent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using LorveRia.Plugin;

using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.PRINOMEX.Utilities;

using PRINOMEX;
using PRINOMEX.PropertyStuff;

using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using Linear.Common.Updater;



using PluginManager;

using Microsoft.ApplicationBlocks.Updater;

using WeifenLuo.WinFormsUI.Docking;
namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    ///     Summary description for Application Shell
    /// </summary>
    public partial class ApplicationShell : AdjustableToolPanel, IApplicationShell,
        IListener<HierarchyChanged>, IListener<HierarchyNameChanged>, IListener<FocusedSubjectChanged>,
        ISystemObserver, IListener<LoadingNewProject>, IListener<LoadedNewProject>, IListener<FirstTimeChipSelect>,
        IListener<AnyStatusChanged>, IListener<SelectedRegisterChanged>, IListener<SystemOnlineChanged>,
        IListener<AnyChipLostEvent>, IMainAppControl
    {
        #region Methods

        /// <summary>
        /// Rebuilds the demo map and the chip polling list, and logs each chip's model name, before
        /// checking whether a project is loading. So those steps run even during a load, while the
        /// all-pages and telemetry grids are rebuilt only outside one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(HierarchyChanged subject)
        {
            if (_systemDemoMap != null)
            {
                // The telemetry providers, action watchers and view selector are assigned after
                // the rebuild, so they are applied to the map in its rebuilt form.
                _systemDemoMap.RebuildFromHierarchy(subject.Hierarchy);
                _systemDemoMap.SetTelemetryProviders(telemetryProviders);
                _systemDemoMap.SetControlActionWatchers(controlActionWatchers);
                _systemDemoMap.ViewSelector = _viewSelectorHandler;
            }

            // Runs ahead of the loading check, so polling follows the new hierarchy even while a
            // project is being loaded.
            updateChipsToPoll();

            // Record the list of chips in this hierarchy - we'll use this later to determine if we want to prompt
            // to automatically load prior settings
            AppObservability.Instance.AddLogEntry(AppObservability.LogEventType.load, subject.Hierarchy.AllChips.Select(chip => chip.GetChipInfo.ModelName));

            // During a project load the grids are left alone here; only the map, polling and log
            // work above has been done.
            if (_controller.LoadingNewProject)
            {
                return;
            }

            mRebuildBuildSelectedAllPagesGrid();
            mRebuildTelemetryGrid();
        }

        /// <summary>
        /// Unlike the HierarchyChanged handler, the loading check comes first here. During a load,
        /// neither the grids nor the demo map are rebuilt. Outside a load, the grids are rebuilt
        /// before the map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(HierarchyNameChanged subject)
        {
            if (_controller.LoadingNewProject)
            {
                return;
            }
            mRebuildBuildSelectedAllPagesGrid();
            mRebuildTelemetryGrid();
            if (_systemDemoMap != null)
            {
                _systemDemoMap.RebuildFromHierarchy(subject.Hierarchy);
                _systemDemoMap.SetTelemetryProviders(telemetryProviders);
                _systemDemoMap.SetControlActionWatchers(controlActionWatchers);
                _systemDemoMap.ViewSelector = _viewSelectorHandler;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(FocusedSubjectChanged subject)
        {
            handleFocusedSubjectChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadAllInSystem()
        {
            _allPagesInSystemGrid.RefreshRegisterDisplay();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectTelemetryStatusValue(FieldValuePair fvp)
        {
            _statusPanel.SelectTelemetryStatusValue(fvp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshState()
        {
            updateMenus();
        }

        /// <summary>
        /// Only the telemetry plot view is supported, and it always uses the first plotter. Its
        /// Bounds are relative to its parent, so the parent converts them to screen coordinates.
        /// Any other view throws NotImplementedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle GetViewRectangle(eGuiView view)
        {
            if (view == eGuiView.TelemetryPlot)
            {
                return (_dataPlotters[0].Parent.RectangleToScreen(_dataPlotters[0].Bounds));
            }
            throw new NotImplementedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowCommandHelpWindow()
        {
            // Read before insureHandles runs, so the flag reflects whether the help window had a
            // handle before this call.
            bool firstShow = !_commandHelp.IsHandleCreated;
            insureHandles(); // must be this way 
            // On the first showing only, the layout for the current online state is loaded before
            // the window is docked.
            if (firstShow)
            {
                if (_controller != null)
                {
                    loadLayout(_controller.SystemOnline ? eLayoutMode.Online : eLayoutMode.Offline);
                }
            }
            showDockContent(_commandHelp);

            // After the first showing, the focused-subject notification is sent again, so the help
            // window receives the current subject once it is on screen.
            if (firstShow)
            {
                _controller.SendFocusedSubjectChanged();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowUserInfo()
        {
            insureHandles();
            showDockContent(_userInformationView);
        }

        /// <summary>
        /// Docks the fault log panel only when its show flag is set. Otherwise a message box with
        /// the resource text appears, with a null caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowFaultLogPanel()
        {
            insureHandles();
            if (shouldShowFaultLogPanel)
            {
                showDockContent(_faultLogPanel);
            }
            else
            {
                MessageBox.Show(Application_Resource.Fault_Log_Not_Found, null);
            }
        }

        /// <summary>
        /// Same pattern as the fault log: the DCR auto-cal panel is docked only when its flag
        /// allows it, and otherwise a not-found message is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDCRAutocalPanel()
        {
            insureHandles();
            if (shouldShowDCRAutoCal)
            {
                showDockContent(_dcrAutoCal);
            }
            else
            {
                MessageBox.Show(Application_Resource.DCR_Not_Found, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSelectedRegisterSummaryForAllPages()
        {
            return (_allPagesInSystemGrid.GetRegisterSummaryForAllPages());
        }

        /// <summary>
        /// BeginInvoke queues the delegate on the window's UI thread and returns at once, without
        /// waiting for the delegate to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncInvoke(VoidDelegate dlgt)
        {
            this.BeginInvoke(dlgt);
        }

        /// <summary>
        /// Switches the menus, the dock layout and the visible panels between online, offline and
        /// demo states.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnlineChanged(bool online)
        {
            offlineToolStripMenuItem.Checked = !online;
            connectedToolStripMenuItem.Checked = online;
            lastTelemetryDevicePage = null;
            // Saves the layout of the mode being left. Example: with online = true and the present
            // layout Offline, online differs from (present == Online) = false, so mode becomes
            // Offline and the Offline layout is saved before the Online one loads. Nothing is
            // saved in demo mode, while leaving demo mode, or when the existing layout is Demo.
            if (online != (_presentLayoutMode == (eLayoutMode.Online)) && (!_controller.DemoMode) && !_controller.ExitingDemoMode && _existingLayout != eLayoutMode.Demo)
            {
                eLayoutMode mode = (online ? eLayoutMode.Offline : eLayoutMode.Online);
                saveLayout(mode);
            }
            // Demo mode overrides the online state when choosing the layout to load.
            eLayoutMode newlayout = eLayoutMode.Demo;
            if (!_controller.DemoMode)
            {
                newlayout = online ? eLayoutMode.Online : eLayoutMode.Offline;
            }
            loadLayout(newlayout);

            // Online: handles are ensured first. Outside demo mode, the status panel is shown, a
            // telemetry grid rebuild is marked, Vout reading is selected and registers are
            // expanded. The live source panel is shown only when the DAC/ADC widget preference is
            // on.
            if (_controller.SystemOnline)
            {
                insureHandles();
                if (!_controller.DemoMode)
                {
                    showDockContent(_statusPanel);

                    markRebuildTelemetryGridRequired();
                    _statusPanel.SelectReadVout();
                    ExpandAllRegistersForSomeChips(true);
                }
                if (AppPreferences.Instance.ShowDacAndADCDemoWidgets)
                {
                    showDockContent(_liveVSource);
                }
            }
            else
            {
                _devicePageRegisterView.Activate();  //this notifies the UI to show the AllProps grid

                // The AllProps refresh is skipped while a project is loading.
                if (!_controller.LoadingNewProject)
                {
                    ObjectFactory.GetInstance<IApplicationShell>().ShowAllProps(_devicePageRegisterView.Grid);      //refreshes the AllProps grid
                }

            }
            // The live source calibration status is reset only when the system is online.
            if (_controller.SystemOnline)
            {
                resetLiveVSourceCalStatus();
            }

            // The selected all-pages grid is marked for rebuild on every online change, whatever
            // the mode.
            RebuildSelectedAllPagesGridRequired();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StupidModeChanged(bool stupidMode)
        {
        }

        /// <summary>
        /// Refreshes both the all-pages grid and the device page grid, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyRegisterRefresh()
        {
            _allPagesInSystemGrid.RefreshRegisterDisplay();
            _devicePageRegisterView.RefreshRegisterDisplay();
        }

        /// <summary>
        /// Fans a telemetry status update out to the tool panels, and does nothing while the
        /// controller is shutting down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyTelemetryStatusUpdated()
        {
            try
            {
                if (!_controller.ShuttingDown)
                {
                    // Each optional panel is refreshed only when its show flag is set. The live
                    // source also needs a created handle, and the bring-up tool is null-checked as
                    // well.
                    if (shouldShowFaultLogPanel)
                    {
                        _faultLogPanel.RefreshTelemetryStatusInfo();
                    }
                    if (shouldShowLTPowerAnalyzer)
                    {
                        _ltPowerAnalyzer.RefreshTelemetryStatusInfo();
                    }
                    if (shouldShowWTFTool)
                    {
                        _wtfTool.RefreshTelemetryStatusInfo();
                    }

                    if (_liveVSource != null && _liveVSource.IsHandleCreated)
                    {
                        _liveVSource.RefreshTelemetryStatusInfo();
                    }
                    if (shouldShowBoardBringUpTool && _boardBringUpTool != null)
                    {
                        _boardBringUpTool.RefreshTelemetryStatusInfo();
                    }

                    // The dashboard, demo map and isense calibration panels are refreshed on every
                    // update that is not skipped for shutdown.
                    _chipDashboard.RefreshTelemetryStatusInfo();
                    _systemDemoMap.RefreshTelemetryStatusInfo();

                    _isenseCal.RefreshTelemetryStatusInfo();

                    IProjectHierarchy _hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                    // When the preference is on and the hierarchy reports any fault, a minimized
                    // window is restored and activated. A window that is not minimized is left as
                    // it is.
                    if (AppPreferences.Instance.BringWindowUpOnFault && _hierarchy.AnyFaults)
                    {
                        if (this.WindowState == FormWindowState.Minimized)
                        {
                            this.WindowState = FormWindowState.Normal;
                            this.Activate();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is traced and then rethrown, so the caller still receives it.
                Trace.WriteLine(e);
                throw;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifySystemConnectionStatusChanged(global::PRINOMEX.Engine.eConnectionStatus newStatus, eUsbDongleType dongleType)
        {
        }

        /// <summary>
        /// A new Vout representation marks the all-pages grid for rebuild and rebuilds the status
        /// panel's register display.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifySystemVoutRepresentationChanged()
        {
            markRebuildSelectedAllPagesGridRequired();
            _statusPanel.RebuildRegisterDisplay();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NotifyPrefsChanged()
        {
            // Determine if we've changed to or from demo board mode
            AppPreferences.eAllPagesPlotType plotAll;

            // The all-pages plot type comes from the demo-mode preference or the advanced-mode
            // preference, depending on the current mode, and is kept in `_plotAllLast`.
            if (_controller.DemoMode)
            {
                plotAll = AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType;
            }
            else
            {
                plotAll = AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType;
            }
            if (_plotAllLast != plotAll)
            {
                _plotAllLast = plotAll;
            }
            // The grid rebuild is marked whether or not the plot type changed.
            markRebuildSelectedAllPagesGridRequired();
            // A sequencing overview update is scheduled only when the overview exists and is
            // visible.
            if (_sequencingOverview != null && _sequencingOverview.Visible)
            {
                _sequencingOverview.ScheduleUpdate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadProjectFromStream(Stream s)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(AnyStatusChanged subject)
        {
            if (_systemDemoMap != null)
            {
                _systemDemoMap.RefreshTelemetryStatusInfo();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(SystemOnlineChanged subject)
        {
            resetLiveVSourceCalStatus();
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(AnyChipLostEvent subject)
        {
            resetLiveVSourceCalStatus();
        }

        /// <summary>
        /// After a project loads, the device page grid is rebuilt. If the focused subject has a
        /// device page, its chip is selected and the page selection is cleared. Then the status
        /// panel is cleared, menus are updated and the live source reads its settings from the GUI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(LoadedNewProject subject)
        {
            _devicePageRegisterView.RebuildRegisterDisplay();

            ScreenWorkflow.IScreenSubject currentCommand = _controller.FocusedSubject;
            if (currentCommand != null && currentCommand.DevicePage != null)
            {
                setSelectedChip(currentCommand.DevicePage.Chip);
                setSelectedPage(null);
            }
            _statusPanel.ClearDisplay();
            insureHandles();
            updateMenus();
            _liveVSource.UpdateSettingsFromGUI();
        }

        /// <summary>
        /// When a project starts loading, the displays are emptied before the new project content
        /// arrives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(LoadingNewProject subject)
        {
            ClearDisplay();
        }

        /// <summary>
        /// Clears the device page grid, the all-pages grid and the status panel, then ensures
        /// handles and updates the menus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearDisplay()
        {
            _devicePageRegisterView.ClearDisplay();
            _allPagesInSystemGrid.ClearDisplay();
            _statusPanel.ClearDisplay();
            insureHandles();
            updateMenus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleEvent(FirstTimeChipSelect subject)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Only file drops get the Copy effect; any other data is refused with None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDragDrop(DragEventArgs drgEvent)
        {
            try
            {
                Array dragArray = (Array)drgEvent.Data.GetData(DataFormats.FileDrop);
                if (dragArray != null)
                {
                    // The path of the first dropped file, which the non-Control branch loads.
                    string fileName = dragArray.GetValue(0).ToString();
                    // Query our list of dropped files
                    List<string> files = new List<string>();
                    foreach (string file in dragArray)
                    {
                        files.Add(file);
                    }

                    // With Control held, the first dropped file is passed to
                    // LoadRegistersFromProjectInMainThread. Otherwise it is passed to
                    // LoadProjectFromFileInMainThread.
                    if (KeyWatcher.Instance.ControlDown)
                    {
                        VoidDelegate dlgt = delegate
                        {
                            ObjectFactory.GetInstance<IMainDispatcher>().LoadRegistersFromProjectInMainThread(files[0]);
                        };
                        // BeginInvoke lets the drop handler return before loading starts. An
                        // exception thrown inside the queued delegate therefore occurs outside
                        // this try block.
                        this.BeginInvoke(dlgt);                     // Async Invoke = not synchronous
                    }
                    else
                    {
                        VoidDelegate dlgt = delegate
                        {
                            ObjectFactory.GetInstance<IMainDispatcher>().LoadProjectFromFileInMainThread(fileName);
                        };
                        this.BeginInvoke(dlgt);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors raised while reading the drop data are traced and not rethrown, so they
                // do not escape the drag event.
                Trace.WriteLine(Application_Resource.Read_AppProject_error_ + e.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnClosing(CancelEventArgs e)
        {
            // `_firstUpdate` is stopped, when it exists, before the base class closing logic runs.
            if (_firstUpdate != null)
            {
                _firstUpdate.Stop();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Stops the connection wizard, closes the shell only if it has a handle and is visible,
        /// then stops the key watcher. The trace log is closed last, after the other shutdown
        /// steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseApp()
        {
            CltConnectionWizard.Instance.Stop();
            if (_instance != null)
            {
                if (_instance.IsHandleCreated && _instance.Visible)
                {
                    _instance.Close();
                }
            }
            KeyWatcher.Instance.Stop();
            Utils.CloseTraceLog();
        }

        /// <summary>
        /// Hides the wizard, and hides the shell only when it has a handle and is visible. Nothing
        /// is stopped, unlike in CloseApp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideApp()
        {
            CltConnectionWizard.Instance.Hide();
            if (_instance != null)
            {
                if (_instance.IsHandleCreated && _instance.Visible)
                {
                    _instance.Hide();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void viewCaptureReplayMenuItem_Click(object sender, EventArgs e)
        {
            insureHandles();
            showDockContent(_captureReplay);
        }

        /// <summary>
        /// Climbs through DockPane parents and returns the pane whose parent is a DockWindow.
        /// Example: control C inside pane P inside window W; C's parent is a DockPane, so the
        /// method recurses on P, and P's parent is a DockWindow, so P is returned. A control whose
        /// parent is neither kind gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DockPane getSizeableParent(Control control)
        {
            if (control.Parent is DockPane)
            {
                return getSizeableParent(control.Parent);
            }
            if (control.Parent is DockWindow)
            {
                return control as DockPane;
            }
            else
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _heartBeat_Tick(object sender, EventArgs e)
        {
            // Acts only once the window has a handle and is visible. The timer is then disabled,
            // so this front-and-focus step happens a single time.
            if (this.IsHandleCreated && this.Visible)
            {
                this.BringToFront();
                this.Focus();
                _heartBeat.Enabled = false;
                // In GUI test mode, six chips are added in one go, and then the test timer starts
                // at a 20 ms interval.
                if (_guiTest)
                {
                    // add a bunch of chips quickly, since they don't need to see it happening
                    // but after we start the test, we don't want new events coming in
                    for (int i = 0; i < 6; i++)
                    {
                        ObjectFactory.GetInstance<IApplicationController>().AddNewChip();
                    }

                    guiTestTimer.Interval = 20;
                    guiTestTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        ///     Add content to the web menus based on all MFR Descriptors preferences
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addCustomContents()
        {
            // `_addedCustomContents` makes the menu population run only once; later calls return
            // immediately.
            if (_addedCustomContents)
            {
                return;
            }
            _addedCustomContents = true;
            List<AppPreferences.MfrDescription> mfrDescriptions = AppPreferences.B();
            foreach (AppPreferences.MfrDescription desc in mfrDescriptions)
            {
                // The manufacturer enum name is upper-cased and used both as the menu group and
                // inside the formatted titles and URLs.
                string ourManufacturerName = desc.MfrType.ToString().ToUpper();
                // Only descriptors with Public release status add entries: datasheet, all demo
                // boards, resources when DatasheetUrl is not null, and part search, in that order.
                if (desc.ReleaseStatus == eReleaseStatus.Public)
                {
                    addCustomContent(chipContentToolStripMenuItem, ourManufacturerName,
                                 string.Format(Application_Resource._0____Datasheet, ourManufacturerName),
                                 string.Format(Resources.Url_MfrDatasheet, ourManufacturerName));
                    addAllDemoBoardsItem(ourManufacturerName);

                    if (desc.DatasheetUrl != null)
                    {
                        addCustomContent(chipContentToolStripMenuItem, ourManufacturerName,
                                         string.Format(Application_Resource._0__Resources, ourManufacturerName),
                                         desc.DatasheetUrl);

                    }
                    addCustomContent(chipContentToolStripMenuItem, ourManufacturerName,
                                 string.Format(Application_Resource._0__Part_Search, ourManufacturerName),
                                 string.Format(Resources.Url_MfrPartSearch, ourManufacturerName));

                }
            }

            addCustomContent(helpToolStripMenuItem, null,
                             Application_Resource.Help_Register_Compensation_Csv_File,
                             "http://wiki.example/Isense_compensation_csv_file", 0);

            addCustomContent(chipContentToolStripMenuItem, Application_Resource.ControlLibrary_UserInterface_Controls_RegisterGrid_addCustomContents_Manufacturer_Datasheets,
                             Application_Resource.ResourceDesigner_designerWeb, Application_Resource.ResourceDesigner_designerWeb_description);
            bool showPurple = false;
            // For a detected demo board, a datasheet entry is added only when the board is
            // released. The menu text shows the board number whether or not it is released.
            if (_demoboardDetected)
            {
                string demoBoardName = _detectedDemoBoard.DCNumber;
                string partNbr = _detectedDemoBoard.DCNumber;
                if (_detectedDemoBoard.IsReleased)
                {
                    string partNbrNoDash = _detectedDemoBoard.DCNumberWithoutDash;
                    // Datasheet
                    string allDemoBoardTitle = string.Format(Application_Resource.Manufacturer__Datasheets, partNbrNoDash.ToUpper());
                    string allDemoBoardUrl = string.Format(Resources.Url_DCDatasheet, partNbrNoDash.ToUpper());
                    addCustomContent(demoBoardContentToolStripMenuItem, null, allDemoBoardTitle, allDemoBoardUrl);
                    showPurple = true;
                }

                demoBoardContentToolStripMenuItem.Text = string.Format(Application_Resource.Manufacturer_Demo_Boards____0_, _detectedDemoBoard.DCNumber);
            }

            // The demo board menu is enabled only when a released board's datasheet entry was
            // added above.
            demoBoardContentToolStripMenuItem.Enabled = showPurple;
            addCustomContent(chipContentToolStripMenuItem, Application_Resource.ControlLibrary_UserInterface_Controls_RegisterGrid_addCustomContents_Manufacturer_Datasheets, Application_Resource.DortaTor_ADP1047, Application_Resource.Link_To_Linear_Product_ADP1047);
            addCustomContent(chipContentToolStripMenuItem, Application_Resource.ControlLibrary_UserInterface_Controls_RegisterGrid_addCustomContents_Manufacturer_Datasheets, Application_Resource.DortaTor_ADP1047, Application_Resource.Link_To_Linear_Product_ADP1047);
            addCustomContent(chipContentToolStripMenuItem, Application_Resource.ControlLibrary_UserInterface_Controls_RegisterGrid_addCustomContents_External_Resources, Application_Resource.DortaTor_AN_2396, Application_Resource.Link_To_Engineering_Manual_AN_2396);
            addCustomContent(chipContentToolStripMenuItem, Application_Resource.Control_Library___Web_for___0__external_resources, Application_Resource.DortaTor_ADI_OPCO____PMBUS_Software_Guides, Application_Resource.Link_To_Engineering_Manual_AN_2396);
            addCustomContent(dc1613aToolStripMenuItem, null, Application_Resource.Linear_Briefcase_Schema, Application_Resource.Link_To_Linear_Briefcase_Schema);
            addCustomContent(dc1613aToolStripMenuItem, null, Application_Resource.dc1613a_PartsDetails, Application_Resource.dc1613a_PartsDetails_Link);
        }

        /// <summary>
        /// The group key and title use the upper-case part number, while the URL is built from the
        /// lower-case form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addAllDemoBoardsItem(string partNumber)
        {
            // Like Manufacturer Datasheets, this goes AFTER the partno one.
            addCustomContent(chipContentToolStripMenuItem, partNumber.ToUpper(),
                             string.Format(Application_Resource.Command_Library__Web, partNumber.ToUpper()),
                             string.Format(Resources.Url_AllDCsContainingChip, partNumber.ToLower()));
        }

        /// <summary>
        /// Reacts only to events raised by the status panel, and shows its grid in AllProps through
        /// the shell resolved from ObjectFactory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _statusPanel_SelectedPropsChanged(object sender, EventArgs e)
        {
            if (sender == _statusPanel)
            {
                ObjectFactory.GetInstance<IApplicationShell>().ShowAllProps(_statusPanel.Grid);      //refreshes the AllProps grid
            }
        }

        /// <summary>
        /// Used while restoring a saved dock layout: maps each persisted type name to the existing
        /// panel instance. Optional panels return null when their show flag is off, so they are
        /// left out of the restored layout. DataPlotter maps to the first plotter only. A TaskPane
        /// name with the flag off falls through to the plugin search.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(AllPagesInSystemPropGrid).ToString())
            {
                return _allPagesInSystemGrid;
            }
            else if (persistString == typeof(TelemetryStatusPanel).ToString())
            {
                return _statusPanel;
            }
            else if (persistString == typeof(PageRegisterGrid).ToString())
            {
                return _devicePageRegisterView;
            }
            else if (persistString == typeof(BoardBringUpTool).ToString())
            {
                if (shouldShowBoardBringUpTool)
                {
                    return _boardBringUpTool;
                }
                else
                {
                    return null;
                }
            }
            else if (persistString == typeof(FaultLogPanel).ToString())
            {
                if (shouldShowFaultLogPanel)
                {
                    return _faultLogPanel;
                }
                else
                {
                    return null;
                }
            }
            else if (persistString == typeof(Obderen3883DCRAutoCal).ToString())
            {
                if (shouldShowDCRAutoCal)
                {
                    return _dcrAutoCal;
                }
                else
                {
                    return null;
                }
            }
            else if (persistString == typeof(BoardSnapshotTool).ToString())
            {
                if (shouldShowBoardSnapshotTool)
                {
                    return _boardSnapshotTool;
                }
                else
                {
                    return null;
                }
            }
            else if (persistString == typeof(AdjustableCompensationWidget).ToString())
            {
                if (shouldShowAdjustableCompensationTool)
                {
                    return _adjustableCompensationTool;
                }
                else
                {
                    return null;
                }
            }
            else if (persistString == typeof(LiveVSource).ToString())
            {
                return _liveVSource;
            }
            else if (persistString == typeof(WhyAmIOff).ToString())
            {
                if (shouldShowLTPowerAnalyzer)
                {
                    return _ltPowerAnalyzer;
                }
                else
                {
                    return null;
                }
            }
            else if (persistString == typeof(WTF).ToString())
            {
                if (shouldShowWTFTool)
                {
                    return _wtfTool;
                }
                else
                {
                    return null;
                }
            }
            else if (persistString == typeof(HelpBrowser).ToString())
            {
                return _helpBrowser;
            }
            else if (persistString == typeof(ChipDashboard).ToString())
            {
                return _chipDashboard;
            }
            else if (persistString == typeof(SystemDemoMap).ToString())
            {
                return _systemDemoMap;
            }
            else if (persistString == typeof(TaskPane).ToString() && shouldShowTaskPane)
            {
                return _taskPane;
            }
            else if (persistString == typeof(CommandHelp).ToString())
            {
                return _commandHelp;
            }
            else if (persistString == typeof(UserInformationView).ToString())
            {
                return _userInformationView;
            }
            else if (persistString == typeof(ElectronicaHeterogenousDemo).ToString())
            {
                if (_targetConnection.ConnectedTarget != null)
                {
                    if (_targetConnection.ConnectedTarget.IsElectronicaBoard)
                    {
                        return null;                            
                    }
                }
                return null;
            }
            else if (persistString == typeof(SequencingOverview).ToString())
            {
                return _sequencingOverview;
            }
            else if (persistString == typeof(ChecklistWidget).ToString())
            {
                return _checklistWidget;
            }
            else if (persistString == typeof(DataPlotter).ToString())
            {
                return _dataPlotters[0];
            }
            else if (persistString == typeof(IsenseCal2).ToString())
            {
                return _isenseCal;
            }
            else if (persistString == typeof(CaptureReplayWindow).ToString())
            {
                return _captureReplay;
            }
            else if (persistString == typeof(VoutAndSequencingSummary).ToString())
            {
                return (null);
            }
            else
            {
                // Query our plugin manager for our dockable dialog extensions
                foreach (IDockableDialogExtension extension in PluginManager.PluginManager.Instance.DockableDialogExtensions)
                {
                    if (persistString == extension.GetType().ToString())
                    {
                        return (_dockablePluginPanels[extension]);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Like the status panel handler: only events raised by the telemetry property grid cause
        /// that grid to be shown in AllProps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void propGridTelemetry_SelectedPropsChanged(object sender, EventArgs e)
        {
            if (sender == propGridTelemetry)
            {
                ObjectFactory.GetInstance<IApplicationShell>().ShowAllProps(propGridTelemetry);
            }
        }

        #endregion Methods 
    }
}
