/*
 * Runs the application controller's lifecycle, screen navigation, register selection and project
 * export. Start subscribes to display updates and passes each chip the repository returns to
 * AddChip; Stop and the pause/resume pair act on the key watcher, connection watcher and telemetry
 * poll thread. Navigation goes through FocusSubject and OpenScreenFromSubject, which share
 * _openScreenSubject and _focusedSubject so a screen that is already open and focused is not
 * reopened. Each export method takes the hierarchy lock, stores the config id, wraps the hierarchy
 * in a PersistedProject and has the repository write it only after RunDrcChecksInteractive returns
 * true. A new register selection is compared item by item with the old one before
 * SelectedRegisterChanged is published.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Utilities;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using static OBDEREN.PRINOMEX.UserInterface.Controls.BoardToolbar;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using System.Text;
using System.Linq;
using Linear.Common;
using Linear.Common.Utilities;
using Linear.Common.Interfaces;
using PRINOMEX.PropertyStuff;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using IConnectionWatcher = PRINOMEX.Engine.IConnectionWatcher;
using PersistedProject = PRINOMEX.Persistence.PersistedProject;
using static OBDEREN.PRINOMEX.UserInterface.LorveRiaDialogResources;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationController : Commands.IApplicationController, IStartable, ISystemObserver,
        Dialogs.IProjectOpener, IProjectSaver, IProjectExporter, IListener<HierarchyChanged>
    {
        /// <summary>
        /// Returns the shared singleton watcher, so every caller reads and stops the same instance.
        /// </summary>
        public Linear.Common.Utilities.KeyWatcher KeyWatcher
        {
            get { return Linear.Common.Utilities.KeyWatcher.Instance; }
        }

        /// <summary>
        /// Resolved from ObjectFactory on each access rather than cached, so it always reflects
        /// what the container currently returns.
        /// </summary>
        public IApplicationShell Shell
        {
            get
            {
                return ObjectFactory.GetInstance<IApplicationShell>();
            }
        }

        /// <summary>
        /// Runs on the garbage collector's finalizer thread, not the UI thread, and unregisters
        /// this controller from the event publisher resolved from ObjectFactory.
        /// </summary>
        ~ApplicationController()
        {   // To Just Make sure this object is a good observer
            ObjectFactory.GetInstance<IEventPublisher>().RemoveListener(this);
        }

        /// <summary>
        /// Starts the application controller
        /// </summary>
        public void Start()
        {
            // Subscribing here means Display_Updating starts timing and counting from the first
            // display update after Start.
            Prodige.Drawing.Display.Updating += Display_Updating;

            // Chips are added in the order the repository array gives them, and preference
            // listeners are notified once after all of them rather than once per chip.
            IChip[] chips = _repository.GetAllChips();
            foreach (IChip chip in chips)
            {
                AddChip(chip);
            }
            NotifyPrefsChanged();
        }

        /// <summary>
        /// The first update only creates and starts the stopwatch; each later update increments
        /// updateCount. After three updates, for example, updateCount is 2 and the stopwatch has
        /// been running since the first.
        /// </summary>
        private void Display_Updating(object sender, EventArgs e)
        {
            if (_updateTimer == null)
            {
                _updateTimer = new Stopwatch();
                _updateTimer.Start();
            }
            else
            {
                updateCount++;
            }
        }



        /// <summary>
        /// Stops the application controller
        /// </summary>
        public void Stop()
        {
            // Shutdown halts key watching, disables the connection watcher, pauses and then stops
            // the telemetry poll thread, and closes the clipboard viewer last.
            KeyWatcher.Instance.Stop();
            ObjectFactory.GetInstance<IConnectionWatcher>().Enable = false;
            _telemetryPollThread.Pause();
            _telemetryPollThread.Stop();

            ClipboardViewer.Instance.Close();
        }

        /// <summary>
        /// Pauses both the connection watcher and the poll thread; ResumeTelemetry restarts the
        /// same two in the same order, so the calls are meant to be paired.
        /// </summary>
        public void PauseTelemetry()
        {
            ObjectFactory.GetInstance<IConnectionWatcher>().Pause();
            _telemetryPollThread.Pause();
        }

        public void ResumeTelemetry()
        {
            ObjectFactory.GetInstance<IConnectionWatcher>().Resume();
            _telemetryPollThread.Resume();
        }

        /// <summary>
        /// Opens a screen from the specified navigation tree node. 
        /// If the screen is already open it will be given focus.  
        /// All new screens should go through this function.  
        /// </summary>
        /// <param name="node">Specifies the navigation node associated with the screen.</param>
        public virtual void OpenScreenFromNode(ITreeNode node)
        {
            OpenScreenFromNode(node, true);
        }



        /// <summary>
        /// A null pageRef returns without change. Otherwise user-visible chips are scanned for a
        /// matching ChipId and that chip's pages for an equal PageRef. On a match the shell's
        /// short-name plot flag is set and the page is focused. The break leaves only the page
        /// loop, so the chip loop keeps scanning. When nothing matches, the shell flag is left
        /// untouched.
        /// </summary>
        public void SelectPage(Linear.Common.Interfaces.IPageRef pageRef, bool activate, bool useShortNames)
        {
            if (pageRef == null)
                return;

            foreach (IChip chip in _hierarchy.AllUserVisibleChips)
            {
                if (chip.ChipId == pageRef.ChipId)
                {
                    foreach (IDevicePage page in chip.DevicePages)
                    {
                        if (page.PageRef.Equals(pageRef))
                        {
                            ObjectFactory.GetInstance<IApplicationShell>().UseShortNamesInPlots = useShortNames;
                            FocusSubject(new ScreenWorkflow.ScreenSubject(page), activate);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Focus is recorded first, then the screen is opened or activated, and only then is
        /// FocusedSubjectChanged published, so listeners run after the open step has finished.
        /// </summary>
        public void FocusSubject(ScreenSubject subject, bool activate)
        {
            setFocusedSubject(subject);
            OpenScreenFromSubject(subject, activate);
            ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new FocusedSubjectChanged());
        }

        /// <summary>
        /// Focuses a subject built from the whole hierarchy instead of a single chip or page.
        /// </summary>
        public void SelectSystem(bool activate)
        {
            FocusSubject(new ScreenWorkflow.ScreenSubject(_hierarchy), activate);
        }

        /// <summary>
        /// The lock with comms is held for the whole clear. The first chip acts as master: it is
        /// connected and its PEC setting is read, and the transport is matched to it before any
        /// chip's fault log is cleared. With no chips the method returns before connecting
        /// anything.
        /// </summary>
        public void ClearAllFaultLogsInSystem()
        {
            using (_hierarchy.DisposableLockWithComms)
            {
                IChip Master = _hierarchy.FirstChip;
                if (Master == null)
                {
                    return;
                }
                // Each chip reported as having a fault log is connected, cleared and disconnected
                // in turn. Any exception, including a failed IPmbusChip cast, ends the loop and
                // shows its message. The master is disconnected in the finally block whether or
                // not an error occurred.
                try
                {
                    ((IPmbusChip)Master).Connect();
                    Master.ReadPecEnabledFromDevice();
                    Master.SyncTransportToDevicePecEnabled();
                    List<IChip> chipsWithFaultLogs = ObjectFactory.GetInstance<IProjectHierarchy>().GetChipsWithFaultLogs();
                    foreach (IChip chip in chipsWithFaultLogs)
                    {
                        ((IPmbusChip)chip).Connect();
                        chip.CLEAR_FAULT_LOG();
                        chip.Disconnect();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    Master.Disconnect();
                }
            }
        }

        #region Demo Mode stuff.

        /// <summary>
        /// The setter stores the new task before the switch. A value with no case therefore throws
        /// NotImplementedException after _demoTask has already changed, and the overlay text keeps
        /// its previous value.
        /// </summary>
        public eDemoTask DemoTask
        {
            get { return _demoTask; }
            set
            {
                _demoTask = value;
                string statusMessage = string.Empty;
                switch (_demoTask)
                {
                    case eDemoTask.Setup:
                        statusMessage = "Not yet fully supported";
                        break;
                    case eDemoTask.OffOnMargin:
                        statusMessage = "On and Off Tests";
                        break;
                    case eDemoTask.Sequencing:
                        statusMessage = "Run Sequences";
                        break;
                    case eDemoTask.FaultManagement:
                        statusMessage = "Fault Handling";
                        break;
                    default: throw new NotImplementedException();
                }
                SetDemoStatusOverlayText(statusMessage);
            }
        }

        /// <summary>
        /// The setter copies the value into the publisher's DeferEventsForAnimation flag, so events
        /// are deferred exactly while Animating is true. GUIIdle also reads this flag.
        /// </summary>
        public bool Animating
        {
            get { return _animating; }
            set
            {
                _animating = value;
                ObjectFactory.GetInstance<IEventPublisher>().DeferEventsForAnimation = value;
            }
        }

        public List<IControlActionWatcher> GetControlActionWatchers()
        {
            return Shell.ControlActionWatchers;
        }
        /// <summary>
        /// The control action watchers that are appropriate for this context based on the demo system or shipping system 
        /// </summary>
        public List<IControlActionWatcher> GetAltitudeAppropriateControlActionWatchers()
        {
            // Passes false, so the shell does not restrict the watchers to context-only ones.
            return GetAltitudeAppropriateControlActionWatchers(false);
        }

        public List<IControlActionWatcher> GetAltitudeAppropriateControlActionWatchers(bool onlyShowContext)
        {
            return Shell.GetAltitudeAppropriateControlActionWatchers(onlyShowContext);
        }


        public void PlaySoundFromResource(string pathToResource)
        {
            _soundPlayer.PlayFromResource(pathToResource);
        }

        public void PlaySoundFromFile(string pathToFile)
        {

        }

        /// <summary>
        /// Only Moving maps to a resource file name. Any other event throws before a sound is
        /// played.
        /// </summary>
        public void PlaySound(eSoundEvent soundEvent)
        {
            string pathToSound = string.Empty;
            switch (soundEvent)
            {
                case eSoundEvent.Moving:
                    pathToSound = "MechanismMovingSound.wav";
                    break;
                default: throw new NotImplementedException();
            }
            PlaySoundFromResource(pathToSound);

        }

        /// <summary>
        /// Focuses the first user-visible chip with this id without activating its screen. An
        /// unknown id does nothing.
        /// </summary>
        public void SelectChip(Guid chipId)
        {
            foreach (IChip chip in _hierarchy.AllUserVisibleChips)
            {
                if (chip.ChipId == chipId)
                {
                    FocusSubject(new ScreenWorkflow.ScreenSubject(chip), false);
                    break;
                }
            }
        }

        public void ShowReadFaultLog(IChip chip)
        {
            ObjectFactory.GetInstance<IApplicationShell>().ShowReadFaultLog(chip);
        }
        /// <summary>
        /// Shows the SystemSnapshotPanel (in place of the PageWindow)
        /// </summary>
        public void ShowSystemSnapshotPanel()
        {
            ObjectFactory.GetInstance<IApplicationShell>().ShowSystemSnapshotPanel(true);
        }

        #endregion

        public eDemoAction DemoAction
        {
            get { return _demoAction; }
            set { _demoAction = value; }
        }

        public eOperation DemoOperation
        {
            get { return _demoOperation; }
            set { _demoOperation = value; }
        }

        /// <summary>
        /// Idle means not animating and the hierarchy locker reporting zero starving and zero
        /// waiting lock requests. Animating is read through the controller resolved from
        /// ObjectFactory rather than through this instance. For example, not animating with 0
        /// starving and 1 waiting gives false.
        /// </summary>
        public bool GUIIdle
        {
            get
            {
                bool idle = !ObjectFactory.GetInstance<IApplicationController>().Animating && ProjectHierarchy.DisposableLocker.NumStarving == 0 && ProjectHierarchy.DisposableLocker.NumWaiting == 0;  // Telemetry starving could be count above 0 remotely, inside Telemetry
                return idle;
            }
        }


        /// <summary>
        /// The dialog gets this controller as the exporter. The NVM export type is logged once
        /// FindProjectName returns, whatever the dialog did.
        /// </summary>
        public void UserExportProjectAsRawNvmHexFileArchive()
        {
            ObjectFactory.GetInstance<IExportProjectToRawNvmHexFileArchiveDialog>().FindProjectName(this);
            LogExportType(Linear.Common.Utilities.AppObservability.ExportType.NVM);
        }

        #region methods necessary to implement Dialogs.IProjectExporter

        /// <summary>
        /// The hierarchy lock is held while the config id is stored, the project is wrapped and the
        /// archive is written. The repository writes only if the design rule check step returns
        /// true; otherwise the method simply returns.
        /// </summary>
        private void exportProjectToBPMProgrammingHexFileArchive(string filename)
        {
            using (_hierarchy.DisposableLock)
            {
                storeConfigId();
                IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                PersistedProject persistedProject = new PersistedProject(filename, _hierarchy, projectConfigState);
                if (RunDrcChecksInteractive())
                {
                    _repository.ExportProjectToBPMProgrammingHexFileArchive(persistedProject);
                }
            }
        }

        /// <summary>
        /// Uses the same lock, config-id, wrap and check sequence as the other archive exports, but
        /// asks the repository for every programming file type.
        /// </summary>
        private void exportProjectToAllProgrammingFilesArchive(string filename)
        {
            using (_hierarchy.DisposableLock)
            {
                storeConfigId();
                IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                PersistedProject persistedProject = new PersistedProject(filename, _hierarchy, projectConfigState);
                if (RunDrcChecksInteractive())
                {
                    _repository.ExportProjectToAllProgrammingFilesArchive(persistedProject);
                }
            }
        }

        /// <summary>
        /// Returns true without prompting when there are no violations. Otherwise the message is
        /// built as follows: a truncation note only when the list was shortened, FailMessage
        /// inserted at the start so it precedes that note, one line per listed violation, and a
        /// closing question. For example, 12 total and 10 truncated gives a note formatted with 12
        /// and 10, followed by ten item lines.
        /// </summary>
        private bool RunDrcChecksInteractive()
        {
            IApplicationController controller = ObjectFactory.GetInstance(typeof(IApplicationController)) as IApplicationController;
            DRCResults drcResults = controller.RunDesignRuleChecks();
            if (drcResults.NumTotalViolations > 0)
            {
                StringBuilder sb = new StringBuilder();
                if (drcResults.NumTotalViolations != drcResults.NumTruncatedViolations)
                {
                    sb.AppendFormat(TruncateMessage, drcResults.NumTotalViolations, drcResults.NumTruncatedViolations);
                }
                sb.Insert(0, FailMessage);
                foreach (ReferencedDRCResult refDrcResult in drcResults.TruncatedList)
                {
                    sb.AppendFormat(ListItemFailMessage, refDrcResult.ReferenceName, refDrcResult.Result.DesignRuleType.ToString(), refDrcResult.Result.Summary);
                }
                sb.AppendLine(ExportInvalidFileQuestion);
                // Both prompts must agree before export continues: the first must return true and
                // the second must be Yes. No and Cancel on the second prompt both return false.
                if (false == ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUser(UserMessage.CreateError(LorveRiaDialogResources.TitleExportFailDRC, sb.ToString())))
                {
                    return false;
                }
                if (DialogResult.Yes != ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(UserMessage.CreateError(LorveRiaDialogResources.TitleExportFailDRC, ExportInvalidFileAreYouSureQuestion)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The ISP base-address check throws before any prompt or design rule check. The exception
        /// leaves the method, and the using block still releases the lock.
        /// </summary>
        private void exportProjectToICTProgrammingHexFile(string filename)
        {
            using (_hierarchy.DisposableLock)
            {
                storeConfigId();
                IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                PersistedProject persistedProject = new PersistedProject(filename, _hierarchy, projectConfigState);
                IProjectHierarchy projectHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                if (!projectHierarchy.BaseAddressesSuportISP)
                {
                    throw new Exception(invalidPlatformNumber);
                }
                // The hierarchy flag only triggers the per-item scan. If the scan finds no
                // unsupported item, export continues to the design rule checks without any prompt.
                if (projectHierarchy.AnyUnsupportedInSystemProgramming)
                {
                    List<string> badparts = new List<string>();
                    Boolean anUnsupported = false;
                    Boolean aSupported = false;
                    // Items are split into those that support in-system programming and those that
                    // do not. Unsupported items are collected by name and address for the message.
                    foreach (IProjectItem item in persistedProject.Hierarchy.AllProjectItems)
                    {
                        if (item.ChipInfo.SupportsInSystemProgramming)
                        {
                            aSupported = true;
                        }
                        else
                        {
                            anUnsupported = true;
                            badparts.Add(item.NameWithAddress);
                        }
                    }
                    if (anUnsupported)
                    {
                        StringBuilder sb = new StringBuilder();
                        // With a mix of supported and unsupported items, the user is shown the
                        // unsupported names and may continue. If every item is unsupported, a
                        // notice is shown and nothing is exported.
                        if (anUnsupported && aSupported)
                        {
                            sb.AppendFormat(HEXUnsupportedPartsDetectedInProject, string.Join(", ", badparts.ToArray()));
                            sb.AppendLine(ExportInvalidFileAreYouSureQuestion);
                            if (!ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUser(UserMessage.CreateError(LorveRiaDialogResources.TitleISPHexMultipleMixed, sb.ToString())))
                            {
                                return;//Doesn't want to continue with Export
                            }
                        }
                        else
                        {
                            if (!aSupported)
                            {
                                //There is no part that can be exported to ISP, we tell the user
                                sb.AppendFormat(HEXUnsupportedPartsDetectedInProjectNoExport);
                                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError(TitleExportToFileFailed, sb.ToString()));
                                return;
                            }
                        }
                    }
                }

                if (RunDrcChecksInteractive())
                {
                    _repository.ExportProjectToICTProgrammingHexFile(persistedProject);
                }
            }
        }

        /// <summary>
        /// Runs under the same lock and design rule check as the other exports. The success notice,
        /// which includes the file name, is shown only after the repository's write returns without
        /// throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void exportProjectToProductionFile(string filename)
        {
            using (_hierarchy.DisposableLock)
            {
                storeConfigId();
                IProjectConfigState projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
                PersistedProject persistedProject = new PersistedProject(filename, _hierarchy, projectConfigState);
                if (RunDrcChecksInteractive())
                {
                    _repository.ExportProjectToProductionTextFile(persistedProject);
                    string notice = string.Format(ProductionTextFileSucceeds, filename);
                    ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateSuccessNotice(TitleSaveProductionFileSucceeds, notice));
                }
            }
        }

        #endregion

        #region The Navigation Bar stuff

        /// <summary>
        /// Opens the screen corresponding to a new Subject.
        /// When a new Subject is created, events in
        /// <see cref="IApplicationController"/> contain an event
        /// that observers may listen to to replicate the chain of
        /// events.  Because of this, each function containing such
        /// a message should return immediately if redundant initiation of
        /// the code is detected.    It is the
        /// responsibility of this function (OpenScreenFromSubject)
        /// to ensure that only one screen for a given subject is
        /// active.
        /// </summary>
        public virtual void OpenScreenFromSubject(ScreenWorkflow.IScreenSubject subject, bool activate)
        {
            // Returns at once when this subject is already both the open subject and the focused
            // one. This stops event handlers that re-enter this method for the same subject from
            // repeating the work.
            bool sameSubject = _openScreenSubject != null && _openScreenSubject.Equals(subject);
            if (sameSubject && _focusedSubject != null && _focusedSubject.Equals(subject))
            {
                return;
            }
            // Open and focused subjects are updated before any check below. A subject that is then
            // rejected, for example one with no device pages, still becomes the open and focused
            // subject.
            _openScreenSubject = subject;

            setFocusedSubject(subject);

            // Does this subject already have an open screen?
            if (_panel.IsScreenOpen(subject))
            {
                // An existing screen is activated only when activate is set and nodes are not
                // being rebuilt. In both cases the method returns without creating a new screen.
                if (!_rebuildingNodes)
                {
                    if (activate)
                        _panel.ActivateSubject(subject);
                }
                return;
            }

            // Does the subject have any device pages?
            if (!subject.HasAnyDevicePages)
            {
                return; // subjects without device pages are not supported.
            }

            // Some subjects are interested in the DevicePagePresenter that must
            // be kept open. (ex: IDevicePage, IDeviceChip, PCA Nodes such as TempSensor, OscOut,
            // or the group nodes like System or PowerStation)
            if (subject.IsDeviceChip || subject.IsDevicePage || subject.IsGroup) 
            {
                // For chips, pages and groups, an existing device page presenter is reused by
                // activating it with a freshly created presenter. When activate is false, the
                // presenter is created but not passed on.
                if (_panel.HasDevicePagePresenter)
                {
                    IPresenter presenter2 = subject.CreatePresenter();
                    if (activate)
                        _panel.ActivateSubject(subject, presenter2);
                    return;
                }
            }

            // For these subject kinds this point is reached only when no device page presenter
            // exists. Any leftover device presenter tabs are closed before a new presenter is
            // opened.
            if (subject.IsDevicePage || subject.IsDeviceChip || subject.IsGroup)
            {
                if (!_panel.HasDevicePagePresenter)
                {
                    System.Diagnostics.Trace.WriteLine("Should have found a DevicePagePresener!!!!#jre5jun8 ****##");
                    _panel.CloseDevicePresenterTabs();
                }
            }

            System.Diagnostics.Trace.WriteLine(String.Format("Trying to find a presenter for {0}", subject.ToString()));

            // Create a new screen of the proper type and associate it
            // with the subject.  This subject will provide the connection
            // back to the IPresenter.
            IPresenter presenter = subject.CreatePresenter();
            // A subject that creates no presenter leaves the panel unchanged, apart from the focus
            // already recorded above.
            if (presenter != null)
            {
                _panel.OpenScreen(presenter, activate);
            }
        }

        /// <summary>
        /// Opens the screen corresponding to the node.  See OpenScreenFromSubject.
        /// </summary>
        /// <param name="node">The node to open.</param>
        /// <param name="activate">To give focus or not.</param>
        public virtual void OpenScreenFromNode(ITreeNode node, bool activate)
        {
            // Reads the subject straight from the node, so a null node throws before anything
            // opens.
            IScreenSubject subject = node.ScreenSubject;
            OpenScreenFromSubject(subject, activate);
        }
        /// <summary>
        /// Gets the subject of the
        /// screen that is currently open (and focused).
        /// The getter will always return a valid
        /// <see cref="IScreenSubject"/>, or <code>null</code>.
        /// </summary>
        public IScreenSubject FocusedSubject
        {
            // Hierarchy subjects are returned as they are. Every other subject is returned only if
            // the physical page registry has a page for its DevicePage, so this can be null even
            // while _focusedSubject is set.
            get
            {
                if (_focusedSubject == null)
                {
                    return null;
                }
                if (_focusedSubject.IsHierarchy)
                {
                    return _focusedSubject;
                }
                // Prevent pages from being opened that do not yet have a physical presence.
                if (!ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPhysicalPageRegistry>().HasPageFor(_focusedSubject.DevicePage))
                {
                    return null;
                }
                return _focusedSubject;
            }
        }
        #endregion  // The Navigation Bar stuff



        #region Selection context functions

        /// <summary>
        /// The flag stops nested calls made while the event is being published from re-entering. It
        /// is cleared in finally.
        /// </summary>
        private void setSelectedRegisters(List<FieldValuePair> fvp)
        {
            if (_inSetSelectedRegister) return;
            _inSetSelectedRegister = true;

            // The selection is saved to preferences on every call, even when the comparison below
            // finds no change.
            AppPreferences.Instance.SelectedFieldValuePairs = fvp; // <-- Persist it.
            try
            {
                // List equality here compares references, so this check only skips the call when
                // it receives the same list instance. Different instances with equal contents are
                // compared item by item below.
                if (_selectedFieldValuePair == null || !_selectedFieldValuePair.Equals(fvp))
                {
                    bool setIt = false;
                    if (_selectedFieldValuePair == null) { setIt = true; };
                    if (!setIt)
                    {
                        // Equal counts are compared position by position, and the first mismatch
                        // or null stops the loop. For example, old [A,B] and new [A,C] differ at
                        // index 1, so the new list is stored and the event is published. If every
                        // item matches, no event fires and the old list instance is kept.
                        if (_selectedFieldValuePair.Count == fvp.Count)
                        {   // There are the same number of registers in the selected list.  Do they match?
                            int idx = 0;
                            foreach (FieldValuePair pair in _selectedFieldValuePair)
                            {
                                if (_selectedFieldValuePair[idx] == null && fvp[idx] != null)
                                {
                                    setIt = true;
                                }
                                else if (fvp[idx] == null)
                                {
                                    setIt = true;
                                }
                                else if (!_selectedFieldValuePair[idx].Equals(fvp[idx]))
                                {
                                    setIt = true;
                                }
                                if (setIt)
                                {
                                    break;
                                }
                                idx++;
                            }
                        }
                        else
                        {
                            setIt = true;
                        }
                    }
                    if (setIt)
                    {
                        _selectedFieldValuePair = fvp;
                        _publisher.PublishEvent(new SelectedRegisterChanged(_selectedFieldValuePair));
                    }
                }
            }
            finally
            {
                _inSetSelectedRegister = false;
            }
        }

        public List<FieldValuePair> SelectedFieldValuePair
        {
            get { return _selectedFieldValuePair; }
        }

        public void AppendSelectionContext(List<FieldValuePair> selected, IDevicePage page)
        {
            // While selection changes are disallowed, the call is ignored entirely.
            if (_disallowChangeSelected)
            {
                return;
            }
            SelectionContextBase context = SelectionContextBase.CreateListSelection(selected, page);
            // New pairs are added to the first settings list of the current context, skipping any
            // already present. That context is then recorded as the last selection and the
            // selection state is updated. With no current context, nothing changes.
            if (_currentContext != null)
            {
                foreach (FieldValuePair pair in selected)
                {
                    if (!_currentContext.CurrentSettings[0].Contains(pair))
                    {
                        _currentContext.CurrentSettings[0].Add(pair);
                    }
                }
                _lastSelectionContext = _currentContext;
                updateSelectedContext();
            }
        }

        #endregion

        #region nav tree help

        public IScreenSubject LastScreenSubject
        {
            get { return _lastScreenSubject; }
        }

        #endregion

        #region PMBUS Help

        private void mBuildHelpNameTranslations()
        {
            // The map is built once, on the first call. The null check matters because
            // Dictionary.Add throws on a duplicate key if the same entries are added again.
            if (_helpNameTranslations == null)
            {
                _helpNameTranslations = new Dictionary<string, string>();
                // Each key is a command's Name and each value is the Name it translates to. Both
                // the paged and global STATUS_TEMP variants map to the same STATUS_TEMP name.
                _helpNameTranslations.Add(CltPmbusCommand.STATUS_TEMP_PAGED.Name, CltPmbusCommand.STATUS_TEMP.Name);
                _helpNameTranslations.Add(CltPmbusCommand.STATUS_TEMP_GLOBAL.Name, CltPmbusCommand.STATUS_TEMP.Name);
                _helpNameTranslations.Add(CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2978.Name, CltPmbusCommand.MFR_FAULTBz0_PROPAGATE_OBDEREN2977.Name);
                _helpNameTranslations.Add(CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2978.Name, CltPmbusCommand.MFR_FAULTBz1_PROPAGATE_OBDEREN2977.Name);
            }
        }

        #endregion
    }
}
