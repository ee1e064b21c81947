/*
 * Handles the controller's project loading and saving, online/offline switching, telemetry polling
 * control, hierarchy additions and the selection context used for copy and paste. Polling runs
 * only while both _continuousPollTelemetry and _enableTelemetry are set: the
 * ContinuouslyPollTelemetry and SystemOnline setters change these flags and then call
 * updatePollThreadRunState, which stops the poll thread or restarts it over the current chips.
 * Loading pauses telemetry, locks the hierarchy, suspends events and binding rules, reads a
 * ProjectConfig, rebuilds or merges the hierarchy and config state, then republishes events, opens
 * the first screen and resumes telemetry. Saving takes the same lock and rule suspension before
 * writing through the repository.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;  // nuget package: WeifenLuo.WinFormsUI.Docking
using System.Diagnostics;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;
using Castle.Core;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig.V3;
using Linear.Common.PmbusNumLib;
using Linear.Common.Utilities;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms;
using PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.Engine;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationController : IApplicationController,
        IStartable,
        ISystemObserver,
        IProjectOpener,
        IProjectSaver,
        IProjectExporter,
        IListener<HierarchyChanged>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenTest(string testId) {
        }

        /// <summary>
        /// Setting this re-evaluates the poll thread at once, so turning it off stops polling and
        /// turning it on restarts polling if telemetry is enabled.
        /// </summary>
        public bool ContinuouslyPollTelemetry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _continuousPollTelemetry;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _continuousPollTelemetry = value;
                updatePollThreadRunState();
            }
        }

        /// <summary>
        /// Stops polling when either continuous polling or telemetry is off. Otherwise it clears
        /// the parameter data, applies the rolling average window size from preferences, and
        /// restarts the thread with a fresh chip list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updatePollThreadRunState()
        {
            if (!_continuousPollTelemetry || !_enableTelemetry)
            {
                stopPollThread();
            }
            else
            {
                CltParameterDataManager<String>.Instance.ClearAll();
                CltParameterDataManager<String>.Instance.RollingAverageWindowSize = AppPreferences.Instance.RollingAverageWindowSize;
                updateChipsToWatch();
            }
        }

        /// <summary>
        /// Calls Stop only when the thread reports it is running, so this can be called repeatedly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void stopPollThread()
        {
            if (_telemetryPollThread.Running)
            {
                _telemetryPollThread.Stop();
            }
        }

        /// <summary>
        /// Does nothing unless at least one user-visible chip exists and some chip is online. The
        /// thread is initialized first because Start needs the transport and hierarchy it was
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateChipsToWatch()
        {
            if (_hierarchy.NumUserVisibleChips > 0 && _hierarchy.AnyOnline)
            {
                initializePollThread();

                List<IChip> chips = new List<IChip>();
                foreach (IChip chip in _hierarchy.AllUserVisibleChips)
                {
                    chips.Add(chip);
                }

                // Test bench chips are appended even when not user visible. The Contains check
                // keeps a chip that is both from being polled twice.
                foreach (IChip chip in _hierarchy.AllChips)
                {
                    if (chip.IsTestBench && !chips.Contains(chip))
                    {
                        chips.Add(chip);
                    }
                }

                // A running thread is stopped before Start so that it picks up the new chip list.
                if (_telemetryPollThread.Running)
                {
                    _telemetryPollThread.Stop();
                }
                _telemetryPollThread.Start(chips);
            }
        }

        /// <summary>
        /// Same as the three-argument overload with useLastData set to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PollAndLogTelemetry(string filename, string comment)
        {
            return PollAndLogTelemetry(filename, comment, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PollAndLogTelemetry(string filename, string comment, bool useLastData)
        {
            return _telemetryPollThread.PollAndLogTelemetry(filename, comment, useLastData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UserLoadSettingsFromExcel()
        {
            return ObjectFactory.GetInstance<ILoadSettingsFromExcelDialog>().FindProjectName(this);
        }

        /// <summary>
        /// Any exception from the load is shown in a message box instead of propagating.
        /// FirstTimeChipSelect is published only when the load completes without throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UserLoadSettingsFromExcelFile(string fileName)
        {
            try
            {
                ObjectFactory.GetInstance<IProjectRepository>().LoadSettingsFromExcelFile(fileName);
                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new FirstTimeChipSelect());
            }
            catch (Exception ex)
            {
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayException("Load settings from Excel", ex);
            }
        }

        /// <summary>
        /// Turns off telemetry playback and pauses polling before clearing. Events stay suspended
        /// while the tree is cleared, and the shell's first update runs only when ClearTree returns
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReenumerateAndRebuildTree()
        {
            AppPreferences.Instance.PlaybackTelemetryFromFile = false;
            PauseTelemetry();
            using (ObjectFactory.GetInstance<IEventPublisher>().SuspendAllEvents())
            {
                if (ClearTree())
                {
                    Shell.InitFirstUpdate();
                }
            }
        }

        /// <summary>
        /// Initializes the poll thread once with the hierarchy's transport; later calls do nothing
        /// while Initialized is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initializePollThread()
        {
            if (!_telemetryPollThread.Initialized)
            {
                _telemetryPollThread.Initialize(_hierarchy.GetTransport(), _hierarchy, null);
            }
        }

        /// <summary>
        /// Reports true unconditionally, whatever has changed since the last save.
        /// </summary>
        public bool NeedsSave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ILeafNode> FindNodes(Predicate<ILeafNode> predicate)
        {
            return _hierarchyNode.FindNodes(predicate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveHierarchy()
        {
            _hierarchyNode.SaveAll();
        }
        
        /// <summary>
        /// firstChip is captured before the group is added, because after adding, the visible chip
        /// count is no longer zero. Only when the hierarchy was empty does the new group's first
        /// device page get focus and its screen opened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AddGroup(IGroup group)
        {
            bool firstChip = false;
            if (_hierarchy.NumUserVisibleChips == 0) {
                firstChip = true;
            }

            _hierarchyNode.AddGroup(group);
            _publisher.PublishEvent(new HierarchyChanged(_hierarchy));

            if (firstChip)
            {
                ScreenSubject firstSubject = new ScreenSubject(group.FirstDevicePage);
                setFocusedSubject(firstSubject);
                OpenScreenFromSubject(firstSubject, true);
            }

            // When online, the shell shows CheckingForTargets with zero counts and an unknown
            // dongle type.
            if (_systemOnline)
            {
                Shell.UpdateConnectionStatus(eConnectionStatus.CheckingForTargets, 0, 0, eUsbDongleType.Unknown);
            }
        }

        /// <summary>
        /// As in AddGroup, emptiness is tested before adding. For the first chip, its first device
        /// page is focused and opened, and the setup tab is also shown for the listed manufacturer
        /// types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AddChip(IChip chip)
        {
            bool firstChip = false;
            if (_hierarchy.NumUserVisibleChips == 0) {
                firstChip = true;
            }

            _hierarchyNode.AddChip(chip);
            _publisher.PublishEvent(new HierarchyChanged(_hierarchy));

            if (firstChip)
            {
                ScreenSubject firstSubject = new ScreenSubject(chip.DevicePages[0]);
                setFocusedSubject(firstSubject);
                OpenScreenFromSubject(firstSubject, true);
                if (chip.MfrAndRev.MfrType == eMfrType.Adm1272 ||
                    chip.MfrAndRev.MfrType == eMfrType.Adm1273 ||
                    chip.MfrAndRev.MfrType == eMfrType.Adm1275 ||
                    chip.MfrAndRev.MfrType == eMfrType.Adm1276 ||
                    chip.MfrAndRev.MfrType == eMfrType.Obderen3337 ||
                    chip.MfrAndRev.MfrType == eMfrType.Ltm4719 ||
                    chip.MfrAndRev.MfrType == eMfrType.Adm1278 ||
                    chip.MfrAndRev.MfrType == eMfrType.Adm1281)
                {
                    ApplicationShell.Instance.ShowSetupTab();
                }
            }
        }

        /// <summary>
        /// Does nothing when there are no user-visible chips; otherwise it focuses and opens the
        /// hierarchy's first device page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SelectFirstDevicePage()
        {
            if (_hierarchy.NumUserVisibleChips > 0)
            {
                var firstScreenSubject = new ScreenSubject(_hierarchy.FirstDevicePage);
                setFocusedSubject(firstScreenSubject);
                OpenScreenFromSubject(firstScreenSubject, true);
            }
        }

        /// <summary>
        /// The setter acts when the value changes, and also on the very first assignment through
        /// _firstOnlineChange, even if that value equals the default.
        /// </summary>
        public bool SystemOnline
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _systemOnline;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // _onlineChanging marks the transition as in progress until the end of this block.
                if (_systemOnline != value || _firstOnlineChange)
                {
                    _onlineChanging = true;
                    if (value == false)
                    {
                        // Going offline always leaves demo mode.
                        if (DemoMode)
                        {
                            DemoMode = false;
                        }
                    }

                    if (value == true)
                    {
                        // Going online takes telemetry enablement from the PollTelemetryWhenOnline
                        // preference. Going offline leaves _enableTelemetry unchanged, but
                        // continuous polling is turned off below, so polling stops anyway.
                        _enableTelemetry = AppPreferences.Instance.PollTelemetryWhenOnline;
                    }
                    _firstOnlineChange = false;
                    _systemOnline = value;
                    _hierarchyExplorer.MenuManager.UpdatePictures();
                    _hierarchy.SetOnline(value);
                    // Continuous polling follows the online state, so updatePollThreadRunState
                    // starts the thread going online and stops it going offline.
                    _continuousPollTelemetry = _systemOnline;
                    updatePollThreadRunState();

                    // The thread just started is paused straight away, so the refresh, events and
                    // cache updates below run without polling. It is resumed near the end of this
                    // block.
                    if (_systemOnline)
                    {
                        _telemetryPollThread.Pause();
                    }

                    _hierarchyNode.Refresh();
                    // The connection watcher is paused while its Enable flag changes and the
                    // online events are published, then resumed.
                    _connectionWatcher.Pause();
                    _connectionWatcher.Enable = value;
                    _hierarchyExplorer.RefreshState();
                    _publisher.AsyncNotifyTelemetryStatusUpdated();
                    _publisher.PublishSystemOnline(value);
                    _connectionWatcher.Resume();

                    System.Windows.Forms.Application.DoEvents();   // the online status is not updated immediately unless we do this.

                    // Published a second time after the message pump runs, so listeners see the
                    // status after the UI has processed the change.
                    _publisher.AsyncNotifyTelemetryStatusUpdated();

                    // make sure that all write caches are up to date.
                    _hierarchy.MarkAllChipsCachedWritesUpdateAsNeeded();
                    System.Windows.Forms.Application.DoEvents();

                    if (_systemOnline)
                    {
                        _telemetryPollThread.Resume();
                    }

                    _onlineChanging = false;
                }
            }
        }

        /// <summary>
        /// Every assignment asks the hierarchy explorer to re-check validity, so copy and paste
        /// availability tracks the selection. The null check covers assignments made when no
        /// explorer is set.
        /// </summary>
        private SelectionContextBase _currentContext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return __currentContext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                __currentContext = value;
                if (_hierarchyExplorer != null)
                {
                    _hierarchyExplorer.UpdateValid();
                }
            }
        }

        /// <summary>
        /// False when there is no current context; otherwise the context's own CanCopy decides.
        /// </summary>
        public bool ContextValidForCopy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currentContext == null ? false : _currentContext.CanCopy;
            }
        }

        /// <summary>
        /// Paste needs a current context, a stored copy source, and the current context's agreement
        /// to accept that source.
        /// </summary>
        public bool ContextValidForPaste
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currentContext != null && _copySourceContext != null && _currentContext.CanPasteFrom(_copySourceContext);
            }
        }

        /// <summary>
        /// While _disallowChangeSelected is set, the request is ignored and the previous context
        /// stays current.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCurrentContext(SelectionContextBase context)
        {
            if (_disallowChangeSelected)
            {
            }
            else
            {
                _currentContext = context;
            }
        }

        /// <summary>
        /// Merges the resource's project into the existing one, since eraseExisting is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool addProjectFromResourceName(string filename, List<byte> desiredAddresses)
        {
            return loadProjectFromFile(filename, false, desiredAddresses, true);
        }

        /// <summary>
        /// Same as the five-argument overload with forceProjectFileAddresses set to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool loadProjectFromFile(string filename, bool eraseExisting, List<byte> desiredAddresses,
            bool fileIsResourceName)
        {
            return loadProjectFromFile(filename, eraseExisting, desiredAddresses, fileIsResourceName, false);
        }

        /// <summary>
        /// Replaces the existing project from a stream, forcing the project file's addresses. It
        /// passes forceOffline false, so the online state is left as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LoadProjectFromStreamLiteweight(Stream stream)
        {
            return loadProjectFromFileOrStream(null, stream, true, null, false, true, false);
        }

        /// <summary>
        /// File and resource loads go through here with forceOffline true, so the system is taken
        /// offline before loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool loadProjectFromFile(string filename, bool eraseExisting, List<byte> desiredAddresses,
            bool fileIsResourceName, bool forceProjectFileAddresses)
        {
            return loadProjectFromFileOrStream(filename, null, eraseExisting, desiredAddresses, fileIsResourceName,
                forceProjectFileAddresses, true);
        }

        /// <summary>
        /// Loads a project from a resource name, a stream, a file, or as a new empty project when
        /// the filename is empty. It either rebuilds the hierarchy and config state (eraseExisting)
        /// or merges into them. Returns true only when a ProjectConfig was produced and all the
        /// load steps finished.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool loadProjectFromFileOrStream(string filename, Stream fileStream, bool eraseExisting, List<byte> desiredAddresses,
            bool fileIsResourceName, bool forceProjectFileAddresses, bool forceOffline)
        {
            // A null filename falls back to LoadedProjectFileName; on success that name is stored
            // again as the loaded file.
            if (filename == null)
            {
                filename = LoadedProjectFileName;
            }
            Trace.WriteLine(string.Format("start loadProjectFromFile, filename = {0}", filename));
            bool success = false;
            bool loadingFromStream = fileStream != null;

            AppPreferences.Instance.PlaybackTelemetryFromFile = false;
            PauseTelemetry();          
            // The hierarchy lock is held for the whole load so that no other code sees a
            // half-built hierarchy.
            using (_hierarchy.DisposableLock)
            {
                if (forceOffline)
                {
                    SystemOnline = false;
                }

                _focusedSubject = null;

                // LoadingNewProject is published and the message pump run before events are
                // suspended, so listeners get it right away.
                _publisher.PublishEvent(new LoadingNewProject());
                System.Windows.Forms.Application.DoEvents();
                using (_publisher.SuspendAllEvents())
                {
                    BindingRuleManager.Instance.SetupForNewProject();
                    CltParameterDataManager<String>.Instance.SetupForNewProject();
                    using (BindingRuleManager.Instance.UsingSuspendRules)
                    {
                        ProjectConfig V3;
                        string reason = string.Empty;
                        // Validity is tested only for a non-empty real file path; streams,
                        // resources and the empty new-project case skip it. An invalid file leaves
                        // success false, and the reason text is not shown here.
                        if (loadingFromStream || fileIsResourceName || filename.Length == 0 || _repository.TestProjectValidity(filename, ref reason))
                        {
                            // Both registries are cleared only when replacing, and before the new
                            // config is read.
                            if (eraseExisting)
                            {
                                ObjectFactory.GetInstance<IProjectConfigState>().ClearAll();
                                Trace.WriteLine("config state cleared");
                                ObjectFactory.GetInstance<IPhysicalPageRegistry>().ClearAll();
                            }

                            if (fileIsResourceName)
                            {
                                V3 = _repository.LoadProjectFromResourceName(filename);
                            }
                            else if (loadingFromStream)
                            {
                                V3 = _repository.LoadProjectFromStream(fileStream);
                            }
                            else if (filename.Length > 0)
                            {
                                V3 = _repository.LoadProject(filename);
                            }
                            else
                            {
                                V3 = new ProjectConfig(true);
                            }
                            
                            // Returning here leaves through the using blocks, which releases the
                            // lock and the event and rule suspension, but ResetSelectionContext
                            // and ResumeTelemetry further down are not reached.
                            if (V3 == null)
                            {
                                return false;
                            }

                            IPersistedProjectHierarchy persistedHierarchy = ConfigFileProjectHierarchyRegistry.Instance[V3];

                            // The chip count before the merge is kept for
                            // projectConfigState.AddFrom below.
                            int prevChipsCount = _hierarchy.NumUnumberChips;

                            if (eraseExisting)
                            {
                                _hierarchy.RebuildFrom(persistedHierarchy);
                            }
                            else
                            {
                                _hierarchy.AddFrom(persistedHierarchy, eraseExisting, desiredAddresses, forceProjectFileAddresses);
                            }

                            int chipCounter = 0;
                            Dictionary<string, string> changedNames = new Dictionary<string, string>();

                            #region Rename Chips

                            // Builds a map from each chip's current NameWithoutAddress to
                            // "Chip[n]", where n is its position in AllUnumberChips. For example,
                            // chips named Chip[0] and Chip[2] give the single entry Chip[2] to
                            // Chip[1]. Names that already match their position get no entry.
                            foreach (IChip chip in _hierarchy.AllUnumberChips)
                            {
                                string desiredName = string.Format("Chip[{0}]", chipCounter);
                                // When two chips share the same old name without address, the
                                // first mapping is kept.
                                if (!chip.NameWithoutAddress.Equals(desiredName) && !changedNames.ContainsKey(chip.NameWithoutAddress))
                                {
                                    changedNames.Add(chip.NameWithoutAddress, desiredName);
                                }
                                chipCounter++;
                            }

                            // A file without a device-set section has no sets to update.
                            if (changedNames.Count > 0 && V3.HasDeviceSetsConfig)
                            {
                                // first pass updates device sets that reference the changed names
                                foreach (DeviceSetV3Config set in V3.DeviceSetsConfigV3.DeviceSetsV3)
                                {
                                    bool wroteIt = false;
                                    string before = String.Join(",", set.MemberChipNames);
                                    // Each member name found in the map is replaced through
                                    // ChangeMember. The before and after lists are traced only for
                                    // sets where something changed.
                                    for (int x = 0; x < set.MemberChipNames.Length; x++)
                                    {
                                        if (changedNames.ContainsKey(set.MemberChipNames[x]))
                                        {
                                            set.ChangeMember(set.MemberChipNames[x], changedNames[set.MemberChipNames[x]]);
                                            if (!wroteIt)
                                            {
                                                wroteIt = true;
                                            }
                                        }
                                    }
                                    if (wroteIt)
                                    {
                                        Trace.WriteLine(string.Format("fixing up {0}, memberNames = \"{1}\"->\"{2}\"", set.DeviceSetName, before, String.Join(",", set.MemberChipNames)));
                                    }
                                }
                            }

                            #endregion Rename Chips

                            // The config state is copied or merged only after the device set
                            // members have been renamed, so it picks up the new names.
                            IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                            if (eraseExisting)
                            {
                                projectConfigState.CopyFrom(V3, false);
                            }
                            else
                            {
                                projectConfigState.AddFrom(V3, prevChipsCount);
                            }

                            // Property bags are connected to their models after the config state
                            // is filled, and before the CRCs below are computed from it.
                            _hierarchy.ConnectAllPropbagsToModels();

                            chipCounter = 0;
                            // Writes each chip's config CRC to the trace output as eight hex
                            // digits; nothing else uses the values.
                            foreach (IChip chip in _hierarchy.AllUnumberChips)
                            {
                                uint crc = projectConfigState.ComputeChipCrc(chip);
                                Trace.WriteLine(string.Format("{0} crc = 0x{1:X8}", chip.NameWithoutAddress, crc));
                                chipCounter++;
                            }

                            bool phaseMet = false;
                            // The consistency check runs only when the project has rail addresses
                            // or a multiphase config. If it fails, the user is asked whether to
                            // let the multiphase state be inferred, and No leaves it as loaded.
                            if (projectConfigState.HasAnyRailAddresses || projectConfigState.HasMultiphaseConfig)
                            {
                                if (!projectConfigState.IsMultiphaseConsistent(_hierarchy))
                                {
                                    if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                                        string.Format("Do you wish to resolve the following problem?" + Environment.NewLine +
                                        "The multiphase configuration status is unclear." + Environment.NewLine +
                                        "Multiphase configuration is controlled by setting up 'Phase' under the PAGE Configuration tab." + Environment.NewLine +
                                        "All rails must either have the same value for 'Phase' or none of them having a value for 'Phase'." + Environment.NewLine +
                                        "This project will work better if it is configured as a multiphase system",
                                        "Resolve configuration problem"
                                        ),
                                        "Resolve configuration problem", MessageBoxButtons.YesNo))
                                    {
                                        phaseMet = true;
                                        projectConfigState.InferMultiphaseConfigState(true);
                                    }
                                }
                            }

                            // When the file carries a multiphase section, its wizard settings are
                            // copied into the config state after any inference above.
                            if (V3.HasMultiphaseConfig)
                            {
                                projectConfigState.MultiphaseConfigState.CopyWizardSettingsToConfigState(projectConfigState as ProjectConfigState);
                            }

                            // The tree is rebuilt grouped by chips, and all open panels are
                            // closed, so no screen shows data from the previous project.
                            _hierarchyNode.RebuildFromModel(eGroupBy.Chips);
                            _panel.CloseAll();

                            success = true;
                        }
                    }                    
                }
            }

            // Runs whether or not the load succeeded, outside the lock and after events are no
            // longer suspended.
            ResetSelectionContext();

            if (success)
            {
                projectFixesFor3888();

                _loadedProjectFilename = filename;

                System.Windows.Forms.Application.DoEvents();   // give the window messages a chance to print their names as this thread runs.

                // HierarchyChanged is published after the event suspension has ended, so listeners
                // actually receive it.
                _publisher.PublishEvent(new HierarchyChanged(_hierarchy));
                // Opens the first chip's screen, then opens the first device page (or the chip
                // itself when there are no device pages) with true as the second argument.
                if (_hierarchy.NumChips > 0)
                {
                    IChip chip = _hierarchy.FirstChip;
                    ILeaf chipPage = chip;
                    chipPage = chip;
                    OpenScreenFromLeaf(chipPage, false);
                    chipPage = _hierarchy.FirstDevicePage;
                    if (chipPage == null)
                    {
                        chipPage = _hierarchy.FirstChip;
                    }
                    OpenScreenFromLeaf(chipPage, true);
                }

                _publisher.PublishEvent(new LoadedNewProject());
                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new FirstTimeChipSelect());
            }

            ResumeTelemetry();

            return success;
        }

        /// <summary>
        /// Applies fixes to every device bag whose chip reports IsDerivedFrom3888. For pages
        /// outside any multiphase rail group, ANDing with 0xEF clears bit 4 (mask 0x10) of the byte
        /// and keeps the other bits. For Obderen3888_1 it also recomputes the VOUT_MAX_READONLY
        /// field from GetMaximumVoltage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void projectFixesFor3888()
        {
            IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
            foreach (PagePropertyBag bag in projectConfigState.AllDeviceBags.Values)
            {
                if (bag.ChipInfo.IsDerivedFrom3888)
                {
                    // Without a multiphase config, every such page is treated as ungrouped.
                    MultiphaseRailGroup railGroup = projectConfigState.HasMultiphaseConfig
                        ? projectConfigState.MultiphaseConfigState.GetRailForChan(bag.PageRef) : null;
                    if (railGroup == null)
                    {  // page does not belong to a group but has MFR_PWM_MODE_OBDEREN3888.Phase_Mode set
                        bag.GetFieldValue(CltPmbusCommand.MFR_PWM_MODE_OBDEREN3888.Name).CurrentValue.ByteValue &= 0xEF;
                    }

                    if (bag.ChipInfo.MfrType == eMfrType.Obderen3888_1)
                    {
                        bag.GetFieldValue(CltPmbusCommand.VOUT_MAX_READONLY.Name).FloatVal = 
                            Obderen3888_1Commands.Instance.GetMaximumVoltage(bag);
                    }
                }
            }
        }

        /// <summary>
        /// Percent values are repaired only for projects whose on-disk version is V1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void touchupProject(IPersistedProject persistedProject)
        {
            if (persistedProject.VersionOnDisk == ProjectRepository.ePersistedProjectVersion.V1)
            {
                repairPercentValues();
            }
        }

        /// <summary>
        /// Finds output limits stored as PMBus words that sit just off a rounded percent of VOUT.
        /// It lists them per chip, asks the user, and on OK rewrites the words and triggers a
        /// project save. The percent preference is forced on during the scan and restored in the
        /// finally block, even when an exception is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void repairPercentValues()
        {
            bool original1273Setting = AppPreferences.Instance.RepresentOutputsAsPercentOfVout;
            float maxValDiff = 0;
            int count = 0;

            try
            {
                Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>> changes =
                    new Dictionary<IChip, List<PagePropertyBag.FieldValueCompare>>();
                
                using (_hierarchy.DisposableLock)
                {
                    AppPreferences.Instance.RepresentOutputsAsPercentOfVout = true;
                    foreach (IChip chip in _hierarchy.AllUserVisibleChips)
                    {
                        List<PagePropertyBag.FieldValueCompare> fieldValuesToChange = new List<PagePropertyBag.FieldValueCompare>();
                        foreach (IDevicePage page in chip.DevicePages)
                        {
                            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);

                            foreach (FieldValuePair fieldValuePair in bag.AllCurrentValues)
                            {
                                if (!fieldValuePair.IsStatus && fieldValuePair.PmbusCommand.ShowValueAsPercentOfVout)
                                {
                                    // Example: FloatVal 1.1006 with VoutValue 1.0 gives a ratio of
                                    // 1.1006. With one percent decimal place it is rounded to
                                    // three places, giving 1.101, which differs by 0.0004. That is
                                    // under 0.0005, so it counts as a rounding problem when its
                                    // re-encoded word differs from the stored word.
                                    float voutPercent = fieldValuePair.FloatVal / fieldValuePair.WorkingModes.VoutValue;
                                    float percentRounded = 
                                        (float)Math.Round(voutPercent, AppPreferences.Instance.NumberOfOutputPercentDecimalPlaces + 2);
                                    float newVoutValue = fieldValuePair.WorkingModes.VoutValue * percentRounded;
                                    // The rounded value is encoded as a 16-bit word with the
                                    // page's scale factor, offset and exponent, so it can be
                                    // compared with the stored word.
                                    ushort correctedWord = CltNumberTransforms.FloatingPointToLinearWord16(
                                        newVoutValue, fieldValuePair.WorkingModes.TotalVoutScaleFactor,
                                        fieldValuePair.WorkingModes.VoutOffsetValue, 
                                        fieldValuePair.WorkingModes.VoutExponentValue
                                        );
                                    int wordDiff = Math.Abs(correctedWord - fieldValuePair.CurrentValue.WordValue.EntireWord);
                                    float percentDiff = Math.Abs(percentRounded - voutPercent);
                                    bool hasRoundingProblem = percentDiff < 0.0005;
                                    if (hasRoundingProblem && wordDiff > 0)
                                    {
                                        PmBusDataValue wordPmBusDataValue = new PmBusDataValue(correctedWord, PmBusDataValue.eDataType.Word);
                                        wordPmBusDataValue.SetWorkingModes(bag);
                                        PagePropertyBag.FieldValueCompare fieldValueToChange =
                                            new PagePropertyBag.FieldValueCompare(fieldValuePair, wordPmBusDataValue);
                                        // maxValDiff keeps the largest voltage error seen, which
                                        // is the word difference times two to the exponent. For
                                        // example, a difference of 3 with exponent -12 gives about
                                        // 0.00073 V.
                                        maxValDiff = (float)Math.Max(
                                            maxValDiff,
                                            Math.Abs(correctedWord - fieldValuePair.CurrentValue.WordValue.EntireWord) *
                                            Math.Pow(2, fieldValuePair.WorkingModes.VoutExponentValue));
                                        fieldValuesToChange.Add(fieldValueToChange); 
                                        count++;
                                    }
                                }
                            }
                        }
                        // Chips with nothing to fix are left out of the map, so an empty map means
                        // no prompt.
                        if (fieldValuesToChange.Count > 0)
                        {
                            changes.Add(chip, fieldValuesToChange);
                        }
                    }
                }

                if (changes.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("{0} output_hi/lo and output_warn_hi/lo values have a rounding error that could cause PMBus exceptions at this resolution" + Environment.NewLine +
                        "(All numeric absolute value differences < {1})" + Environment.NewLine +
                        "These can be corrected at the percent resolution you've chosen. Continue?", count,
                        CltProtocolDecode.FormatNum(maxValDiff, 0, "V"));
                    // Cancel is the default button. On Cancel nothing is changed and no save is
                    // made.
                    if (DialogResult.OK == MessageBox.Show(sb.ToString(), "Correct Rounding Errors?",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2))
                    {
                        foreach (List<PagePropertyBag.FieldValueCompare> fieldValueThere in changes.Values)
                        {
                            foreach (PagePropertyBag.FieldValueCompare fieldValueToChange in fieldValueThere)
                            {
                                // Only the raw stored word is overwritten, with the corrected word
                                // built earlier.
                                fieldValueToChange.Reference.CurrentValue.WordValue.EntireWord = fieldValueToChange.OtherValue.WordValue.EntireWord;
                            }
                        }
                        string message = string.Format("{0} output_xxx word attributes have been modified." + Environment.NewLine +
                            "These may need to be saved in a write transaction to the EEPROM of the impacted chips.",
                            count);
                        MessageBox.Show(message, "Correct Rounding Errors?");
                        ObjectFactory.GetInstance<IApplicationController>().UserSaveProject();
                    }
                }
            }
            finally
            {
                AppPreferences.Instance.RepresentOutputsAsPercentOfVout = original1273Setting;
            }
        }

        /// <summary>
        /// Saves the project under the hierarchy lock with binding rules suspended. The config id
        /// is stored first, unused configs are pruned and configs copied to current, and only then
        /// is the persisted project built and saved. After that the filename is recorded and the
        /// shell refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void saveProjectToFile(string filename)
        {
            using (_hierarchy.DisposableLock)
            {
                using (BindingRuleManager.Instance.UsingSuspendRules)
                {
                    storeConfigId();

                    IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                    projectConfigState.PruneUnusedConfigs(_hierarchy);  // must be inside the _hierarchy.DisposableLock; 
                    projectConfigState.CopyAllToCurrent();              // it creates a deep clone and copies back new config settings for all devicesets
                    
                    PersistedProject persistedProject = new PersistedProject(filename, _hierarchy, projectConfigState);
                    _repository.SaveProject(persistedProject);
                }
            }

            _loadedProjectFilename = filename;
            ObjectFactory.GetInstance<IApplicationShell>().RefreshState(); // to reset the title bar
        }

        /// <summary>
        /// Same as the two-argument overload with false as its second argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenProjectFromFileName(string filename)
        {
            return OpenProjectFromFileName(filename, false);
        }    
    }
}
