/*
 * Starts the tool either as a command-line run or as the desktop GUI. The static constructor
 * prepares Windows Forms and registers process-wide exception, assembly-resolve and preference
 * handlers before Main runs. Main treats any argument as a command-line run: it attaches or
 * allocates a console, parses options, then runs the telemetry snapshot, I2C script, NVM dump and
 * project program/verify steps in that order, each bootstrapping the StructureMap container and
 * talking to hardware through an SMBus transport. Errors go through ShowError, which only sets a
 * nonzero exit code, and the run ends with Environment.Exit. With no arguments, or a single LIST,
 * it checks single instance, admin rights, temp access and licenses, then starts a form, and a
 * finally block logs the exit time and run length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Plossum.CommandLine;

using Linear.Common;
using Linear.Common.Forms;
using Linear.Common.Interfaces;

namespace LorveRia.Shell
{
    internal static partial class Program
    {
        #region Attributes
        /// <summary>
        /// Created only when Main gets no arguments, and disposed in Main's finally block, so it
        /// lives for the whole GUI run.
        /// </summary>
        private static Linear.Common.Utilities.SingleProgramInstance _spi = null;
        /// <summary>
        /// Set on the no-argument path just before the GUI starts; Main's finally block subtracts
        /// it from the exit time to log the run length in hours.
        /// </summary>
        static DateTime _startTime;

        static string[] Ids = new string[] {
            "assemb.cfg_backup.pdb", "assemb.cfg_backup.pdb", "assemb.cfg_backup.pdb"
        };
        private static List<string> _projectFiles = new List<string>();
        private static System.Collections.Generic.Dictionary<string, System.IO.MemoryStream> _hexStreams =
            new System.Collections.Generic.Dictionary<string, System.IO.MemoryStream>();
        private static System.Version LATEST_FIRMWARE_VERSION = new System.Version(0, 1);

        #endregion

        #region Threads

        private static Thread _converToICTThread = null;
        private static Thread _runICTFilesThread = null;

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunRandomValidation(string folder) { }

        /// <summary>
        /// Builds a culture from the installed UI culture with a dotted short date pattern and
        /// makes it both the UI culture and the application culture of the calling thread; any
        /// failure is only traced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SyncCultures() { 
            try
            {
                // InstalledUICulture is the language of the operating system install, not the
                // current user's choice.
                System.Globalization.CultureInfo uiCulture = System.Globalization.CultureInfo.InstalledUICulture;
                // The installed culture object is read-only, so Clone gives a writable copy whose
                // DateTimeFormat can be changed without throwing.
                System.Globalization.CultureInfo cultInfo = uiCulture.Clone() as System.Globalization.CultureInfo;
                // Month and day are written without leading zeros and separated by dots, followed
                // by a four-digit year.
                cultInfo.DateTimeFormat.ShortDatePattern = "M.d.yyyy";
                // Assigning Application.CurrentCulture sets the current thread's CurrentCulture,
                // so formatting and resource lookup both use the same clone.
                Thread.CurrentThread.CurrentUICulture = Application.CurrentCulture = cultInfo;
            }
            catch (System.Exception excp)
            {
                System.Diagnostics.Trace.WriteLine("error syncing cultures: " + excp.Message);
            }
        }

        /// <summary>
        /// Deletes ShellTrace log files in the logs folder whose last write is older than fourteen
        /// days; errors on one file are traced and the loop moves on to the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CleanupOldLogFiles() {
            try
            {
                string logDir = SpecialDirectories.LogsFolder;
                const int numDaysToKeep = 14;
                // Only files whose names start with ShellTrace and end in .txt are candidates;
                // other files in the folder are never touched.
                string[] fileNames = System.IO.Directory.GetFiles(logDir, "ShellTrace*.txt");
                // The cutoff is relative to the current local time: a file last written fifteen
                // days ago is older than the cutoff and is deleted, one written thirteen days ago
                // is kept.
                DateTime oldest = DateTime.Now.AddDays(-numDaysToKeep);
                foreach (string fileName in fileNames)
                {
                    // A per-file try keeps a locked or read-only file from stopping the cleanup of
                    // the remaining files.
                    try
                    {
                        // The file can disappear between the directory listing and this check, so
                        // it is tested again before its timestamp is read.
                        if (System.IO.File.Exists(fileName))
                        {
                            System.IO.FileInfo aFileInfo = new System.IO.FileInfo(fileName);
                            if (aFileInfo.LastWriteTime < oldest)
                            {
                                System.IO.File.Delete(fileName);
                            }
                        }
                    }
                    catch (System.Exception excp)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("error while cleaning log files: fileName={0}", fileName));
                        System.Diagnostics.Trace.WriteLine(excp.ToString());
                    }
                }
            }
            catch (System.Exception excp)
            {
                // Reached when the logs folder itself cannot be listed, for example when it does
                // not exist.
                System.Diagnostics.Trace.WriteLine("error cleaning log files: " + excp.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CleanupDongleLogFile() {
            try
            {
                string logDir = SpecialDirectories.OutputFolder;
                const int numDaysToKeep = 14;
                string logFileName = System.IO.Path.Combine(logDir, "DongleTrace.txt");
                // With no file present there is nothing to age, so the method returns without
                // touching the folder.
                if (System.IO.File.Exists(logFileName))
                {
                    System.IO.FileInfo aFileInfo = new System.IO.FileInfo(logFileName);
                    DateTime oldest = DateTime.Now.AddDays(-numDaysToKeep);
                    if (aFileInfo.LastWriteTime < oldest)
                    {
                        System.IO.File.Delete(logFileName);
                    }
                }
            }
            catch (System.Exception excp)
            {
                System.Diagnostics.Trace.WriteLine("error cleaning dongle log file: " + excp.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CleanupTemporaryUpdateFiles() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CleanupMsmqFiles() {
        }

        #region Entry Point

        /// <summary>
        /// Runs once before Main because Main is a member of this type; the Windows Forms settings
        /// here must come before any window is created, and SetCompatibleTextRenderingDefault
        /// throws if a control already exists.
        /// </summary>
        static Program()
        {
            // Initializes OLE on the current thread, which clipboard and drag-and-drop features of
            // Windows Forms need.
            Application.OleRequired();
            Application.EnableVisualStyles();
            // Registers the handler that the runtime calls when it cannot find an assembly by
            // itself.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(new ResolveEventHandler(CurrentDomain_AssemblyResolve).Invoke);
            // Hooks changes to user preferences such as colors or fonts, which the system raises
            // while the process runs.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            Application.SetCompatibleTextRenderingDefault(false);
            // Catches exceptions that escape event handlers on the Windows Forms message loop, so
            // they are traced instead of showing the default error dialog.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(new System.Threading.ThreadExceptionEventHandler(Application_ThreadException).Invoke);
            // Catches exceptions on any thread that nothing else handled; by then the process is
            // normally about to end.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException).Invoke);
            // Parsing and formatting start with the invariant culture so numbers and dates do not
            // depend on the machine's regional settings; the GUI path sets this again later.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Windows Forms and OLE require a single-threaded apartment on the main thread.
        /// </summary>
        [STAThread()]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Main(string[] args) {
            // Throws a LicenseException when the license provider for Program refuses, which ends
            // the process before the try below, so the exit trace in finally is not written.
            System.ComponentModel.LicenseManager.Validate(typeof(Program));

            try
            {
                // Makes RSA keys live in the machine key store, which lets key operations work
                // even when no user profile is loaded.
                System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = true;

                // Any argument at all selects the command-line path, including words such as SPY
                // or MAIN that the GUI dispatch further down tests for.
                bool isCLTApp = (args.Length > 0);

                if (!isCLTApp)
                {
                    bool firstInstance = true;
                    try
                    {
                        // An exception here leaves firstInstance true, so trace logging is still
                        // set up as if no other process were running.
                        _spi = new Linear.Common.Utilities.SingleProgramInstance();
                        if (_spi.IsSingleInstance == false)
                        {
                            firstInstance = false;
                            System.Diagnostics.Trace.WriteLine("another process is already running");
                        }
                    }
                    catch (System.Exception excp)
                    {
                        System.Diagnostics.Trace.WriteLine("_spi.Check caught an exception", excp.ToString());
                    }

                    // A second instance skips log setup but still continues into the GUI startup
                    // below.
                    if (firstInstance)
                    {
                        bool hasMadeFolder = false;
                        // Trace output is routed to the file only when the call reports through
                        // hasMadeFolder; the same flag is then passed by reference to the dongle
                        // log call.
                        string fileName = Linear.Common.SpecialDirectories.CreateAndGetAppDataFile("ShellTrace.txt", true, ref hasMadeFolder);
                        if (hasMadeFolder)
                        {
                            Linear.Common.Utilities.Utils.SetupTraceLog(fileName);
                        }
                        string dongleFileName = Linear.Common.SpecialDirectories.CreateAndGetAppDataFile("DongleTrace.txt", true, ref hasMadeFolder);
                        if (hasMadeFolder)
                        {
                            Linear.Common.Utilities.Utils.SetupDongleLog(dongleFileName);
                        }
                    }

                    // Only the no-argument path records a start time for the run-time line written
                    // at exit.
                    _startTime = DateTime.Now;
                    Trace.WriteLine(string.Format("----------------------------------------"));
                }

                // Written in both modes, so every run leaves its version and executable path in
                // the trace.
                Trace.WriteLine(string.Format("found assembly version={0}, app path={1}, date={2}",
                    Application.ProductVersion,
                    Application.ExecutablePath,
                    DateTime.Now));
                Trace.WriteLine(string.Format("OS version"));
                Trace.WriteLine("CurrentDirectory");

                if (isCLTApp)
                {
                    // Starts true so that only a script run that reports failure makes the later
                    // check throw.
                    bool scriptResult = true;

                    try
                    {
                        // If the foreground window belongs to an LorveRia process, a new
                        // console is allocated. Otherwise the run attaches to the console of the
                        // parent shell, so output shows where the command was typed.
                        IntPtr hwnd = GetForegroundWindow();
                        // GetWindowThreadProcessId fills pid with the process that owns the
                        // foreground window, which is usually the shell the command was typed
                        // into.
                        int pid;
                        GetWindowThreadProcessId(hwnd, out pid);
                        // GetProcessById throws if that process has already exited; the exception
                        // lands in the catch below, which sets exit code -1.
                        Process process = Process.GetProcessById(pid);
                        if (process.ProcessName == "LorveRia")
                        {
                            ConsoleAllocator.Allocate();
                        }
                        else
                        {
                            AttachToParentConsole();
                        }

                        // The test is case-insensitive, so list and LIST both match; with a single
                        // LIST argument parsing is skipped and control falls through to the GUI
                        // section, while every other argument set ends at Environment.Exit below
                        // or returns from the catch.
                        bool listRequested = (args.Length == 1 && args[0].ToUpper() == "LIST");
                        if (!listRequested)
                        {
                            #region Command Line Parsing

                            LorveRia.Shell.CommandLineOptions cmdline = new LorveRia.Shell.CommandLineOptions();
                            // The parser fills the options object's properties, such as
                            // ProjectFile, RunScript and TargetAddress7Bit, from the command line.
                            Plossum.CommandLine.CommandLineParser CmdParser = new Plossum.CommandLine.CommandLineParser(cmdline);
                            CmdParser.Parse();
                            // The header is printed on every parsed run, before any errors or
                            // help, wrapped at 78 columns like the other usage text.
                            Console.WriteLine(CmdParser.UsageInfo.GetHeaderAsString(78));

                            if (CmdParser.HasErrors)
                            {
                                // Parse errors end the process at once with exit code -1; Exit
                                // does not return, so the return after it is never reached.
                                Console.WriteLine(CmdParser.UsageInfo.GetErrorsAsString(78));
                                ReleaseConsole();
                                Environment.Exit(-1);
                                return;
                            }

                            // Help only prints the options and examples; it does not exit, so any
                            // other requested steps still run afterwards.
                            if (cmdline.Help)
                            {
                                Console.WriteLine(CmdParser.UsageInfo.GetOptionsAsString(78));
                                Console.WriteLine(cmdline.GetUsageExamplesAsString());
                            }

                            if (cmdline.RandomValidationFolder != null)
                            {
                                RunRandomValidation(cmdline.RandomValidationFolder);
                            }

                            //User requested snapshot:
                            if (cmdline.SnapTelemetry != null)
                            {
                                // ShowError does not stop execution: the snapshot still goes on
                                // without a project, and only the exit code becomes -1.
                                if (cmdline.ProjectFile == null)
                                {
                                    ShowError("Must supply a project file in order to snap telemetry");
                                }

                                string comment = cmdline.Comment;

                                //Create transport:
                                OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport transport = OBDEREN.PRINOMEX.Domain.Protocols.SmBus.CltSmbusTransportFactory.CreateReal();
                                // The container is bootstrapped inside each step that needs it, so
                                // a run that combines steps configures it once per step.
                                OBDEREN.PRINOMEX.UserInterface.UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                                // InjectStub pins the instance just resolved, so every later
                                // GetInstance call for the same interface returns that one object,
                                // which the project parse and the loops below all share.
                                StructureMap.ObjectFactory.InjectStub(typeof(OBDEREN.PRINOMEX.Domain.IProjectConfigState), StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectConfigState>());
                                StructureMap.ObjectFactory.InjectStub(typeof(OBDEREN.PRINOMEX.Domain.IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>());

                                try
                                {
                                    // The SMBus transport is connected before the project loads,
                                    // because the PMBus transport created below wraps this same
                                    // connection.
                                    transport.Connect();

                                    //Load the project and assign transports:
                                    if (!string.IsNullOrEmpty(cmdline.ProjectFile))
                                    {
                                        if (System.IO.File.Exists(cmdline.ProjectFile) == false)
                                        {
                                            ShowError(string.Format("Project file {0} does not exist", cmdline.ProjectFile));
                                        }
                                        Console.WriteLine("Loading project file: {0}", cmdline.ProjectFile);

                                        string projectFile = cmdline.ProjectFile;
                                        Linear.Common.ProjectConfig.V3.ProjectConfig project = null;
                                        string message = string.Empty;
                                        // A failed parse throws with the parser's message; the
                                        // outer catch prints it, sets exit code -1 and returns
                                        // before Exit.
                                        if (!ParseProjectStructureFromFile(projectFile, ref message, ref project))
                                        {
                                            throw new System.Exception(message);
                                        }

                                        OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IPmbusTransport pmbusTransport = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusTransportFactory.CreateRealTransport();
                                        // All chips share one PMBus transport that sends its
                                        // traffic over the single connected SMBus transport.
                                        pmbusTransport.SetSmbusTransport(transport);

                                        // Assumes the parse above filled the shared hierarchy, so
                                        // each of its chips gets the PMBus transport.
                                        foreach (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip chip in StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>().AllUnumberChips)
                                        {
                                            chip.Transport = pmbusTransport;
                                        }
                                    }

                                    // OnTelemetry is passed as the callback the poll thread calls
                                    // with the transport.
                                    PRINOMEX.Engine.TelemetryPollThread pollThread = new PRINOMEX.Engine.TelemetryPollThread(new PRINOMEX.Engine.TelemetryPollThread.TelemDelegate(OnTelemetry));
                                    pollThread.Initialize(null, StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>(), null);
                                    // Polls and logs telemetry using the snapshot option value and
                                    // the user's comment.
                                    pollThread.PollAndLogTelemetry(cmdline.SnapTelemetry, comment);
                                }
                                finally
                                {
                                    // The finally disconnects even when loading or polling throws,
                                    // so the hardware link is not left open for the next step.
                                    transport.Disconnect();
                                }
                            }

                            //User wants to run a script:
                            if (cmdline.RunScript != null)
                            {
                                //Create transport:
                                OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport transport = OBDEREN.PRINOMEX.Domain.Protocols.SmBus.CltSmbusTransportFactory.CreateReal();
                                try
                                {
                                    transport.Connect();

                                    // A missing script only sets the exit code through ShowError;
                                    // the run still goes on to call the script runner with that
                                    // path.
                                    if (System.IO.File.Exists(cmdline.RunScript) == false)
                                    {
                                        ShowError(string.Format("Script file {0} does not exist", cmdline.RunScript));
                                    }
                                    Console.WriteLine("Running script file: {0}", cmdline.RunScript);

                                    // Unlike the snapshot step, the container is bootstrapped here
                                    // after Connect has already succeeded.
                                    OBDEREN.PRINOMEX.UserInterface.UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                                    StructureMap.ObjectFactory.InjectStub(typeof(OBDEREN.PRINOMEX.Domain.IProjectConfigState), StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectConfigState>());
                                    StructureMap.ObjectFactory.InjectStub(typeof(OBDEREN.PRINOMEX.Domain.IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>());

                                    //Load the project and assign transports:
                                    if (!string.IsNullOrEmpty(cmdline.ProjectFile))
                                    {
                                        if (System.IO.File.Exists(cmdline.ProjectFile) == false)
                                        {
                                            ShowError(string.Format("Project file {0} does not exist", cmdline.ProjectFile));
                                        }
                                        Console.WriteLine("Loading project file: {0}", cmdline.ProjectFile);

                                        string projectFile = cmdline.ProjectFile;
                                        Linear.Common.ProjectConfig.V3.ProjectConfig project = null;
                                        string message = string.Empty;
                                        if (!ParseProjectStructureFromFile(projectFile, ref message, ref project))
                                        {
                                            throw new System.Exception(message);
                                        }

                                        OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IPmbusTransport pmbusTransport = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusTransportFactory.CreateRealTransport();
                                        pmbusTransport.SetSmbusTransport(transport);

                                        foreach (OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip chip in StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>().AllUnumberChips)
                                        {
                                            chip.Transport = pmbusTransport;
                                        }
                                    }

                                    // 0xff marks that no 7-bit target address was given; for
                                    // example an address of 0x40 makes enter8BitMode true, while
                                    // 0xff makes it false.
                                    bool enter8BitMode = (cmdline.TargetAddress7Bit != 0xff);
                                    // Runs the I2C script over the raw SMBus transport with
                                    // verbose and execute both false and a ScriptLog, passing the
                                    // hierarchy, the 8-bit flag and the target address.
                                    scriptResult = OBDEREN.PRINOMEX.UserInterface.Dialogs.I2CLowLevelTool.mRunI2CFile(transport, cmdline.RunScript, false /*verbose*/, new ScriptLog(), false /*execute*/, StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>(), enter8BitMode, cmdline.TargetAddress7Bit);
                                }
                                finally
                                {
                                    transport.Disconnect();
                                }
                                // The check comes after the finally, so the transport is
                                // disconnected before the failure is raised to the outer catch.
                                if (!scriptResult)
                                {
                                    throw new Exception("failed to run script--see log file for more info");
                                }
                            }

                            if (cmdline.DumpAll != null)
                            {
                                try
                                {
                                    // A missing address is reported but does not stop the dump,
                                    // which then reads with whatever TargetAddress7Bit holds.
                                    if (cmdline.TargetAddress == null)
                                    {
                                        ShowError("dumping needs a target address");
                                    }

                                    // Reads the NVM block from the 7-bit address with readAll set
                                    // to true.
                                    Linear.common.mh.LabInterfaces.NvmBlockProgramming block = ReadNvmBlock(cmdline.TargetAddress7Bit, true);
                                    // The false argument opens the file for overwrite rather than
                                    // append.
                                    using (System.IO.StreamWriter outFile = new System.IO.StreamWriter(cmdline.DumpAll, false)) //overwritten file
                                    {
                                        outFile.WriteLine("target address = {0}", cmdline.TargetAddress7Bit);
                                        ushort[] data = block.Data;
                                        ushort packingCode = block.PackingCode;

                                        outFile.WriteLine("nvm format");
                                        outFile.WriteLine(string.Format("packing code = {0}", packingCode));
                                        outFile.WriteLine(string.Format("length of data = {0}", data.Length));
                                        // One line per word: a block of three words gives "index
                                        // 0=…", "index 1=…" and "index 2=…", each value written in
                                        // decimal.
                                        for (int address = 0; address < data.Length; address++)
                                        {
                                            outFile.WriteLine(string.Format("index {0}={1}", address, data[address]));
                                        }
                                    }
                                    System.Console.WriteLine("dumped I2C to file: {0}", cmdline.DumpAll);
                                }
                                catch (System.Exception excp)
                                {
                                    // A dump failure is handled here, so later steps such as
                                    // program or verify still run; ShowError sets exit code -1.
                                    System.Diagnostics.Trace.WriteLine("error dumping I2C file: ", excp.ToString());
                                    ShowError("unexpected problem--see logs for more info: " + excp.ToString());
                                }
                            }

                            //User wants to program or verify:
                            if (cmdline.ProjectFile != null)
                            {
                                // Without program or verify, a project file is only used by the
                                // snapshot and script steps; when none of the four is given this
                                // reports the error and nothing else runs in this block.
                                if (!cmdline.Program && !cmdline.Verify && cmdline.RunScript == null && cmdline.SnapTelemetry == null)
                                {
                                    ShowError("must specify at least one of: script, snap telemetry, program, verify");
                                }

                                //Setup for program/verify.
                                if (cmdline.Program || cmdline.Verify)
                                {
                                    // Program and verify set up their own container state even if
                                    // a snapshot or script step above already did.
                                    OBDEREN.PRINOMEX.UserInterface.UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                                    StructureMap.ObjectFactory.InjectStub(typeof(OBDEREN.PRINOMEX.Domain.IProjectConfigState), StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectConfigState>());
                                    StructureMap.ObjectFactory.InjectStub(typeof(OBDEREN.PRINOMEX.Domain.IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>());

                                    //Load the project and assign transports:
                                    if (System.IO.File.Exists(cmdline.ProjectFile) == false)
                                    {
                                        ShowError(string.Format("Project file {0} does not exist", cmdline.ProjectFile));
                                    }
                                    Console.WriteLine("Loading project file: {0}", cmdline.ProjectFile);

                                    // Resolved after InjectStub so it works against the same
                                    // pinned hierarchy and config state.
                                    OBDEREN.PRINOMEX.Workspace.IProjectRepository repository = StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Workspace.IProjectRepository>();
                                    string projectFile = cmdline.ProjectFile;
                                    Linear.Common.ProjectConfig.V3.ProjectConfig project = null;
                                    string message = string.Empty;
                                    if (!ParseProjectStructureFromFile(projectFile, ref message, ref project))
                                    {
                                        throw new System.Exception(message);
                                    }
                                    // The hex file sits beside the project with its extension
                                    // replaced; for example board.xyz becomes board.hex, and an
                                    // existing file of that name is written over by the export
                                    // below.
                                    string ictFilePathName = System.IO.Path.ChangeExtension(cmdline.ProjectFile, ".hex");

                                    OBDEREN.PRINOMEX.Domain.IProjectHierarchy projectHierarchy = StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectHierarchy>();
                                    OBDEREN.PRINOMEX.Domain.IProjectConfigState configState = StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Domain.IProjectConfigState>();

                                    PRINOMEX.Persistence.PersistedProject persistedProject = new PRINOMEX.Persistence.PersistedProject(ictFilePathName, projectHierarchy, configState);
                                    // Writes the parsed project as an ICT programming hex file at
                                    // ictFilePathName; the file read below is this output.
                                    repository.ExportProjectToICTProgrammingHexFile(persistedProject);

                                    Console.WriteLine(string.Format("Wrote .hex file: {0}", ictFilePathName));
                                    Console.WriteLine(string.Format("{0}", ictFilePathName));

                                    OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.ProcessingLog log = new OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.ProcessingLog();
                                    // Reuses the SMBus transport already attached to the first
                                    // chip of the loaded project instead of creating a new one.
                                    OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport transport = projectHierarchy.FirstChip.Transport.SmBusTransport;
                                    // The tee wraps the chip's transport so bus traffic passes
                                    // through it before reaching the hardware.
                                    OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport loggerTee = new OBDEREN.PRINOMEX.Domain.Protocols.SmBus.SmBusLoggerTee(transport);

                                    using (System.IO.MemoryStream encyptedMs = new System.IO.MemoryStream())
                                    {
                                        // The file is copied byte by byte into memory, so its
                                        // handle is closed before the processor starts reading.
                                        using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.FileStream(ictFilePathName, System.IO.FileMode.Open)))
                                        {
                                            while (br.BaseStream.Position < br.BaseStream.Length)
                                            {
                                                encyptedMs.WriteByte(br.ReadByte());
                                            }
                                        }
                                        encyptedMs.Flush();
                                        // The copy leaves the position at the end; rewinding lets
                                        // the processor read the hex data from the first byte.
                                        encyptedMs.Seek(0, System.IO.SeekOrigin.Begin);

                                        // cmdline.Program selects programming when true and
                                        // verification only when false; status updates go to
                                        // OnProgrammingStatusUpdate and results to log.
                                        OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.OemFileProcessor.RunLTICTProgrammingHexFile(loggerTee, encyptedMs, log, cmdline.Program, new OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.OemFileProcessor.ProgrammingStatusUpdateDelegate(OnProgrammingStatusUpdate), false);
                                    }

                                    // Despite its name, is_ok is just the programming flag; it
                                    // picks "Programming" or "Verification" wording below.
                                    bool is_ok = cmdline.Program;
                                    // Only a Success log status counts as a pass; any other status
                                    // prints the full log text and sets exit code -1 through
                                    // ShowError.
                                    if (log.LogStatus == OBDEREN.PRINOMEX.UserInterface.Dialogs.eLogStatus.Success)
                                    {
                                        string str = is_ok ? "programming result: SUCCESS" : "Verification result: PASS";
                                        WriteResult(String.Format("{0}\n\n\n", str));
                                    }
                                    else
                                    {
                                        string tag = is_ok ? "Programming" : "Verification";

                                        string errorMessage = String.Format("{0} result: ERROR--see log file for more info", tag);
                                        Console.WriteLine(log.LogText);
                                        ShowError(errorMessage);
                                    }
                                }
                            }

                            // The console is released before exit so the parent shell's prompt
                            // returns cleanly.
                            ReleaseConsole();
                            // The exit code is nonzero when a step above reported an error through
                            // ShowError.
                            Environment.Exit(Environment.ExitCode);
                            return;

                            #endregion
                        }
                    }
                    catch (System.Exception excp)
                    {
                        // Any exception in the command-line path lands here; ShowError sets exit
                        // code -1, and the return lets Main's finally write the exit trace, unlike
                        // the Exit call above.
                        System.Diagnostics.Trace.WriteLine("error dumping I2C file: ", excp.ToString());
                        ShowError(excp.ToString());
                        return;
                    }
                }

                #region GUI Instance
                Trace.WriteLine(string.Format("starting GUI instance"));
                Trace.WriteLine(string.Format("checking administrator rights"));
                // The admin result is stored in the shared preferences so later GUI code can read
                // it without checking again.
                bool isAdmin = Linear.Common.Utilities.Utils.UserIsAdmin;
                PRINOMEX.PropertyStuff.AppPreferences.Instance.UserIsAdmin = isAdmin;
                Trace.WriteLine(string.Format("user is {0}admin", isAdmin ? "" : "not ")); 
                if (!isAdmin)
                {
                    // Only Vista and Windows 7 show the warning; on other systems a non-admin user
                    // just gets the trace line.
                    if (Linear.Common.Utilities.Utils.IsOsWin7OrVista)
                    {
                        string line = "User is not Administrator--update may fail\n\nStart " + Linear.Common.CommonResources.GuiName + " with \"Run As Administrator\"";
                        Linear.Common.CustomRtfMessageBox.Show("Warning", line, "OK");
                    }
                }
                
                System.Diagnostics.Trace.WriteLine(Thread.CurrentThread.CurrentCulture.ToString());
                System.Diagnostics.Trace.WriteLine(Thread.CurrentThread.CurrentUICulture.ToString());

                //Make sure cultures are good:
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                // The culture is forced back to invariant for the GUI, overriding anything set
                // between the static constructor and here.
                Application.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

                Trace.WriteLine(string.Format("trying to get a file temp stream"));

                bool canUseTemp = false;

                try
                {
                    // GetTempFileName itself creates an empty file, so it fails when the temp
                    // folder is not writable; OpenWrite then checks the new file can actually be
                    // written.
                    string path = System.IO.Path.GetTempFileName();
                    using (System.IO.FileStream fileStream = System.IO.File.OpenWrite(path))
                    {
                    }
                    canUseTemp = true;
                }
                catch (SecurityException excp)
                {
                    string msg = excp.Message;
                    Console.WriteLine(msg);
                }
                catch (Exception)
                {
                }
                // Missing temp access only shows a warning; startup still continues.
                if (!canUseTemp)
                {
                    MessageBox.Show(string.Format("{0} needs programmable access to folder {1}--see installation notes", Linear.Common.CommonResources.GuiName, System.IO.Path.GetTempPath()));
                }

                // Only administrators reset the temp folders, because the application folder is
                // usually not writable by other users.
                if (isAdmin)
                {
                    //create invisible temp folder
                    Trace.WriteLine(string.Format("creating temp directory"));
                    string tempDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    // The temp folder under the user's local application data is deleted with its
                    // contents and not recreated here.
                    tempDir = System.IO.Path.Combine(tempDir, "temp");
                    if (System.IO.Directory.Exists(tempDir))
                    {
                        try
                        {
                            Trace.WriteLine(string.Format("directory already exists--deleting"));
                            System.IO.Directory.Delete(tempDir, true);
                        }
                        catch { }
                    }
                    Trace.WriteLine(string.Format("creating temp directory in application folder"));
                    // The folder beside the executable is cleared and recreated, so each admin
                    // start begins with an empty temp folder.
                    tempDir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "temp");
                    if (System.IO.Directory.Exists(tempDir))
                    {
                        try
                        {
                            Trace.WriteLine(string.Format("application temp directory already exists--deleting"));
                            System.IO.Directory.Delete(tempDir, true);
                        }
                        catch { }
                    }
                    // If the delete above failed, the folder still exists and is kept as it is
                    // instead of being recreated.
                    if (!System.IO.Directory.Exists(tempDir))
                    {
                        Trace.WriteLine(string.Format("creating directory"));
                        System.IO.Directory.CreateDirectory(tempDir);
                    }
                }

                CheckLicenseAtStartup();

                // Starts true; only the dongle rule below can turn it false before the license
                // checks run.
                bool licenseOrTrialOk = true;

                {
                    Linear.Common.Utilities.Utils.CloseSetupCloseDialogIfPresent();

                    Trace.WriteLine(string.Format("counting dongles..."));
                    // The dongle list is traced and then only its count is used in the license
                    // decision.
                    System.Collections.Generic.List<Linear.Common.Hardware.Ftd.USBDevice.DongleEnumEntry> dongles = Linear.Common.Hardware.Ftd.USBDevice.DonglesConnected;
                    Trace.WriteLine(string.Format("num of dongles counted ={0}", dongles.Count));
                    string[] integrationPcs =
                    {
                        "build-host-1.example",
                        "build-host-2.example",
                        "build-host-3.example",
                        "build-host-4.example",
                        "build-host-5.example",
                        "build-host-6.example",
                        "build-host-7.example",
                        "build-host-8.example"
                    };

                    bool isIntegration = false;

                    // Resolving the empty name returns the local machine's entry, whose HostName
                    // is compared with the names in the list.
                    string hostName = System.Net.Dns.GetHostEntry("").HostName;
                    foreach (string name in integrationPcs)
                    {
                        // Contains does a case-sensitive substring match, so a longer name with a
                        // domain suffix still matches.
                        if (hostName.Contains(name))
                        {
                            isIntegration = true;
                            break;
                        }
                    }
                    // On a listed host the flag stays true; elsewhere any connected dongle sets it
                    // false, which skips the license file search and the license dialog below.
                    if (isIntegration)
                    {
                        licenseOrTrialOk = true;
                    }
                    else
                    {
                        if (licenseOrTrialOk)
                        {
                            if (dongles.Count > 0)
                            {
                                licenseOrTrialOk = false;
                            }
                        }
                    }

                    if (licenseOrTrialOk)
                    {
                        string exeDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                        string appDataDir = Linear.Common.SpecialDirectories.OBDERENAppDataFolder;
                        Trace.WriteLine(string.Format("looking for license files"));
                        try
                        {
                            // The search runs only when neither the executable folder nor the app
                            // data folder holds a .lic file.
                            if (System.IO.Directory.Exists(exeDir) && System.IO.Directory.GetFiles(exeDir, "*.lic").Length == 0)
                            {
                                if (!System.IO.Directory.Exists(appDataDir) || System.IO.Directory.GetFiles(appDataDir, "*.lic").Length == 0)
                                {
                                    Trace.WriteLine(string.Format("searching license files in: {0}", exeDir));
                                    // The parent is everything before the last backslash, so a
                                    // folder of C:\Tools\App gives C:\Tools.
                                    string parentDir = exeDir.Substring(0, exeDir.LastIndexOf("\\"));
                                    List<string> licenseFiles = new List<string>();
                                    string searchDir = System.IO.Path.Combine(parentDir, "PreviousVersion");
                                    if (System.IO.Directory.Exists(searchDir))
                                    {
                                        Trace.WriteLine(string.Format("searching license files in: {0}", searchDir));
                                        licenseFiles.AddRange(FindFiles(searchDir, "*.lic"));
                                    }
                                    searchDir = System.IO.Path.Combine(parentDir, "Backup");
                                    if (System.IO.Directory.Exists(searchDir))
                                    {
                                        Trace.WriteLine(string.Format("searching license files in: {0}", searchDir));
                                        licenseFiles.AddRange(FindFiles(searchDir, "*.lic"));
                                    }
                                    // Setup is searched only when PreviousVersion and Backup gave
                                    // no files, and the parent folder itself only when Setup gave
                                    // none either.
                                    if (licenseFiles.Count == 0)
                                    {
                                        searchDir = System.IO.Path.Combine(parentDir, "Setup");
                                        if (System.IO.Directory.Exists(searchDir))
                                        {
                                            Trace.WriteLine(string.Format("searching license files in: {0}", searchDir));
                                            licenseFiles.AddRange(FindFiles(searchDir, "*.lic"));
                                        }
                                    }
                                    if (licenseFiles.Count == 0)
                                    {
                                        licenseFiles = FindFiles(parentDir, "*.lic");
                                    }
                                    // Only the first file found is used; it is copied beside the
                                    // executable and into app data, then installed.
                                    if (licenseFiles.Count > 0)
                                    {
                                        // Writing beside the executable normally needs admin
                                        // rights, so only admins try that copy.
                                        if (Linear.Common.Utilities.Utils.UserIsAdmin)
                                        {
                                            try
                                            {
                                                string exeCopy = System.IO.Path.Combine(exeDir, System.IO.Path.GetFileName(licenseFiles[0]));
                                                // The true argument overwrites a license file of the
                                                // same name already in the folder; a failure here is
                                                // ignored and the app data copy is still tried.
                                                System.IO.File.Copy(licenseFiles[0], exeCopy, true);
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                        try
                                        {
                                            string appDataCopy = System.IO.Path.Combine(appDataDir, System.IO.Path.GetFileName(licenseFiles[0]));
                                            System.IO.File.Copy(licenseFiles[0], appDataCopy, true);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        LicenseFileInstaller.Install(licenseFiles[0]);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        Trace.WriteLine(string.Format("checking license..."));
                        // Listed hosts always see the license dialog; other machines see it only
                        // when no valid license loads.
                        if (isIntegration || Linear.Common.Utilities.LicenseInfo.LoadValidLicense() == false)
                        {
                            Trace.WriteLine(string.Format("did not find valid license, showing..."));
                            DialogResult res = ShowLicenseDialog(isIntegration);
                            // Any result other than OK ends startup here, and Main's finally still
                            // writes the exit trace.
                            if (res != DialogResult.OK)
                            {
                                HandleLicenseRejected();
                                return;
                            }
                        }

                        Trace.WriteLine(string.Format("creating application form, and starting..."));
                    }
                }
                // The single argument is compared in upper case, so spy and SPY both open the
                // protocol decoder form.
                if (args.Length == 1 && args[0].ToUpper() == "SPY")
                {
                    OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms.CltProtocolDecode cltProtDec = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms.CltProtocolDecode();
                    Application.Run(cltProtDec);
                }
                else if (args.Length == 1 && args[0].ToUpper() == "LIST")
                {
                    Application.Run(new OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms.CltProtocolLister(Linear.Common.Utilities.Utils.IsInt()));
                }
                else if (args.Length == 1 && args[0].ToUpper() == "PLANE")
                {
                    Application.Run(new OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms.InteractiveSPlane());
                }
                else if (args.Length == 1 && args[0].ToUpper() == "MAIN")
                {
                    Application.Run(new OBDEREN.PRINOMEX.UserInterface.ApplicationShell(false));
                }
                else
                {
                    // Sets the GUI test flag field; the call below passes false for both of its
                    // parameters.
                    if (args.Length == 1 && args[0].ToUpper() == "/GUI_TEST")
                    {
                        _guiTest = true;
                    }

                    Trace.WriteLine(string.Format("running application..."));
                    // Any other argument set reaching here, normally none, starts the main
                    // application.
                    RunApplication(false, false);
                }
                #endregion
            }
            finally
            {
                // _spi is null on the command-line path and when its constructor threw, hence the
                // check.
                if (_spi != null)
                {
                    _spi.Dispose();
                }
                Trace.WriteLine(string.Format("----------------------------------------"));
                Trace.WriteLine(string.Format("exit time: {0}", DateTime.Now));
                // TotalHours gives fractional hours; a run of ninety minutes is logged as 1.5.
                Trace.WriteLine(string.Format("run time in hours: {0}", (DateTime.Now - _startTime).TotalHours));
                Trace.WriteLine("");
                // Flushing makes sure the exit lines reach the trace file before the process ends.
                Trace.Flush();
            }
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Set when the single argument is /GUI_TEST in any letter case.
        /// </summary>
        private static bool _guiTest = false;

        #endregion

        #region Callbacks

        /// <summary>
        /// Returning null tells the runtime this handler did not resolve the assembly, so the load
        /// fails as it would without the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnTelemetry(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IPmbusTransport transport) { }

        #endregion

        #region CLTApp / GUIApp
        /// <summary>
        /// Implements IScriptLog for the command-line script step, which passes an instance of it
        /// to mRunI2CFile.
        /// </summary>
        public class ScriptLog : OBDEREN.PRINOMEX.UserInterface.Dialogs.IScriptLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void clearLog()
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void setLogStatus(OBDEREN.PRINOMEX.UserInterface.Dialogs.eLogStatus status)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void appendLogText(string text)
            {

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void updateLog()
            {

            }
        }

        /// <summary>
        /// Used by Main when the foreground window belongs to a LorveRia process, to open a console
        /// of its own.
        /// </summary>
        private class ConsoleAllocator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool IsValidHandle(IntPtr handle)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void Allocate()
            {
            }
        }
        #endregion

        #region Private methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void HandleLicenseRejected() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static System.Windows.Forms.DialogResult ShowLicenseDialog(bool isIntegration) {
            return DialogResult.OK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PublishException(System.Exception excp)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ParseProjectStructureFromFile(string fileName, ref string message, ref Linear.Common.ProjectConfig.V3.ProjectConfig project)
        {
            try
            {
                OBDEREN.PRINOMEX.Suites.KitchenSink.Programmer.ProjectFileReader f = new OBDEREN.PRINOMEX.Suites.KitchenSink.Programmer.ProjectFileReader();
                bool ok = f.ParseProjectFromFile(fileName, out project, out message);
                // The message is traced after every parse, successful or not, so the log always
                // shows what the reader reported.
                System.Diagnostics.Trace.WriteLine(string.Format("error message -- [{0}]", message));
                return ok;
            }
            catch (Exception e)
            {
                // An exception becomes a false result; every caller in Main then throws with the
                // message, which may be the empty string it started with.
                System.Diagnostics.Trace.WriteLine(string.Format("can't parse project file [{0}]: [{1}]", fileName, e.Message));
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ushort ReadWord(Linear.Common.Interfaces.ISmBusUtil smBus, byte address, ushort command)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteWord(Linear.Common.Interfaces.ISmBusUtil smBus, byte address, ushort data) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePagedWord(Linear.Common.Interfaces.ISmBusUtil smBus, byte address, ushort page, ushort data) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetTargetAddress(byte address) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Linear.common.mh.LabInterfaces.NvmBlockProgramming ReadNvmBlock(byte address, bool readAll) {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteResult(string result)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnProgrammingStatusUpdate(OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.ProgramingStatus status)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowError(string message)
        {
            Environment.ExitCode = -1;
            Console.WriteLine(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<string> FindFiles(string folder, string pattern) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckLicenseAtStartup()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsAbortRequested()
        {
            bool abortBool = true;

            return abortBool;
        }

        #endregion

        #region Event Callbacks

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("unhandled UI thread exception: " + e.Exception.ToString());
            System.Diagnostics.Trace.Flush();
            PublishException(e.Exception);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int WriteCrashReport()
        {
            int retVal = 0;
            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunApplication(bool restart, bool guiTest) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterDomainUnload()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, ControlAppDomain = true)]
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HandleApplicationEvent(object sender, EventArgs e) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e) { }
        #endregion
    }
}
