/*
 * Restores the docking layout of the shell's tool panels from a per-mode XML file, and falls back
 * to the factory default layout when the file is missing, unreadable or rejected. loadLayout picks
 * the mode. loadLayoutFromXmlFile opens the file under a reentrancy flag. loadLayoutFromXmlStream
 * then validates the XML, closes every docked content, rebuilds closed panels through
 * insureHandles and checkHandle, and hands the stream to the dock panel's deserializer. The flags
 * _loadingFromXmlFile, _loadingLayout and _savingLayout keep loads from nesting, and a save marked
 * by _deferredSave runs once a load finishes. The remaining members wrap user button actions in a
 * wait cursor and a temporary connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using Linear.Common;
using Microsoft.Win32;

using WeifenLuo.WinFormsUI.Docking;
using LorveRia.Plugin;

namespace OBDEREN.PRINOMEX.UserInterface
{
	public partial class ApplicationShell
		: AdjustableToolPanel, IApplicationShell
        , IListener<HierarchyChanged>
        , IListener<HierarchyNameChanged>
        , IListener<FocusedSubjectChanged>
        , ISystemObserver
        , IListener<LoadingNewProject>
        , IListener<LoadedNewProject>
        , IListener<FirstTimeChipSelect>
        , IListener<AnyStatusChanged>
        , IListener<SelectedRegisterChanged>
        , IListener<SystemOnlineChanged>
        , IListener<AnyChipLostEvent>
        , Linear.Common.Updater.IMainAppControl
    {
        /// <summary>
        /// Returns the folder that holds the running executable, taken from its full path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getAppDir()
        {
            string path = Application.ExecutablePath;
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// Builds the layout file name from the enum member's name; for example SystemIsOffline
        /// gives "Layout_SystemIsOffline_v108.xml".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getLayoutFilename(eLayoutMode mode)
        {
            return "Layout_" + mode.ToString() + "_v108.xml";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadLayout(eLayoutMode mode)
        {
            // Outside demo mode, or while demo mode is being exited, the caller's mode is
            // overridden by the controller's online state. Only in demo mode does the requested
            // mode stand.
            if(!_controller.DemoMode || _controller.ExitingDemoMode)
                mode = (_controller.SystemOnline) ? eLayoutMode.SystemIsOnline : eLayoutMode.SystemIsOffline;
            Trace.WriteLine(String.Format("debug: getting layout for {0} view.", mode));

            var filepath = this.getLayoutFilePath(mode);
            bool loadedSuccesfully = false;
            if (File.Exists(filepath))
            {
                // Any exception from reading, validating or deserializing is swallowed here, so a
                // bad or rejected file falls through to the factory default below. A nested call
                // that returns early because a load is already running also counts as success.
                try
                {
                    loadLayoutFromXmlFile(filepath);
                    _presentLayoutMode = mode;
                    loadedSuccesfully = true;
                }
                catch (Exception)
                {
                }
            }
            // Reached when the file does not exist or loading it threw; either way the mode is
            // still recorded as the present one.
            if (!loadedSuccesfully)
            {
                restoreFactoryDefaultLayout(mode);
                _presentLayoutMode = mode;
            }
            _existingLayout = mode;
            // The wanted views are rebuilt from whatever the dock panel now holds before the
            // visible views are updated.
            updatedWantedViews();
            updateVisibleViews();

            // The dashboard's proportion is only captured when it is shown and sits in a pane,
            // since PanelPane is null for content that is not docked.
            if (_chipDashboard.Visible && _chipDashboard.PanelPane != null)
            {
                _chipDashboardDesiredProportion = (float)_chipDashboard.PanelPane.NestedDockingStatus.DisplayingProportion;
            }
            Trace.WriteLine(String.Format("debug: finished getting layout for {0} view.", mode));
        }

        /// <summary>
        /// Rebuilds _wantedViews from the dock panel's current contents; the Contains check keeps
        /// each content in the list once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updatedWantedViews()
        {
            _wantedViews.Clear();
            foreach (DockContent content in dockPanel.Contents)
            {
                if (!_wantedViews.Contains(content))
                    _wantedViews.Add(content);
            }
        }

        /// <summary>
        /// cast our views to the expected type (typically happens perhaps because of an upgrade)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insureHandles()
        {
            insureHandles(false);
        }

        /// <summary>
        /// cast our views to the expected type (typically happens perhaps because of an upgrade)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insureHandles(bool forceCreate)
        {
            // For each panel whose window handle does not exist, a new instance replaces it when
            // forceCreate is set or the user closed it. Panels that still have a handle are kept
            // as they are. Replacements are collected in createdContentList.
            List<IDockContent> createdContentList = new List<IDockContent>();

            // Handlers are detached before panels may be replaced, so an old instance does not
            // keep raising selection events.
            if (_statusPanel != null)
                _statusPanel.SelectedPropsChanged -= _statusPanel_SelectedPropsChanged;
            if (_allPagesInSystemGrid != null)
                _allPagesInSystemGrid.SelectedPropsChanged -= _allPagesInSystemGrid_SelectedPropsChanged;

            if (!_devicePageRegisterView.IsHandleCreated)
            {
                if (forceCreate || _devicePageRegisterView.WasClosed)
                {
                    // The old register view is removed from the event publisher before it is
                    // replaced, so it stops receiving published events.
                    ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(_devicePageRegisterView);
                    _devicePageRegisterView = new PageRegisterGrid();
                    createdContentList.Add(_devicePageRegisterView);
                }
            }

            if (!_allPagesInSystemGrid.IsHandleCreated)
            {
                if (forceCreate || _allPagesInSystemGrid.WasClosed)
                {
                    ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(_allPagesInSystemGrid);
                    _allPagesInSystemGrid = new AllPagesInSystemPropGrid();
                    createdContentList.Add(_allPagesInSystemGrid);
                }
            }

            if (!_faultLogPanel.IsHandleCreated)
            {
                if (forceCreate || _faultLogPanel.WasClosed)
                {
                    // A new fault log panel is only built when it should be shown; otherwise the
                    // existing instance is still added to the created list.
                    if (this.shouldShowFaultLogPanel)
                        _faultLogPanel = new FaultLogPanel();
                    createdContentList.Add(_faultLogPanel);
                }
            }
            if (!_dcrAutoCal.IsHandleCreated)
            {
                if (forceCreate || _dcrAutoCal.WasClosed)
                {
                    if (this.shouldShowDCRAutoCal)
                        _dcrAutoCal = new Obderen3883DCRAutoCal();
                    createdContentList.Add(_dcrAutoCal);
                }
            }

            if (!_statusPanel.IsHandleCreated)
            {
                if (forceCreate || _statusPanel.WasClosed)
                {
                    _statusPanel = new TelemetryStatusPanel();
                    createdContentList.Add(_statusPanel);
                }
            }

            if (!_boardSnapshotTool.IsHandleCreated)
            {
                if (forceCreate || _boardSnapshotTool.WasClosed)
                {
                    if (this.shouldShowBoardSnapshotTool)
                        _boardSnapshotTool = new BoardSnapshotTool();
                    createdContentList.Add(_boardSnapshotTool);
                }
            }

            if (!_adjustableCompensationTool.IsHandleCreated)
            {
                if (forceCreate || _adjustableCompensationTool.WasClosed)
                {
                    // The compensation widget is always rebuilt here, but it is only listed as
                    // created when it should be shown.
                    _adjustableCompensationTool = new AdjustableCompensationWidget();
                    if (shouldShowAdjustableCompensationTool)
                        createdContentList.Add(_adjustableCompensationTool);
                }
            }

            if (!_liveVSource.IsHandleCreated)
            {
                if (forceCreate || _liveVSource.WasClosed)
                {
                    _liveVSource = new LiveVSource();
                    createdContentList.Add(_liveVSource);
                }
            }

            // The bring-up tool may be null and is then skipped. A replacement instance is not
            // added to the created list.
            if (_boardBringUpTool != null)
            {
                if (!_boardBringUpTool.IsHandleCreated)
                {
                    if (forceCreate || _boardBringUpTool.WasClosed)
                    {
                        if (this.shouldShowBoardBringUpTool)
                            _boardBringUpTool = new BoardBringUpTool();
                    }
                }
            }

            if (!_ltPowerAnalyzer.IsHandleCreated)
            {
                if (forceCreate || _ltPowerAnalyzer.WasClosed)
                {
                    if (this.shouldShowLTPowerAnalyzer)
                    {
                        _ltPowerAnalyzer = new WhyAmIOff();
                        createdContentList.Add(_ltPowerAnalyzer);
                    }
                }
            }

            if (!_wtfTool.IsHandleCreated)
            {
                if (forceCreate || _wtfTool.WasClosed)
                {
                    if (this.shouldShowWTFTool)
                    {
                        _wtfTool = new WTF();
                        createdContentList.Add(_wtfTool);
                    }
                }
            }
            

            // Each dockable dialog extension gets one cached panel in _dockablePluginPanels,
            // created the first time the extension is seen. A closed or forced panel is then
            // rebuilt for the same extension.
            foreach (IDockableDialogExtension plugin in PluginManager.PluginManager.Instance.DockableDialogExtensions)
            {
                PluginAdjustableToolPanel panel = null;
                if (!_dockablePluginPanels.ContainsKey(plugin))
                {
                    panel = new PluginAdjustableToolPanel(plugin);
                    _dockablePluginPanels.Add(plugin, panel);
                }
                panel = _dockablePluginPanels[plugin];

                if (!panel.IsHandleCreated)
                {
                    if (forceCreate || panel.WasClosed)
                    {
                        panel = new PluginAdjustableToolPanel(plugin);
                        _dockablePluginPanels[plugin] = panel;
                        createdContentList.Add(panel);
                    }
                }
                // checkHandle applies the generic replacement rule as well, and its result is
                // stored back in the cache.
                panel = (PluginAdjustableToolPanel)checkHandle(panel, createdContentList, forceCreate);
                _dockablePluginPanels[plugin] = panel;
            }

            _helpBrowser = (HelpBrowser)checkHandle(_helpBrowser, createdContentList, forceCreate);

            bool wasDashCreated = _chipDashboard.IsHandleCreated;
            _chipDashboard = (ChipDashboard)checkHandle(_chipDashboard, createdContentList, forceCreate);
            _chipRegisterGrid = (ChipRegisterGrid)checkHandle(_chipRegisterGrid, createdContentList, forceCreate);
            _fpgaGpioDashboard = (FPGAGpioDashboard)checkHandle(_fpgaGpioDashboard, createdContentList, forceCreate);
            
            // checkHandle returns the same reference when nothing is replaced, so a changed hash
            // code is taken to mean a new map was built. A new map has no telemetry providers,
            // control action watchers or view selector until they are attached again.
            int oldMapHash = _systemDemoMap.GetHashCode();
            _systemDemoMap = (SystemDemoMap)checkHandle(_systemDemoMap, createdContentList, forceCreate);
            int newMapHash = _systemDemoMap.GetHashCode();
            if (newMapHash != oldMapHash)
            {//new map, restore informaiton
                _systemDemoMap.SetTelemetryProviders(telemetryProviders);
                _systemDemoMap.SetControlActionWatchers(controlActionWatchers);
                _systemDemoMap.ViewSelector = _viewSelectorHandler;
            }

            _userInformationView = (UserInformationView)checkHandle(_userInformationView, createdContentList, forceCreate);
            _taskPane = (TaskPane)checkHandle(_taskPane, createdContentList, forceCreate);
            _commandHelp = (CommandHelp)checkHandle(_commandHelp, createdContentList, forceCreate);
            _sequencingOverview = (SequencingOverview)checkHandle(_sequencingOverview, createdContentList, forceCreate);
            _checklistWidget = (ChecklistWidget)checkHandle(_checklistWidget, createdContentList, forceCreate);
            _isenseCal = (IsenseCal2)checkHandle(_isenseCal, createdContentList, forceCreate);

            _captureReplay = (CaptureReplayWindow)checkHandle(_captureReplay, createdContentList, forceCreate);


            // The plotters are treated as one set. If any of the first _numAllowedPlotters entries
            // is missing, null, or closed without a handle, the whole set is rebuilt. For example,
            // with three allowed plotters and only two in the list, both are unregistered, then
            // closed, and the list is refilled with three new DataPlotter instances.
            bool plotsValid = true;
            if (_dataPlotters == null)
                plotsValid = false;
            else
            {
                for (int i = 0; i < _numAllowedPlotters; ++i)
                {
                    if (_dataPlotters.Count <= i || _dataPlotters[i] == null || (!_dataPlotters[i].IsHandleCreated && _dataPlotters[i].WasClosed))
                    {
                        plotsValid = false;
                        break;
                    }
                }
            }
            if (!plotsValid)
            {
                // All plotters are unregistered in one pass before any of them is closed in the
                // next pass.
                for (int i = 0; i < _numAllowedPlotters; ++i)
                {
                    if(_dataPlotters != null && _dataPlotters.Count > i  && _dataPlotters[i] != null)
                        _dataPlotters[i].Unregister();
                }
                for (int i = 0; i < _numAllowedPlotters; ++i)
                {
                    if(_dataPlotters != null && _dataPlotters.Count > i && _dataPlotters[i] != null)
                        _dataPlotters[i].Close();
                }
                _dataPlotters.Clear();
                for (int i = 0; i < _numAllowedPlotters; ++i)
                {
                    _dataPlotters.Add(new DataPlotter());
                }
            }
            if (createdContentList.Count > 0 && _controller != null)
            {
                bool readPagesFromDevice = _controller.OnlineChanging;
            }
            // The grid and status panel handlers are attached last, on whichever instances
            // survived or were created above.
            _allPagesInSystemGrid.SelectedPropsChanged += _allPagesInSystemGrid_SelectedPropsChanged;
            _statusPanel.SelectedPropsChanged += _statusPanel_SelectedPropsChanged;
        }

        /// <summary>
        /// Uses a throwaway list, so the caller does not learn whether a replacement was created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AdjustableToolPanel checkHandle(AdjustableToolPanel adjustableToolPanel, bool forceCreateIfNot)
        {
            List<IDockContent> createdContents = new List<IDockContent>();
            return checkHandle(adjustableToolPanel, createdContents, null, forceCreateIfNot);
        }

        /// <summary>
        /// Never forces a replacement; only a panel the user closed and that has no handle is
        /// rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AdjustableToolPanel checkHandle(AdjustableToolPanel adjustableToolPanel, List<IDockContent> createdContents)
        {
            return checkHandle(adjustableToolPanel, createdContents, null, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private AdjustableToolPanel checkHandle(AdjustableToolPanel adjustableToolPanel, List<IDockContent> createdContents, bool forceCreateIfNot)
        {
            return checkHandle(adjustableToolPanel, createdContents, null, forceCreateIfNot);
        }

        /// <summary>
        /// A panel is replaced only when it has no handle and was either closed or forced. A
        /// visible old panel is closed, and the old panel is then disposed. The new one is built
        /// through reflection from the runtime type's public parameterless constructor, so a
        /// derived type stays the same type; that constructor must exist. The new panel is added to
        /// createdContents and the optional callback runs. Otherwise the original reference is
        /// returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AdjustableToolPanel checkHandle(AdjustableToolPanel adjustableToolPanel, List<IDockContent> createdContents, VoidDelegate dlgt, bool forceIfNotCreate)
        {
            AdjustableToolPanel adjustableDock = adjustableToolPanel;
            if (!adjustableToolPanel.IsHandleCreated && (adjustableToolPanel.WasClosed || forceIfNotCreate))
            {
                if (adjustableToolPanel.Visible)
                    adjustableToolPanel.Close();
                adjustableToolPanel.Dispose();
                adjustableDock = (AdjustableToolPanel)adjustableToolPanel.GetType().GetConstructor(new Type[] { }).Invoke(new object[] { });
                createdContents.Add(adjustableDock);
                if (dlgt != null)
                    dlgt.Invoke();
            }
            return adjustableDock;
        }

        /// <summary>
        /// The flag marks the span in which the controller opens the screen for the grid's selected
        /// leaf. A null selection opens nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _allPagesInSystemGrid_SelectedPropsChanged(object sender, EventArgs e)
        {
            this._inAllPagesSelectedPropsChanged = true;
            var child = _allPagesInSystemGrid.SelectionContext;
            if (child != null)
                _controller.OpenScreenFromLeaf(child, false);
            this._inAllPagesSelectedPropsChanged = false;
        }

        /// <summary>
        /// Returns at once when a file load is already in progress. The finally resets the flag
        /// even when opening or loading throws, and the exception then reaches loadLayout's catch.
        /// FileMode.Open throws if the file has gone missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadLayoutFromXmlFile(string configFile)
        {
            if (_loadingFromXmlFile)
                return;
            
            _loadingFromXmlFile = true;
            try
            {
                using (var s = new FileStream(configFile, FileMode.Open))
                {
                    loadLayoutFromXmlStream(s);
                }
            }
            finally
            {
                _loadingFromXmlFile = false;
            }
        }

        /// <summary>
        /// Reads the whole text for validation, then rewinds so the deserializer starts at the
        /// beginning. The inner overload runs inside the reader's using block, so the stream is
        /// still open while it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadLayoutFromXmlStream(System.IO.Stream xmlStream)
        {
            string xmlText = String.Empty;

            using (var reader = new StreamReader(xmlStream))
            {
                xmlText = reader.ReadToEnd();
                // Always seek back to 0 to start.
                xmlStream.Seek(0, SeekOrigin.Begin);
                loadLayoutFromXmlStream(xmlStream, xmlText);
            }

        }

        /// <summary>
        /// Selects the IsVisible attribute of the Window0 element whose GUID is 'DbgConsole'. A
        /// value of "True" or "1" rejects the whole layout by throwing. A missing attribute or any
        /// other value passes. Malformed XML also throws, from LoadXml.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkLayoutValidity(String allXml)
        {
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(allXml);
            string path = "DockPanel/Contents/Window0[@GUID='DbgConsole']/@IsVisible";
            var attribute = doc.SelectSingleNode(path);

            if (attribute != null)
            {
                if (attribute.Value == "True" || attribute.Value == "1")
                {

                    Trace.WriteLine("The dbg console should never be visible. Not loading layout. Update the saved layout xml to display the dbg console.");
                    throw new Exception("Rejecting saved layout; Attempted to display the debug console.");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadLayoutFromXmlStream(System.IO.Stream xmlStream, String allXml)
        {
            // Validation comes before the guard, so a rejected layout throws even when another
            // load or a save is running.
            checkLayoutValidity(allXml);

            // A load requested while another load or a save is in progress returns silently and
            // changes nothing.
            if (_loadingLayout || _savingLayout)
                return;

            _loadingLayout = true;
            try
            {
                // All contents are closed first. insureHandles then rebuilds closed panels, so
                // that LoadFromXml can attach the saved layout to live instances through
                // _deserializeDockContent.
                closeAllContents();

                Trace.WriteLine("Loading Layout:");
                // This reader is not disposed, which keeps xmlStream open for the rewind and for
                // LoadFromXml.
                var sr = new StreamReader(xmlStream);
                Trace.WriteLine(sr.ReadToEnd());
                xmlStream.Seek(0, SeekOrigin.Begin);
                insureHandles();

                _devicePageRegisterView.Dock = DockStyle.Fill;
                dockPanel.LoadFromXml(xmlStream, _deserializeDockContent);

                // A plotter restored with a zero width or height, or with a floating pane of zero
                // width, would be invisible. It gets DefaultFloatSize; for example, a size of 0 by
                // 300 becomes DefaultFloatSize.
                for (int i = 0; i < _numAllowedPlotters; ++i)
                {
                    //check restored size
                    if (_dataPlotters[i].FloatPane != null)
                    {
                        if (_dataPlotters[i].FloatPane.Size.Width == 0)
                        {
                            _dataPlotters[i].FloatPane.Size = DefaultFloatSize;
                        }
                    }
                    if(_dataPlotters[i].Size.Height == 0 || _dataPlotters[i].Size.Width == 0)
                        _dataPlotters[i].Size = DefaultFloatSize;
                }

                // A layout that leaves the register view hidden and not floating is replaced by
                // the factory default.
                if (this._devicePageRegisterView.IsHidden && !this._devicePageRegisterView.IsFloat)
                    restoreFactoryDefaultLayout();

                // you can never close this panel, because closing means it will try to
                // disconnect from the device when it closes.
                _devicePageRegisterView.CloseButton = false;
            }
            finally
            {
                _loadingLayout = false;
            }

            // A deferred save runs only after _loadingLayout has been cleared. It is skipped when
            // loading threw or when the guard returned early.
            if (_deferredSave)
                finishSave();
        }

        /// <summary>
        /// Clears the deferred flag before writing the layout for the mode that was saved with the
        /// request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void finishSave()
        {
            _deferredSave = false;
            saveLayout(_deferredSaveMode);
        }

        /// <summary>
        /// Closes all the views that we have.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeAllContents()
        {
            _wantedViews.Clear();
            try
            {
                
                this._allPagesInSystemGrid.DockPanel = null;
                this._statusPanel.DockPanel = null;
                this._devicePageRegisterView.DockPanel = null;
                if (this.shouldShowFaultLogPanel)
                    this._faultLogPanel.DockPanel = null;

                if (this.shouldShowBoardSnapshotTool)
                {
                    this._boardSnapshotTool.DockPanel = null;
                }

                if (this.shouldShowAdjustableCompensationTool)
                {
                    this._adjustableCompensationTool.DockPanel = null;
                }

                
                this._liveVSource.DockPanel = null;

                if (this.shouldShowBoardBringUpTool && _boardBringUpTool != null)
                {
                    this._boardBringUpTool.DockPanel = null;
                }

                if (this.shouldShowLTPowerAnalyzer)
                    this._ltPowerAnalyzer.DockPanel = null;

                if(this.shouldShowWTFTool)
                    this._wtfTool.DockPanel = null;

                this._helpBrowser.DockPanel = null;
				
                this._chipDashboard.DockPanel = null;
                this._systemDemoMap.DockPanel = null;
                
                this._userInformationView.DockPanel = null;
                this._taskPane.DockPanel = null;
                 this._isenseCal.DockPanel = null;

                 this._captureReplay.DockPanel = null;
                this._commandHelp.DockPanel = null;
                this._sequencingOverview.DockPanel = null;
                this._checklistWidget.DockPanel = null;
                
                for (int i = 0; i < _dataPlotters.Count; ++i)
                {
                    _dataPlotters[i].DockPanel = null;
                }
                // After the known panels, the remaining documents are closed, visible float
                // windows are closed, and anything still in the dock panel is detached.
                closeAllDocuments();

                // Contents are copied first, because detaching a content changes the collection
                // being enumerated.
                List<DockContent> allDockContents = new List<DockContent>();
                foreach (DockContent content in dockPanel.Contents)
                    allDockContents.Add(content);
                foreach (FloatWindow floatWindow in dockPanel.FloatWindows)
                {
                    if (floatWindow.IsHandleCreated && floatWindow.Visible)
                        floatWindow.Close();
                }
                foreach (DockContent content in allDockContents)
                {
                    // This is the most destructive thing we can do.
                    content.DockPanel = null;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("error closing contents: " + e.ToString());
            }
        }

        /// <summary>
        /// In system MDI mode the MDI child forms are closed. Otherwise the documents, and then
        /// every content, are closed through their dock handlers, each from a copied array or list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void closeAllDocuments()
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in this.MdiChildren)
                    form.Close();
            }
            else
            {
                IDockContent[] docs = dockPanel.DocumentsToArray();
                foreach(IDockContent idc in docs)
                {
                    idc.DockHandler.Close();
                }

                List<IDockContent> contents = new List<IDockContent>();
                contents.AddRange(dockPanel.Contents);
                foreach (var idc in contents)
                {
                    idc.DockHandler.Close();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DockPanel copyOfDockPanel(DockPanel panel)
        {

            // Builds a new dock panel with fixed dock portions, font, position and size, with
            // end-user nested docking turned off.
            DockPanel dockPanel = new DockPanel();
            dockPanel.Dock = DockStyle.Fill;
            dockPanel.DockBottomPortion = 150;
            dockPanel.DockLeftPortion = 200;
            dockPanel.DockRightPortion = 200;
            dockPanel.DockTopPortion = 150;
            dockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            dockPanel.Location = new System.Drawing.Point(0, 49);
            dockPanel.Name = "dockPanel";
            dockPanel.AllowEndUserNestedDocking = false;
            dockPanel.Size = new System.Drawing.Size(579, 338);
            dockPanel.TabIndex = 0;
            return dockPanel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mSelectFirstNode()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mDoButtonClick(object sender)
        {
        }

        // Think of each of the following as user actions. They cause a change in the UI. 
        [MethodImpl(MethodImplOptions.NoInlining)]
		void btn_Click(object sender, EventArgs e)
		{
            mDoLongConnectedSystemAction(delegate()
            {
                mDoButtonClick(sender);
            });
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mButtonWrite_Click(object sender, EventArgs e)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mWriteSelected()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mButtonRead_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes propertyGrid2 so it shows the current values of its selected object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mRefreshSelected()
        {
            object selectedObject = propertyGrid2.SelectedObject;
            propertyGrid2.Refresh();
        }
        /// <summary>
        /// Sets the application-wide wait cursor and runs the delegate inside the temporary
        /// connection scope, which is disposed when the delegate returns. Any exception is shown in
        /// a message box and not rethrown. The finally clears the wait cursor on success, on error
        /// and on the early return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mDoLongConnectedSystemAction(VoidDelegate dlgt)
        {
            try
            {
                Application.UseWaitCursor = true;
                using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                {
                    dlgt.Invoke();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return;
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }
	}
}
