/*
 * Handles copying register values between selection contexts, tracks the current selection, loads
 * projects, demos and test benches, and removes chips or the whole tree. Copy keeps the current
 * selection context, and Paste later writes its values into whatever context is current then. The
 * selection setters keep _currentContext and _lastSelectionContext in step. LoadDemo is the
 * longest path: it reads the demo settings, prepares Obderen2937 chips over SMBus under the comms
 * lock, loads the project, waits for discovery, optionally writes and stores settings, then reads
 * everything back. Flags such as _isPasting, _rebuildingNodes and _disallowChangeSelected are set
 * around work and exposed through read-only properties.
 */
#region << Using >>

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Castle.Core.Logging;
using Castle.Windsor;
using Linear.Common;
using PRINOMEX.PropertyStuff;
using PRINOMEX;
using PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;


using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;

using LorveRia.Plugin;


#endregion

namespace OBDEREN.PRINOMEX.UserInterface
{
    #region docking content
    public partial class ApplicationController
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UserVerifyAgainstProjectFile()
        {
            // The dialog is resolved from ObjectFactory on each call and given this controller,
            // and its result is returned unchanged.
            return ObjectFactory.GetInstance<IVerifyAgainstProjectFileDialog>().FindProjectName(this);
        }

        // ReSharper disable InconsistentNaming

        #endregion docking content

        #region other stuff
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseAll()
        {
            // Delegates straight to the docking panel, so which windows close is decided there.
            _panel.CloseAll();
        }

        /// <summary>
        /// Read-only view of the stored project path; this part never assigns it.
        /// </summary>
        public string CurrentProjectFilename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _currentProjectFilename; }
        }

        /// <summary>
        /// Read-only flag that other code can check while a project is being loaded; it is set
        /// elsewhere in the controller.
        /// </summary>
        public bool LoadingNewProject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _loadingNewProject; }
        }
        /// <summary>
        /// Turning polling on or off refreshes the tree and explorer, then recomputes whether
        /// continuous polling should run.
        /// </summary>
        public bool PollTelemetry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _enableTelemetry; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only a real change does any work, so setting the same value twice does not
                // restart polling or clear status.
                if (_enableTelemetry != value)
                {
                    _enableTelemetry = value;
                    _hierarchyNode.Refresh();
                    _hierarchyExplorer.RefreshState();
                    // Continuous polling needs both conditions. For example, if the system is
                    // offline and the value is set to true, _continuousPollTelemetry stays false
                    // and the poll thread is not started.
                    _continuousPollTelemetry = _systemOnline && _enableTelemetry;
                    updatePollThreadRunState();
                    
                    // Known status is cleared on every change, but the telemetry-updated notice is
                    // published only when polling is enabled.
                    _hierarchy.ClearStatusKnown();
                    if (value)
                        _publisher.AsyncNotifyTelemetryStatusUpdated();
                    
                }
            }
        }
        /// <summary>
        /// Reports whether the system is online, not whether polling is on; that is PollTelemetry.
        /// </summary>
        public bool HasTelemetry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _systemOnline; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copy()
        {
            try
            {
                // Stores a reference to the current context, not a copy. If no context is
                // selected, reading SourceSummary throws and the catch below shows the error
                // instead.
                _copySourceContext = _currentContext;
                Shell.SetCopyBufferStatusSummary(
                    string.Format("Copy Buffer: {0}", _copySourceContext.SourceSummary), true);

            }
            catch (Exception e)
            {
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(
                    UserMessage.CreateError("Error occurred during Copy", e.Message));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Paste()
        {
            try
            {
                // IsPasting reports this flag while the paste runs; the finally block clears it on
                // every exit path, including the early return and exceptions.
                _isPasting = true;
                // When several sources were copied, the user must confirm with Yes; No is the
                // default button, and any answer other than Yes ends the paste without writing
                // anything.
                if (_copySourceContext.MultipleSources &&
                    DialogResult.Yes !=
                    MessageBox.Show(_copySourceContext.GetMultipleSourcePasteWarning(_currentContext), "Warning",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    Shell.SetCopyBufferStatusSummary("Copy buffer cleared", true);
                    return;
                }

                // Values move from the copy source into whatever context is selected now, so the
                // target is decided at paste time, not at copy time.
                _currentContext.CopyValuesFrom(_copySourceContext);
                Shell.SetCopyBufferStatusSummary(
                    string.Format("Copied {0} to {1}", _copySourceContext.SourceSummary,
                                  _currentContext.TargetSummary), true);
                // An asynchronous register refresh is requested so views show the pasted values.
                ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyRegisterRefresh();
            }
            catch (Exception e)
            {
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(
                    UserMessage.CreateError("Error occurred during Paste", e.Message));
            }
            finally
            {
                _isPasting = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetSelectionContext()
        {
            // While a selection change is already running, resets are ignored, so the context
            // being built is not wiped in the middle.
            if (_disallowChangeSelected)
                return;
            // Clearing the copy source as well means a later Paste has nothing to paste from until
            // Copy runs again.
            _copySourceContext = null;
            _currentContext = _lastSelectionContext = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionContextFromLeaf(ILeaf leaf)
        {
            if (_disallowChangeSelected)
                return;
            // Work is skipped when the incoming leaf is the same object reference as the last
            // selection.
            if (leaf != _lastSelectionContext)
            {
                // This flag works as a re-entry guard: selection calls that arrive while the
                // visitor runs return at once.
                _disallowChangeSelected = true;
                SelectionContextVisitor selectionContextVisitor = new SelectionContextVisitor();
                leaf.AcceptVisitor(selectionContextVisitor);
                // The visitor builds the context from the leaf, and both the current and last
                // contexts point to that same result.
                _currentContext = selectionContextVisitor.SelectionContext;
                _lastSelectionContext = selectionContextVisitor.SelectionContext;
                _disallowChangeSelected = false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetHoverContextFromLeaf(ILeaf leaf, Point hoverPos)
        {
            Shell.SetHoverContext(leaf, hoverPos);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSelectionContext(List<FieldValuePair> selected, IDevicePage page)
        {
            // Uses the same re-entry guard as the leaf-based setter.
            if (_disallowChangeSelected)
                return;
            SelectionContextBase newContext = SelectionContextBase.CreateListSelection(selected, page);
            // Nothing is updated, including the selected registers, unless != reports that the new
            // list context differs from the last one.
            if (newContext != _lastSelectionContext)
            {
                _currentContext = newContext;
                _lastSelectionContext = newContext;
                updateSelectedContext();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateSelectedContext()
        {
            // Registers are pushed only when the context holds exactly one settings group with at
            // least one pair. For example, two groups, or one empty group, leave the selected
            // registers unchanged.
            if (_currentContext.CurrentSettings.Count == 1 &&
                _currentContext.CurrentSettings[0].Count >= 1)
            {
                // The pairs are copied into a new list, so setSelectedRegisters does not receive
                // the context's own list.
                List<FieldValuePair> visitorSelected = new List<FieldValuePair>();
                visitorSelected.AddRange(_currentContext.CurrentSettings[0]);
                setSelectedRegisters(visitorSelected);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PasteIfOk()
        {
            // Paste runs only when ContextValidForPaste says the current context can take the
            // copied values; otherwise the call does nothing.
            if (ContextValidForPaste)
                Paste();
        }

        #endregion other things

        #region public


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            // Publishes an initial telemetry-status notice so listeners can show the starting
            // state.
            ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyTelemetryStatusUpdated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OpenProject(string filename)
        {
            // The project is marked clean only when loading succeeded; on failure the clean/dirty
            // state is left as it was.
            bool ret = OpenProjectFromFileName(filename);
            if (ret)
                MarkAllClean();
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IDisposable usingConnection(IProjectHierarchy hierarchy)
        {
            // Returns the hierarchy's lock that includes communications. Callers dispose it in a
            // using block, and it is held for the whole block.
            return hierarchy.DisposableLockWithComms;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LoadDemo(string filename, bool writeHW)
        {
            // The hierarchy fetched here is used for the SMBus preparation steps, before the
            // project is loaded.
            IProjectHierarchy hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            DemoSettings ds = new DemoSettings();
            ds.LoadFromFile(filename);

            // Project and test-bench paths in the demo settings are resolved relative to the demo
            // file's folder. For example, demo file demos/a.demo with ProjectFile p.proj gives
            // demos/p.proj.
            string projectFile = Path.Combine(Path.GetDirectoryName(filename), ds.ProjectFile);
            if (!File.Exists(projectFile))
            {
                MessageBox.Show("Could not find project file specified in the demo settings:", projectFile);
                return false;
            }

            // The test bench is optional; an empty name skips it, but a named file that does not
            // exist stops the demo load.
            if (!string.IsNullOrEmpty(ds.TestBenchFile))
            {
                string testbenchFile = Path.Combine(Path.GetDirectoryName(filename), ds.TestBenchFile);
                if (!File.Exists(testbenchFile))
                {
                    MessageBox.Show("Could not find testbench file specified in the demo settings:", testbenchFile);
                    return false;
                }

                loadTestBench(testbenchFile);
            }

            bool OBDEREN2937Present = false;
            Stopwatch watch = new Stopwatch();
            // Every direct SMBus read and write in this block runs while the comms lock is held.
            using (usingConnection(hierarchy))
            {
                foreach (var chip in hierarchy.AllChips)
                {
                    if (chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2937)
                    {
                        OBDEREN2937Present = true;
                        Obderen2937ChipModel obderen2937ChipModel = chip.PropertyModel as Obderen2937ChipModel;
                        if (obderen2937ChipModel!=null) {
                            // Read-modify-write of the control word: the 0xF7 mask keeps bits 0 to
                            // 2 and 4 to 7 and clears bit 3 and the upper byte, then bit 2 is set.
                            // For example, 0x1208 becomes 0x0000 and then 0x0004.
                            ushort word = hierarchy.GetTransport().SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937).EntireWord;
                            UInt16 on_off = (UInt16)(word & 0xF7);
                            on_off |= 4;
                            hierarchy.GetTransport().SmBusTransport.WriteWord(chip.Address, CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937, new SmBusWord(on_off));
                        }
                    }
                }
                // Each pass polls every Obderen2937 chip for up to one second. The wait ends when
                // a full poll finds bit 0x80 clear on all of them; if there are no such chips, the
                // first poll ends it.
                bool initDone = false;
                while (!initDone)
                {
                    watch.Reset();
                    watch.Start();
                    while (watch.ElapsedMilliseconds < 1000)
                    {
                        bool initStillRunning = true;
                        foreach (var chip in hierarchy.AllChips)
                        {
                            if (chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2937)
                            {
                                UInt16 ON_OFF_reg = hierarchy.GetTransport().SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937).EntireWord;
                                bool isNotIdle = ((ON_OFF_reg & 0x80) != 0);
                                if (isNotIdle)
                                {
                                    initStillRunning = false;
                                    break;
                                }
                            }
                        }
                        initDone = initStillRunning;
                        if (initDone)
                            break;
                    }
                    // After a one-second window without success, the user is asked to act, and the
                    // outer loop starts a new window. This repeats until the condition holds, with
                    // no limit on the number of retries.
                    if (!initDone)
                    {
                        MessageBox.Show("2937 Still doing idle. Please toggle the ID and then push okay.");
                    }
                }

                // Same polling pattern with a five-second window, waiting until bits 0x0F00 of the
                // status word are zero on every Obderen2937 chip.
                bool conversionsDone = false;
                while (!conversionsDone)
                {
                    watch.Reset();
                    watch.Start();
                    while (watch.ElapsedMilliseconds < 5000)
                    {
                        bool conversionsBeingDone = true;
                        foreach (var chip in hierarchy.AllChips)
                        {
                            if (chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2937)
                            {
                                UInt16 status_info_2937 = hierarchy.GetTransport().SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.STATUS_INFORMATION_OBDEREN2937).EntireWord;
                                bool conversionsDoneOnDevice = (status_info_2937 & 0x0f00) == 0;
                                if (!conversionsDoneOnDevice)
                                {
                                    conversionsBeingDone = false;
                                    break;
                                }
                            }
                        }
                        conversionsDone = conversionsBeingDone;
                        if (conversionsDone)
                            break;
                    }
                    // Unlike the earlier wait, a timeout here ends the demo load and returns false
                    // instead of retrying.
                    if (!conversionsDone)
                    {
                        MessageBox.Show("Give up on ltial setting due to ADC reading failed or need reset voltage index/resolver again.");
                        return false;
                    }
                }
            }

            // The project is loaded only after the hardware preparation, and outside the comms
            // lock.
            loadProjectFromFile(projectFile, true, null, false);
            // Let the display catchup
            Application.DoEvents();
            // Going online starts discovery, which the loop below waits for.
            SystemOnline = true;
            // The hierarchy is fetched again, so the loop checks the one registered after the
            // project load rather than the reference taken at the start.
            hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            // This waits on the message loop until discovery finds every chip. After each
            // five-second window the user may retry or cancel the demo load.
            watch.Reset();
            watch.Start();
            while (!hierarchy.AllFound)
            {
                // Pumping messages inside the loop lets discovery and UI updates run while the
                // method waits on the UI thread.
                Application.DoEvents();
                if (watch.ElapsedMilliseconds >= 5000)
                {
                    // Any answer other than Retry abandons the demo and returns false; Retry
                    // restarts the five-second window.
                    if (DialogResult.Retry != MessageBox.Show("Not all chips in the demo project were found.", "Warning",
                                                              MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning))
                        return false;
                    watch.Reset();
                    watch.Start();
                }
            }

            // The hardware-write sequence runs in a fixed order: save the plot preferences, stop
            // polling, write everything, restore the layout, clear fault logs, clear faults on
            // chips that are not Obderen2937, store user settings, clear faults on Obderen2937
            // chips, read their telemetry loop data, then restore user settings.
            if (writeHW)
            {
                AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType = AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection;
                AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType = AppPreferences.eAllPagesPlotType.SystemLevel;
                AppPreferences.Instance.SaveToPersistence();

                // Setting this property to false goes through the setter above, so the poll thread
                // state is updated before the write-all command runs.
                PollTelemetry = false;
                Application.DoEvents();
                MenuRegistry.ExecuteCommandForHierarchy<WriteAllCommand>();
                Application.DoEvents();
                Application.DoEvents();
                ObjectFactory.GetInstance<IApplicationShell>().RestoreFactoryDefaultLayout();
                Application.DoEvents();
                ClearAllFaultLogsInSystem();
                // A short fixed pause after clearing the fault logs, before faults are cleared
                // chip by chip.
                Thread.Sleep(200);
                using (usingConnection(hierarchy))
                {
                    foreach (var chip in hierarchy.AllChips)
                    {
                        // Chips that are not Obderen2937 have their faults cleared before the
                        // store command; Obderen2937 chips are cleared only after it.
                        if (chip.GetChipInfo.MfrType != Linear.Common.Interfaces.eMfrType.Obderen2937)
                        {
                            chip.CLEAR_FAULTS();
                        }
                    }
                }
                MenuRegistry.ExecuteCommandForHierarchy<StoreUserAllCommand>(true);
                using (usingConnection(hierarchy))
                {
                    foreach (var chip in hierarchy.AllChips)
                    {
                        if (chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2937)
                        {
                            chip.CLEAR_FAULTS();
                        }
                    }
                    foreach (var chip in hierarchy.AllChips)
                    {
                        if (chip.GetChipInfo.MfrType == Linear.Common.Interfaces.eMfrType.Obderen2937)
                        {
                            List<ParamData> paramDataList = new List<ParamData>();
                            PollFilter pollFilter = new PollFilter(null);
                            // Reads global telemetry loop data from the first device page of each
                            // Obderen2937 chip. The filled list is not used afterwards.
                            chip.DevicePages[0].ReadGlobalTelemtryLoopDataFromDevice(pollFilter,paramDataList);
                        }
                    }
                }
                MenuRegistry.ExecuteCommandForHierarchy<RestoreUserAllCommand>(true);
            }

            // Both demo paths end with a full read, polling switched back on, the system selected
            // and the project marked clean.
            MenuRegistry.ExecuteCommandForHierarchy<ReadAllCommand>(true);

            PollTelemetry = true;
            SelectSystem(true);
            MarkAllClean();
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadTestBench(string testBenchFile)
        {
            // An empty name or a missing file returns without doing anything, so callers do not
            // need to check first.
            if (string.IsNullOrEmpty(testBenchFile) || !File.Exists(testBenchFile))
                return;
            TestbenchSettings ts = new TestbenchSettings();
            ts.LoadFromFile(testBenchFile);
            // The test-bench DACs in the shell are set only when the settings file defines DAC
            // values.
            if (ts.DacValues != null)
            {
                var dacvalues = ts.GetDacValues();
                ObjectFactory.GetInstance<IApplicationShell>().SetTestbenchDacs(dacvalues);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MarkAllClean()
        {
            // Clears the dirty state in the config, then asks the shell to rebuild the all-pages
            // grid so it reflects that.
            ObjectFactory.GetInstance<IProjectConfigState>().MarkAllClean();
            Shell.RebuildSelectedAllPagesGridRequired();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MarkChipClean(IChip chip)
        {
            // The chip is looked up again by ChipId in this controller's hierarchy, and that
            // instance is the one marked clean.
            _hierarchy.GetChip(chip.ChipId).MarkClean();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RebuildSelectedAllPagesGridRequired()
        {
            Shell.RebuildSelectedAllPagesGridRequired();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RunI2CScriptFile(string fullFilename)
        {
            // A new tool window is created when none exists or when its handle has not been
            // created.
            if (_scriptWindow == null || !_scriptWindow.IsHandleCreated)
                _scriptWindow = new I2CLowLevelTool();

            try
            {
                // The window is shown only if it is not already visible, so a script started while
                // the tool is open reuses that window.
                if(!_scriptWindow.IsHandleCreated || !_scriptWindow.Visible)
                    _scriptWindow.ShowDialog(ObjectFactory.GetInstance<IProjectHierarchy>(), null);
                _scriptWindow.Update();
                _scriptWindow.RunI2CFile(fullFilename, false);
            }
            catch (Exception E)
            {
                // Any failure while showing the window or running the script is reported with the
                // exception details, not thrown to the caller.
                IMessageBoxCreator messageBox = ObjectFactory.GetInstance<IMessageBoxCreator>();
                string message = "Could not load telemetry tool.";
                messageBox.DisplayException(message, E);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowFaultLogPanel()
        {
            Shell.ShowFaultLogPanel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDCRAutocalPanel()
        {
            Shell.ShowDCRAutocalPanel();
        }
        #endregion public

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetSelectedRegisterSummaryForAllPages()
        {
            return ObjectFactory.GetInstance<IApplicationShell>().GetSelectedRegisterSummaryForAllPages();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PreRebuildNodes()
        {
            // The flag is set before the shell starts and cleared in PostRebuildNodes after the
            // shell finishes, so RebuildingNodes is true for the whole rebuild. The two calls must
            // be made as a pair.
            _rebuildingNodes = true;
            ObjectFactory.GetInstance<IApplicationShell>().PreRebuildNodes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PostRebuildNodes()
        {
            ObjectFactory.GetInstance<IApplicationShell>().PostRebuildNodes();
            _rebuildingNodes = false;
        }
    
        public bool RebuildingNodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _rebuildingNodes; }
        }
        public bool IsPasting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isPasting; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveChip(IChip chip)
        {
            // This prompt text is used only when the chip is neither part of a multiphase set with
            // several phases nor a multi-chip assembly.
            string msg = "Are you sure?";
            IProjectConfigState config = ObjectFactory.GetInstance<IProjectConfigState>();
            List<IChip> chips = new List<IChip>();
            // The assembly group is looked up only for multi-chip assemblies; for any other chip
            // it stays null.
            IGroup chipGroup = chip.GetChipInfo.IsMultiChipAssembly ? chip.Hierarchy.GetChipGroup(chip) : null;
            List<IChip> siblingChips = config.HasMultiphaseConfig
                                           ? config.MultiphaseConfigState.GetSiblingChips(chip)
                                           : new List<IChip>();
            List<IGroup> groups = new List<IGroup>();
            Trace.WriteLine(string.Format("Removing chip {0}", chip.Name));
            // The multiphase case wins over the assembly case. Every sibling phase is removed,
            // together with the assembly group of each sibling, with each group listed once. For
            // example, phases A and B in one group G give chips [A, B] and groups [G].
            if (config.HasMultiphaseConfig && siblingChips.Count > 1)
            {
                chips.AddRange(siblingChips);
                List<string> names = new List<string>();
                foreach (IChip sibling in chips)
                {
                    if (sibling.GetChipInfo.IsMultiChipAssembly)
                    {
                        IGroup thisgroup = chip.Hierarchy.GetChipGroup(sibling);
                        if (!groups.Contains(thisgroup))
                            groups.Add(thisgroup);
                    }
                    names.Add(sibling.Name);
                }
                msg = string.Format("Removing these phases ({0}) will eliminate a multiphase configuration.\r\n\r\nRemoving a single phase from a multiphase configuration isn't currently supported.\r\nTherefore both the phases stay in the tree and will revert to non-multiphase mode.\r\nIf you want to remove these chips, reverting them to non-multiphse mode first and then removing them is suggested.\r\n\r\nAre you sure?", string.Join(", ", names.ToArray()));
            }
            else if (chipGroup != null)
            {
                // For a multi-chip assembly, every chip in its group is removed along with the
                // group itself.
                groups.Add(chipGroup);
                chips.AddRange(chipGroup.AllChips);
                msg = string.Format("Removing this phase will eliminate a multiphase configuration.\r\n\r\nRemoving a single phase from a multiphase configuration isn't currently supported.\r\nTherefore both the phases stay in the tree and will revert to non-multiphase mode.\r\nIf you want to remove these chips, reverting them to non-multiphse mode first and then removing them is suggested.\r\n\r\nAre you sure?");
            }
            else
            {
                chips.Add(chip);
            }
            DialogResult dResult = MessageBox.Show(msg, "Warning",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                   MessageBoxDefaultButton.Button1);
            Trace.WriteLine(string.Format("Removing chip result {0} to remove chip {1}", 
                dResult, msg.Replace("\r\n\r\n","; ")));
            // Removal runs under the hierarchy lock with events suspended. Each chip is taken out
            // of device sets and multiphase config before the hierarchy, and groups are removed
            // after their chips.
            if (DialogResult.Yes == dResult)
            {
                using (_hierarchy.DisposableLock)
                {
                    using (_publisher.SuspendAllEvents())
                    {
                        foreach (IChip chip2 in chips)
                        {
                            Trace.WriteLine(string.Format("Removing chip {0}", chip2.Name));
                            if (config.HasAnyDeviceSets)
                                config.DeviceSetsConfig.RemoveChip(chip2);
                            if (config.HasMultiphaseConfig)
                                config.MultiphaseConfigState.RemoveChip(chip2);
                            _hierarchy.RemoveChip(chip2);
                        }
                        foreach (IGroup g in groups)
                        {
                            Trace.WriteLine(string.Format("Removing group {0}", g.Name));
                            _hierarchy.RemoveGroup(g);
                        }
                        _hierarchyNode.RefreshNodes();
                    }
                    if (_hierarchy.NumChips == 0)
                    {
                        ApplicationShell.Instance.ClearDisplay();
                    }
                    // HierarchyChanged is published after event suspension ends, so listeners
                    // receive it, but while the lock is still held.
                    _publisher.PublishEvent<HierarchyChanged>(new HierarchyChanged(_hierarchy));
                }
                // Going offline happens after the lock is released and only when no chips remain.
                if (_hierarchy.NumChips == 0)
                    SystemOnline = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClearTree()
        {
            bool ret = false;
            string msg = "Are you sure?";
            IProjectConfigState config = ObjectFactory.GetInstance<IProjectConfigState>();
            List<IChip> chips = new List<IChip>();
            // The chips are copied into a list first, so the removal loop walks a fixed list and
            // not the hierarchy's own collection.
            chips.AddRange(_hierarchy.AllChips);
            if (DialogResult.Yes == MessageBox.Show(msg, "Warning",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button1))
            {
                using (_hierarchy.DisposableLock)
                {
                    IDisposable suspendEvents = ObjectFactory.GetInstance<IEventPublisher>().SuspendAllEvents();
                    using (suspendEvents)
                    {
                        // The connection watcher is paused during removal and resumed only after
                        // the hierarchy is rebuilt and the nodes are refreshed.
                        _connectionWatcher.Pause();
                        if (config.HasMultiphaseConfig)
                        {
                            foreach (IChip chip in chips)
                                config.MultiphaseConfigState.RemoveChip(chip);
                        }
                        // Device sets are cleared whether or not a multiphase config exists.
                        if (config.HasAnyDeviceSets)
                            config.DeviceSetsConfig.Clear();
                        foreach (IChip c in chips)
                        {
                            _hierarchy.RemoveChip(c);
                        }
                    }
                    // Becomes true only after the user confirms; a No answer returns false and
                    // changes nothing.
                    ret = true;
                }
                // The rebuild, the change event and the node refresh happen after the lock and
                // event suspension are released.
                _hierarchy.RebuildFrom(null);
                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent<HierarchyChanged>(
                    new HierarchyChanged(_hierarchy));
                _hierarchyNode.RefreshNodes();
                _connectionWatcher.Resume();
                if (_hierarchy.NumChips == 0)
                    SystemOnline = false;
            }
            return ret;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void VoutRepresentationChanged()
        {
            using (_hierarchy.DisposableLock)
            {
                // All properties are rebuilt under the hierarchy lock before listeners are told
                // the output voltage representation changed.
                ObjectFactory.GetInstance<IProjectConfigState>().RebuildAllProps(false);
            }
            ObjectFactory.GetInstance<IEventPublisher>().AsyncNotifyVoutRepresentationChanged();
            // The first selected pair is re-selected so binding rules update for the new
            // representation; nothing happens when no pair is selected.
            if (_selectedFieldValuePair != null && _selectedFieldValuePair.Count > 0)
            {
                BindingRuleManager.Instance.ForceChangeSelected(_selectedFieldValuePair[0]);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenScreenFromLeaf(ILeaf context, bool activate)
        {
            // Wraps the leaf in a screen subject and uses the shared subject-based path, passing
            // the activate flag through.
            OpenScreenFromSubject(new ScreenSubject(context), activate);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UserConvertProjectFileToTextFile()
        {
            // Unlike UserVerifyAgainstProjectFile, this ignores the dialog's return value.
            ObjectFactory.GetInstance<IConvertProjectFileToTextFileDialog>().FindProjectName(this);
        }

    }

}
