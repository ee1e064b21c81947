/*
 * Loads, imports, appends and converts projects for the application controller, and runs a
 * demo-board startup sequence. The public entry points for opening, appending and importing all
 * follow one guard pattern. Each sets _loadingNewProject and takes the system offline, then calls
 * a private loader. Any exception goes to an IMessageBoxCreator, the flag is cleared in finally,
 * and _currentProjectFilename is recorded only when the loader reports success. The private
 * importers rebuild state while holding the hierarchy lock with events suspended, then publish
 * HierarchyChanged, open screens, and publish LoadedNewProject and FirstTimeChipSelect in that
 * order. InitDefaults and LoadAndWriteProjectFileSilent load a file, bring the system online, wait
 * until every chip is found and then write the configuration to the hardware.
 */
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using static OBDEREN.PRINOMEX.UserInterface.Controls.TestBoardMap;
using static OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.CltTargetConnection;
using OBDEREN.PRINOMEX.UserInterface.Menus;
using OBDEREN.PRINOMEX.UserInterface.Properties;
using OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.Workspace;
using PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.ProjectConfig;
using Linear.Common.ProjectConfig.V3;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Skybound.VisualTips;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface
{
    public partial class ApplicationController : IApplicationController, IStartable, ISystemObserver, IProjectOpener, IProjectSaver, IProjectExporter, IListener<HierarchyChanged>
    {
        #region IApplicationController Members

        public bool OpenProjectFromFileName(string filename, bool append)
        {
            // Forwards with forceProjectAddressing set to false.
            return OpenProjectFromFileName(filename, append, false);
        }

        public bool VerifyConfigurationAgainstProjectFile(string filename)
        {
            // Whatever the comparison finds, the result is always true; an exception from
            // CompareConfigAgainstFile is not caught here and reaches the caller.
            CompareConfigAgainstFile(filename);
            return true;
        }

        /// <summary>
        /// Loads a project that either replaces the current one or is appended to it, then warns if
        /// any Obderen2978 chip is in the hierarchy. A failure is shown to the user rather than
        /// rethrown, and the method then returns false.
        /// </summary>
        public bool OpenProjectFromFileName(string filename, bool append, bool forceProjectAddressing)
        {
            var fileLoaded = false;
            try
            {
                // The flag is raised before the system goes offline and is lowered in finally, so
                // code checking it sees the loading window whether the load succeeds or throws.
                _loadingNewProject = true;
                SystemOnline = false;

                // !append maps onto the loader's replace argument, so append=true keeps the
                // current project. The empty address list and the false argument are fixed on this
                // path, and forceProjectAddressing is passed straight through.
                fileLoaded = loadProjectFromFile(filename, !append, new List<byte>(), false, forceProjectAddressing);

                List<IChip> obderen2978Chips = new List<IChip>();
                // The scan covers the whole hierarchy after the load, so when appending,
                // Obderen2978 chips that were already present also trigger the warning.
                foreach (IChip chip in _hierarchy.AllUnumberChips)
                {
                    if (chip.MfrAndRev.MfrType == eMfrType.Obderen2978) { obderen2978Chips.Add(chip); }
                }

                // One notice is shown no matter how many matching chips were found.
                if (obderen2978Chips.Count > 0)
                {
                    string substitutionString = string.Format("This project file contained 2978 chip(s); the I2C address CANNOT be used as a unique chip identifier for this chip type, and will be ignored.");
                    IMessageBoxCreator msgBoxCreator = ObjectFactory.GetInstance<IMessageBoxCreator>();
                    UserMessage messageBoxMessage = new UserMessage("WARNING - 2978 chip(s) detected:", substitutionString, UserMessage.eMessageType.Info);
                    msgBoxCreator.DisplayNotice(messageBoxMessage);
                }
            }
            catch (Exception ex)
            {
                    // If the loader throws, fileLoaded is still false. If the load succeeded and
                    // only the scan or the notice threw, the true result is kept and still
                    // returned.
                    IMessageBoxCreator msgBoxCreator = ObjectFactory.GetInstance<IMessageBoxCreator>();
                    String exceptionContext = string.Format("There was a problem with file:\r{0}\r\rOriginal message follows.", filename);
                    msgBoxCreator.DisplayException(exceptionContext, ex);
            }
            finally
            {
                _loadingNewProject = false;
            }
            // A failed load leaves the previous project filename in place.
            if (fileLoaded)
            {
                _currentProjectFilename = filename;
            }

            return fileLoaded;
        }

        public void Convert78ConfigsTo77s()
        {
            // Each public Convert method only forwards to the private implementation of the same
            // name below.
            convert78ConfigsTo77s();
        }

        public void ConvertFenvanixConfigsToObderen3887s()
        {
            convertFenvanixConfigsToObderen3887s();
        }

        public void ConvertObderen3886ConfigsToObderen3886_1s()
        {
            convertObderen3886ConfigsToObderen3886_1s();
        }

        public void Convert82PreConfigsTo82s(bool selectAll)
        {
            // selectAll reaches the private method as its convertAll argument.
            convert82PreConfigsTo82s(selectAll);
        }

        public void ConvertLtm4676ConfigsToLtm4676As(bool selectAll)
        {
            convertLtm4676ConfigsToLtm4676As(selectAll);
        }

        /// <summary>
        /// The demo-board setup runs only when the detected board's DCNumber starts with DC2591 and
        /// the hierarchy has exactly three user-visible chips. Otherwise the factory layout is
        /// restored and the hierarchy-wide restore and read commands run. Errors are traced and
        /// shown to the user.
        /// </summary>
        public void InitDefaults()
        {
            //set user defaults based upon a board's DC number.
            //This is only used to force a specific demoboard config.
            try
            {
                IApplicationController applicationController = ObjectFactory.GetInstance<IApplicationController>();
                IApplicationShell appShell = ObjectFactory.GetInstance<IApplicationShell>();
                // The wait cursor is turned off in finally, so an exception in any hardware step
                // still restores it.
                appShell.DisplayWaitCursor = true;

                IProjectHierarchy projHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

                // With no detected board this is false without touching DCNumber, and the else
                // branch below runs.
                bool isDemoboard = DetectedDemoBoard != null && DetectedDemoBoard.DCNumber.StartsWith("DC2591");

                if (isDemoboard)
                {
                    // The chip count narrows the DCNumber test: a DC2591 board with two or four
                    // visible chips takes the non-demo path.
                    isDemoboard = projHierarchy.NumUserVisibleChips == 3;
                }
                if (isDemoboard)
                {
                    // The -C variant loads its own project file and gets an extra register write
                    // further down. Other DC2591 variants load the JSON project instead.
                    bool isDc2591C = DetectedDemoBoard.DCNumber.StartsWith("DC2591-C");

                    if (isDc2591C)
                    {
                        // The true second argument replaces the current project, the same meaning
                        // OpenProjectFromFileName gets from !append.
                        loadProjectFromFile(@"Config Files\demoboard DC2591-C.ltproj", true, null, true);
                    }
                    else
                    { 
                        loadProjectFromFile(@"Config Files\demoboard fenvanix and ltm4676.proj_json", true, null, true);
                    }

                    // Pumps queued UI messages from the load before the system is brought online.
                    Application.DoEvents();
                    SystemOnline = true;

                    if (isDc2591C)   
                    {
                        IProjectHierarchy projHiearchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                        // The hierarchy lock with comms, a temporary connection and a temporary
                        // mux connection to the first chip are all held for the single write, and
                        // the using blocks release them in reverse order.
                        using (projHiearchy.DisposableLockWithComms)
                        {
                            using (projHiearchy.FirstChip.UsingTemporaryConnection)
                            {
                                using (projHiearchy.FirstChip.UsingTemporaryMuxConnection)
                                {
                                    projHiearchy.FirstChip.Transport.SmBusTransport.WriteByte(new SmBusAddress(0xB6), CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN, 0x30);      //blow the base expand address for DC2054 back to historic default
                                }
                            }
                        }
                    }

                    Stopwatch watch = new Stopwatch();
                    watch.Start();
                    // Busy-waits while pumping messages until every chip is found. After 10000 ms
                    // the exception is caught below and shown to the user, so none of the later
                    // setup steps run.
                    while (!ObjectFactory.GetInstance<IProjectHierarchy>().AllFound)
                    {
                        Application.DoEvents(); //force all chips to return their model
                        if (watch.ElapsedMilliseconds > 10000)
                        {
                            throw new Exception("Did not detect all chips inside 10 seconds - check demoboard connections, or switch to Manual mode to investigate manually.\rTroubleshooting information can be found @ https://support.example/solutions/11243, under Documentation -> Technical Notes (or search for TN19 ).");
                        }
                    }

                    // The plot preferences are set and persisted before any writes, so they stay
                    // saved even if a later hardware step throws.
                    AppPreferences.Instance.DemoModeTelemetryPlotAllPagesType = AppPreferences.eAllPagesPlotType.TrackSystemTreeSelection;
                    AppPreferences.Instance.AdvancedModeTelemetryPlotAllPagesType = AppPreferences.eAllPagesPlotType.SystemLevel;
                    AppPreferences.Instance.SaveToPersistence();

                    // Telemetry polling is stopped and the system is switched off at once before
                    // WriteAllCommand writes the configuration. The system is then turned back on,
                    // and polling resumes only near the end of the try block.
                    PollTelemetry = false;
                    GetControlActionWatchers()[0].SetSystemOperation(eOperation.ImmediateOff);

                    Application.DoEvents();
                    MenuRegistry.ExecuteCommandForHierarchy<WriteAllCommand>();
                    Application.DoEvents();

                    List<IControlActionWatcher> controlActionWatchers = ObjectFactory.GetInstance<IApplicationController>().GetControlActionWatchers();
                    // The On operation is sent only when at least one control action watcher
                    // exists.
                    if ( controlActionWatchers.Count > 0)
                    {
                        GetControlActionWatchers()[0].SetSystemOperation(eOperation.On);
                    }
                    Application.DoEvents();

                    // On the demo path the layout is reset, user settings are stored to every chip
                    // and then read back.
                    ObjectFactory.GetInstance<IApplicationShell>().RestoreFactoryDefaultLayout();
                    MenuRegistry.ExecuteCommandForHierarchy<StoreUserAllCommand>(true);
                    MenuRegistry.ExecuteCommandForHierarchy<ReadAllCommand>(true);
                    
                }
                else
                {
                    // On the non-demo path no project file is loaded: the layout is reset and the
                    // restore and read commands run across the hierarchy.
                    ObjectFactory.GetInstance<IApplicationShell>().RestoreFactoryDefaultLayout();
                    MenuRegistry.ExecuteCommandForHierarchy<RestoreUserAllCommand>();
                    MenuRegistry.ExecuteCommandForHierarchy<ReadAllCommand>(true);
                    Application.DoEvents();
                }

                Application.DoEvents();

                // Fault logs are cleared first. System faults are then cleared twice: here, and
                // again after DemoMode, polling and system selection are set.
                ClearAllFaultLogsInSystem();
                MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>(true);

                DemoMode = true; // since we got this far. Need to have SystemOnline True before Config is updated!
                PollTelemetry = true;
                SelectSystem(true);

                MenuRegistry.ExecuteCommandForHierarchy<ClearSystemFaultsCommand>(true);

                return;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the trace before the dialog, so the stack is
                // kept after the user dismisses it.
                Trace.WriteLine(ex.ToString());
                IMessageBoxCreator msgBoxCreator = ObjectFactory.GetInstance<IMessageBoxCreator>();
                msgBoxCreator.DisplayException("There was a problem connecting to the hardware.", ex);
            }
            finally
            {
                ObjectFactory.GetInstance<IApplicationShell>().DisplayWaitCursor = false;
            }
        }

        public void SetDemoStatusOverlayText(String statusText)
        {
            Shell.SetDemoStatusOverlayText(statusText);
        }

        public void ShowFaultSharingPanel()
        {
            this.Shell.ShowFaultSharingPanel();

        }

        /// <summary>
        /// Replaces the current project with the file, brings the system online and waits up to 20
        /// seconds for all chips to be found. It then writes the configuration with
        /// verify-after-write and pre-write DRC turned off for that one write. Unlike the guarded
        /// entry points, exceptions from the load are not caught here.
        /// </summary>
        public void LoadAndWriteProjectFileSilent(string fullFilename)
        {
            loadProjectFromFile(fullFilename, true, null, false);
            ObjectFactory.GetInstance<IApplicationController>().SystemOnline = true;



            Stopwatch masterTimeout = new Stopwatch();
            masterTimeout.Reset();
            masterTimeout.Start();

            Stopwatch stopWatch = new Stopwatch();
            masterTimeout.Reset();
            masterTimeout.Start();


            // The loop body is empty: it polls AllFound until it is true or masterTimeout passes
            // 20 seconds.
            while (!ObjectFactory.GetInstance<IProjectHierarchy>().AllFound && (masterTimeout.Elapsed.TotalSeconds < 20.0))
            {
            }

            // AllFound is tested again instead of the elapsed time, so a chip that is found right
            // at the deadline still leads to the write.
            if (!ObjectFactory.GetInstance<IProjectHierarchy>().AllFound)
            {
                MessageBox.Show("Timeout writing to device");
            }
            else
            {
                // Disabled Verify After Write and PreWrite DRC to reduce testfix overhead
                bool verifyAfterWrite = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PerformVerifyAfterWriteAll;
                // Both preferences are saved here so that finally can put them back even if
                // WriteAllCommand throws.
                bool performDrc = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PerformDRCBeforeWriteAll;
                try
                {
                    global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PerformVerifyAfterWriteAll = false;
                    global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PerformDRCBeforeWriteAll = false;

                    MenuRegistry.ExecuteCommandForHierarchy<WriteAllCommand>();
                }
                finally
                {
                    global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PerformVerifyAfterWriteAll = verifyAfterWrite;
                    global::PRINOMEX.PropertyStuff.AppPreferences.Instance.PerformDRCBeforeWriteAll = performDrc;
                }


            }
            // Published on both the timeout path and the write path.
            ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new FocusedSubjectChanged());

        }
        #endregion

        /// <summary>
        /// Method to send the command line option "convert78ConfigsTo77s" to the controller, from the shell.
        /// </summary>
        void convert78ConfigsTo77s()
        {
            global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pagePropRegistry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            IProjectConfigState projConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

                // Each Obderen2978 chip is first retyped to Obderen2977 revision 1.0. The stored
                // config state then converts its own data, and HierarchyChanged lets listeners
                // refresh against the new types.
                foreach (IChip chip in _hierarchy.AllUnumberChips)
                {
                    if (chip.MfrAndRev.MfrType == eMfrType.Obderen2978)
                    {
                        chip.ChangeMfrAndRev(new MfrAndRev(eMfrType.Obderen2977, 1.0));
                    }
                }
                projConfigState.Convert78To77();

                ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(_hierarchy));

        }

        /// <summary>
        /// Method to send the command line option "convertFenvanixConfigsToObderen3887s" to the controller, from the shell.
        /// </summary>
        void convertFenvanixConfigsToObderen3887s()
        {
            global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pagePropRegistry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            IProjectConfigState projConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

            // Here only the stored config state is converted; the chip types in the hierarchy are
            // not changed before HierarchyChanged is published.
            projConfigState.ConvertFenvanixToObderen3887();

            ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(_hierarchy));

        }

        /// <summary>
        /// Method to send the command line option "convertObderen3886ConfigsToObderen3886_1s" to the controller, from the shell.
        /// </summary>
        void convertObderen3886ConfigsToObderen3886_1s()
        {
            global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pagePropRegistry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            IProjectConfigState projConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

            // As in the 3887 conversion, only the config state changes here, and listeners learn
            // of it through HierarchyChanged.
            projConfigState.ConvertObderen3886ToObderen3886_1();

            ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(_hierarchy));

        }


        /// <summary>
        /// Method to send the command line option "convert82PreConfigsTo82s" to the controller, from the shell.
        /// </summary>
        void convert82PreConfigsTo82s(bool convertAll)
        {
            global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pagePropRegistry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            IChip chip = null;

            // A chip is taken only when a chip or device page has focus. Otherwise chip stays null
            // when it is passed to Convert82PreTo82 together with convertAll.
            if (FocusedSubject.IsDeviceChip || FocusedSubject.IsDevicePage)
            {
                chip = FocusedSubject.DevicePage.Chip;
            }
            IProjectConfigState projConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
           
            // Every Obderen3882Pre chip is retyped to Obderen3882 revision 4.0 whatever convertAll
            // is; only the config conversion receives that flag.
            foreach (IChip propChip in _hierarchy.AllUnumberChips) {
                if (propChip.MfrAndRev.MfrType == eMfrType.Obderen3882Pre) {
                    propChip.ChangeMfrAndRev(new MfrAndRev(eMfrType.Obderen3882, 4.0));
                }
            }

            projConfigState.Convert82PreTo82(chip, convertAll);

            ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(_hierarchy));
        }

        /// <summary>
        /// Method to send the command line option "convertLtm4676ConfigsToLtm4676As" to the controller, from the shell.
        /// </summary>
        void convertLtm4676ConfigsToLtm4676As(bool convertAll)
        {
            global::PRINOMEX.PropertyStuff.IPagePropertyRegistry pagePropRegistry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
            IProjectConfigState projConfigState = ObjectFactory.GetInstance<IProjectConfigState>();

            // Like the 3887 and 3886 conversions, this converts the config state and leaves the
            // chip types in the hierarchy unchanged.
            projConfigState.ConvertLtm4676ToLtm4676A();

            ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new HierarchyChanged(_hierarchy));
        }

        /// <summary>
        /// Appends the specified file into the current project.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public bool AppendProjectFromResourceName(string filename, List<byte> desiredAddresses)
        {
            var fileLoaded = false;
            try
            {
                // Same guard pattern as OpenProjectFromFileName. desiredAddresses is passed
                // unchanged to addProjectFromResourceName.
                _loadingNewProject = true;
                SystemOnline = false;
                
                fileLoaded = addProjectFromResourceName(filename, desiredAddresses);
            }
            catch (Exception ex)
            {
                IMessageBoxCreator msgBoxCreator = ObjectFactory.GetInstance<IMessageBoxCreator>();
                String exceptionContext = string.Format("Unable to append scenario file: {0}\r\rOriginal message follows.", filename);
                msgBoxCreator.DisplayException(exceptionContext, ex);
            }
            finally
            {
                _loadingNewProject = false;
            }
            // The stored filename changes only when the append loader returns true.
            if (fileLoaded)
            {
                _currentProjectFilename = filename;
            }

            return fileLoaded;
        }


        public void TestNvm() {
        }


        /// <summary>
        /// Each of these getters is an iterator, so its values are produced lazily and start again
        /// from the first on every enumeration. This one yields seven operations, with ImmediateOff
        /// and On appearing both in the first five and again at the end.
        /// </summary>
        private IEnumerable<eOperation> operationsToTest    //Operations to test against all operations= On off Margin low and high then toggle    
        {
            get
            {
                yield return eOperation.ImmediateOff;
                yield return eOperation.SoftOff;
                yield return eOperation.On;
                yield return eOperation.MarginLow;
                yield return eOperation.MarginHigh;

                yield return eOperation.ImmediateOff;
                yield return eOperation.On;
            }
        }

        /// <summary>
        /// Yields four bytes, and the second value comes again as the fourth, so a consumer goes
        /// through that value twice.
        /// </summary>
        private IEnumerable<byte> OnOffConfigsToTest      //OnOffconfigs to test against all configs = Active Hi Low and Toggle
        {
            get
            {
                yield return 0x00;
                yield return 0xDD;
                yield return 0x3B;
                yield return 0xDD;
            }
        }
        /// <summary>
        /// Yields two byte values in fixed order.
        /// </summary>
        private IEnumerable<byte> MfrConfigAllsToTest     //MfrConfigAlls to test against last two
        {
            get
            {
                yield return 0x00;
                yield return 0xFF;
            }
        }

        /// <summary>
        /// Yields three write-protect levels, ending with EnableAllWrites.
        /// </summary>
        private IEnumerable<eWriteProtect> WriteProtectsToTest  //Write Protect Levels.
        {
            get
            {
                yield return eWriteProtect.DisableAllExceptWriteProtect;
                yield return eWriteProtect.DisableAllExceptWriteProtectOperationPage;
                yield return eWriteProtect.EnableAllWrites;
            }
        }

        /// <summary>
        /// Yields four 16-bit values in fixed order.
        /// </summary>
        private IEnumerable<UInt16> MfrConfigsToTest   //MfrConfigs to Test
        {
            get
            {
                yield return 0x0000;
                yield return 0xFFF3;
                yield return 0xCAFE;
                yield return 0xBEEF;
            }
        }

        /// <summary>
        /// Yields the single value 1.
        /// </summary>
        private IEnumerable<float> WatchdogsToTest   //testing watchdog outputs and status bits
        {
            get
            {
                yield return 1;
             }
        }

        public bool ImportTextFile(string filename)
        {
            var fileLoaded = false;
            try
            {
                // Same guard pattern as the other entry points; any exception from importTextFile
                // is shown with the filename, and false is returned.
                _loadingNewProject = true;
                SystemOnline = false;

                fileLoaded = importTextFile(filename);
            }
            catch (Exception ex)
            {
                IMessageBoxCreator msgBoxCreator = ObjectFactory.GetInstance<IMessageBoxCreator>();
                String exceptionContext = string.Format("There was a problem with file:\r{0}\r\rOriginal message follows.", filename);
                msgBoxCreator.DisplayException(exceptionContext, ex);
            }
            finally
            {
                _loadingNewProject = false;
            }
            if (fileLoaded)
            {
                _currentProjectFilename = filename;
            }

            return fileLoaded;
        }

        public bool ImportLtprodFile(string filename)
        {
            bool fileLoaded = false;
			try
			{
                _loadingNewProject = true;
                // The system goes offline before the focus check, so it stays offline even when
                // the import is then refused for having no focused chip.
                SystemOnline = false;

                IScreenSubject focSubj = ObjectFactory.GetInstance<IApplicationController>().FocusedSubject;
                if (focSubj.IsDeviceChip || focSubj.IsDevicePage)
                {
                    // GetChipGroup is called only for a multi-chip assembly; for any other chip
                    // sup_chip_group is null without a lookup.
                    bool isMultiChip = focSubj.DevicePage.Chip.GetChipInfo.IsMultiChipAssembly;
                    IProjectHierarchy projHierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
                    IGroup sup_chip_group = isMultiChip ? projHierarchy.GetChipGroup(focSubj.DevicePage.Chip) : null;

                    // A chip that is not part of a multi-chip assembly is imported on its own; a
                    // chip of an assembly brings in its whole group, so all its chips are updated
                    // together.
                    if(sup_chip_group == null)
					{
                        fileLoaded = importLtprodFile(filename, new List<IChip>() { focSubj.DevicePage.Chip });
                    }
                    else
					{
                        fileLoaded = importLtprodFile(filename, sup_chip_group.Chips);
                    }

                }
                else
				{
                    // Thrown inside the try, so it is reported through the same dialog and the
                    // method returns false.
                    throw new Exception("Cannot import an .ltprod file without a valid chip that is focused.");
                }
			}
			catch (Exception ex)
			{
				IMessageBoxCreator msgBoxCreator = ObjectFactory.GetInstance<IMessageBoxCreator>();
				String exceptionContext = String.Format("There was a problem with file: {0}.", filename);
				msgBoxCreator.DisplayException(exceptionContext, ex);
			}
			finally
			{
				_loadingNewProject = false;
			}
			if (fileLoaded)
			{
				_currentProjectFilename = filename;
			}

			return fileLoaded;
		}

        /// <summary>
        /// This returns true once the import succeeds. Clean state is marked inside the lock,
        /// after the repository load.
        /// </summary>
        public bool LoadSettingsFromExcelFile(string filename)
        {
            Trace.WriteLine(string.Format("Importing '{0}'...", filename));

            var fileLoaded = false;
            // The whole load runs under the hierarchy lock. Unlike the text import, events are not
            // suspended, and the focused subject is cleared before LoadingNewProject is published.
            using (_hierarchy.DisposableLock)
            {
                SystemOnline = false;
                _focusedSubject = null;

                _publisher.PublishEvent(new LoadingNewProject());

                // Nothing is caught here: an exception leaves the lock, skips MarkAllClean and
                // reaches the caller.
                _repository.LoadSettingsFromExcelFile(filename);

                ObjectFactory.GetInstance<IProjectConfigState>().MarkAllClean();
                fileLoaded = true;
            }

            return fileLoaded;
        }

        /// <summary>
        /// Rebuilds the project from a text file in a fixed order: config state and physical pages
        /// are cleared, then the hierarchy, config copy and tree are rebuilt. Screens are opened
        /// and the completion events published only after the lock and the event suspension are
        /// released.
        /// </summary>
        bool importTextFile(string filename)
        {
            var fileLoaded = false;
            using (_hierarchy.DisposableLock)
            {
                SystemOnline = false;

                _publisher.PublishEvent(new LoadingNewProject());

                // LoadingNewProject is published just before suspension so listeners still receive
                // it, while events raised during the rebuild are held back.
                using (_publisher.SuspendAllEvents())
                {
                    string exceptionText = string.Empty;

                    Linear.Common.ProjectConfig.V3.ProjectConfig ldProjectConfig;
                    ldProjectConfig = _repository.ImportTextFile(filename);
                    if (ldProjectConfig == null)
                    {
                        // Returning from inside the using blocks still resumes events and releases
                        // the lock, and the config and page registries are left untouched.
                        return false;
                    }

                    // Clearing comes before the rebuild so that the new hierarchy is not mixed
                    // with pages from the old project.
                    ObjectFactory.GetInstance<IProjectConfigState>().ClearAll();
                    Trace.WriteLine("Hierarchy cleared");
                    ObjectFactory.GetInstance<IPhysicalPageRegistry>().ClearAll();

                    // The persisted hierarchy is looked up by the loaded config, and the live
                    // hierarchy is rebuilt from it before CopyFrom runs.
                    IPersistedProjectHierarchy ldPersistedProjectHierarchy = ConfigFileProjectHierarchyRegistry.Instance[ldProjectConfig];
                    _hierarchy.RebuildFrom(ldPersistedProjectHierarchy);

                    // All chips must have valid physical addresses before regs are written, and before digitaliose faults as they might reference some mux paths
                    // Very Ugly dependency 

                    ObjectFactory.GetInstance<IProjectConfigState>().CopyFrom(ldProjectConfig, true);
                    // The tree view is rebuilt, grouped by chips, after the config copy has filled
                    // in the model.
                    _hierarchyNode.RebuildFromModel(eGroupBy.Chips);

                    _panel.CloseAll();
                    fileLoaded = true;

                }
            }
            // This line is reached only after a finished rebuild, because the null-config case
            // returns early and exceptions leave the method.
            ResetSelectionContext();
			if (fileLoaded)
			{
				_loadedProjectFilename = filename;
				System.Windows.Forms.Application.DoEvents();

				_publisher.PublishEvent(new HierarchyChanged(_hierarchy));
				// The first chip's screen is opened without being activated; then the first device page,
				// or the chip if there is none, is opened and activated. These casts assume the
				// hierarchy has at least one chip.
				ILeaf leaf = (ILeaf)_hierarchy.FirstChip;
				OpenScreenFromLeaf(leaf, activate: false);
                leaf = (ILeaf)_hierarchy.FirstDevicePage ?? (ILeaf)_hierarchy.FirstChip;
                OpenScreenFromLeaf(leaf, activate: true);
			}
            // LoadedNewProject follows HierarchyChanged and the opening of the screens, and
            // FirstTimeChipSelect is published last.
            if (fileLoaded) _publisher.PublishEvent(new LoadedNewProject());
            if (fileLoaded) ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new FirstTimeChipSelect());
            return fileLoaded;
        }

        /// <summary>
        /// Imports settings from the file into the given chips only, without clearing config state
        /// or rebuilding the hierarchy. The rest follows importTextFile: lock, LoadingNewProject,
        /// suspended events and closed panels, then after release the selection reset,
        /// HierarchyChanged, reopened screens and the two load events.
        /// </summary>
        bool importLtprodFile(string filename, List<IChip> chips)
        {
            bool fileLoaded = false;
            using (_hierarchy.DisposableLock)
            {
                SystemOnline = false;

                _publisher.PublishEvent(new LoadingNewProject());

                using (_publisher.SuspendAllEvents())
                {
                    string exceptionText = string.Empty;

                    // An exception here passes out through both using blocks to ImportLtprodFile,
                    // which reports it and returns false.
                    _repository.ImportChipSettingsFromLtprodFile(filename, chips);

                    _panel.CloseAll();
                    fileLoaded = true;

                }
            }
            ResetSelectionContext();
            if (fileLoaded)
            {
                _loadedProjectFilename = filename;
                System.Windows.Forms.Application.DoEvents();

                _publisher.PublishEvent(new HierarchyChanged(_hierarchy));
                // The screens reopen on the first chip of the whole hierarchy, which need not be
                // one of the chips just imported.
                ILeaf leaf = (ILeaf)_hierarchy.FirstChip;
                OpenScreenFromLeaf(leaf, activate: false);
                leaf = (ILeaf)_hierarchy.FirstDevicePage ?? (ILeaf)_hierarchy.FirstChip;
                OpenScreenFromLeaf(leaf, activate: true);
            }
            if (fileLoaded) _publisher.PublishEvent(new LoadedNewProject());
            if (fileLoaded) ObjectFactory.GetInstance<IEventPublisher>().PublishEvent(new FirstTimeChipSelect());
            return fileLoaded;
        }

        protected void storeConfigId()
        {
            // Only forwards to StoreConfigIdToLTScratchpad.
            StoreConfigIdToLTScratchpad();
        }
    }
}
