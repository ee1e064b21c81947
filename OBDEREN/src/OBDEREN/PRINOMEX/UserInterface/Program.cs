/*
 * Starts the program: the static constructor sets culture, crash handling and loading of embedded
 * assemblies, and Main then either runs one command-line job or brings up the GUI. With two or
 * more arguments, Main parses the options and works against a dongle: it lists dongles, bootloads
 * a hex file, snaps telemetry, runs an I2C script, dumps NVM, or turns a project into an ICT hex
 * file and programs or verifies it, then exits with 0, or with -1 through ExitWithMsg. Otherwise
 * it checks the single instance, logging permission, admin rights, temp folders, dongle firmware
 * and licensing, may open an R&D window for a lone argument, and runs the shell behind a splash.
 * DecodeProjectFile fills the container's config state and hierarchy, which the export and
 * programming calls then read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using LorveRia;
using LorveRia.Shell;
using OBDEREN.PRINOMEX;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.Domain;
using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using Linear.Common.Interfaces;
using Linear.common.mh.LabInterfaces;
using OBDEREN.PRINOMEX.UserInterface;
using Linear.Common.Hardware;
using Linear.Common.Hardware.Ftd;
using Linear.Common.Utilities;


namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    static partial class Program
    {        
        static string[] Ids = new string[] {UserUtility.baseKeytext1, UserUtility.baseKeytext2, UserUtility.baseKeytext3};
        /// <summary>
        /// Project files of the ICT run. CleanupRunIctProcedure clears this list.
        /// </summary>
        static List<string> _projectFiles = new List<string>();        
        /// <summary>
        /// Hex streams of the ICT run, keyed by name. CleanupRunIctProcedure disposes every stream
        /// and empties the map.
        /// </summary>
        static Dictionary<string, MemoryStream> _hexStreams = new Dictionary<string, MemoryStream>();
        /// <summary>
        /// CleanupConverToIctThread aborts this thread and sets it back to null.
        /// </summary>
        static Thread _converToICTThread = null;
        /// <summary>
        /// CleanupRunIctProcedure aborts this thread and sets it back to null.
        /// </summary>
        static Thread _runICTFilesThread = null;
        /// <summary>
        /// Held for the whole of Main so the single-instance check stays in force; it is disposed
        /// in Main's finally.
        /// </summary>
        private static Linear.Common.Utilities.SingleProgramInstance _spi;

        // Global data
        static Version LATEST_FIRMWARE_VERSION = new Version(0, 1);

        /// <summary>
        /// Set only outside automation mode; Main's finally measures the run time in hours from
        /// this value.
        /// </summary>
        static DateTime _startTime;

        /// <summary>
        /// Set by a lone /GUI_TEST argument and passed to StartShell when the main window starts.
        /// </summary>
        static bool _guiTest = false;

        // The one-word arguments that open the R&D windows and the GUI test mode.
        const string kWizardFormCommandLine = "LIST";
        const string kFormMakerCommandLine = "MAIN";
        const string kGuiTestMode = "/GUI_TEST";

        /// <summary>
        /// Stays null until automation mode parses the command line; Log checks for null before it
        /// reads the log file path.
        /// </summary>
        static LorveRia.Shell.CommandLineOptions _commandLineOptions;

        /// <summary>
        /// Runs before Main, so the ThreadException and UnhandledException handlers and the
        /// AssemblyResolve hook are already in place when the first form or embedded assembly is
        /// used. OleRequired comes first because WinForms drag-and-drop and clipboard need OLE on
        /// this thread. The invariant culture makes numbers format with a '.' decimal point
        /// whatever the machine's locale is; Main sets it again before the GUI starts.
        /// </summary>
        static Program()
        {
            Application.OleRequired();
            Application.EnableVisualStyles();
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += delegate(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e) { };
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += new ThreadExceptionEventHandler(application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Script log for command-line script runs, where there is no log window: the script's
        /// text is reported through Log.
        /// </summary>
        public class programScriptLog : IScriptLog
        {
            public void clearLog() { }

            public void setLogStatus(eLogStatus status)
            {
            }

            public void appendLogText(string text)
            {
                // Every line the script writes goes through Log, so it shows on the console, in
                // the trace and in the -log file.
                Log(text);
            }
            public void updateLog() { }
        }


        /// <summary>
        /// WinForms and the OLE set up in the static constructor need a single-threaded apartment.
        /// Main runs one command-line job and exits when there are two or more arguments. Otherwise
        /// it goes through the startup checks and licensing and then runs the GUI. The finally
        /// below disposes the single-instance guard and flushes the trace on any return.
        /// </summary>
        [STAThread]
        internal static void Main(string [] args)
        {
            // This will make the app fail the licensing check situated in there.
            System.ComponentModel.LicenseManager.Validate(typeof(Ribbon));

            try
            {
                //
                // Makes RSA persist xml key to users/machine/appdata folder according to driver rights of machine
                System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = true;

                // cmdLineArgs can be replaced by an empty array below, while args keeps the
                // arguments as given; the checks for the doGui flag and for the R&D windows read
                // args.
                string[] cmdLineArgs = args;

                //
                // Spit out arguments for diag
                if (cmdLineArgs.Length > 0)
                {
                    int i;
                    for (i = 0; i < cmdLineArgs.Length; i++)
                    {
                        Trace.WriteLine(String.Format("cmdLineArgs {0} {1}", i, cmdLineArgs[i]));
                    }
                }

                //
                // Support for a set of command lines that can be used to for internal automation purposes.
                bool automationMode = cmdLineArgs.Length > 1;
                // Two or more arguments mean a command-line job. A single argument, such as LIST
                // or /GUI_TEST, still leads to the GUI path.
                if (automationMode)
                {
                    // The arguments are joined with underscores, for example {"a","b"} gives
                    // "a_b". When that text occurs inside the executable path, the arguments are
                    // taken to be part of the path and dropped.
                    string guiModeAutomationCommands = string.Join("_", cmdLineArgs);
                    Trace.WriteLine(string.Format("Command Line is: {0}", guiModeAutomationCommands));

                    //
                    // Arguments that are part of our own executable path are ignored.
                    if (Application.ExecutablePath.IndexOf(guiModeAutomationCommands) > -1)
                    {
                        cmdLineArgs = new string[0];
                        automationMode = false;
                    }
                }

                //
                // Spit out arguments for diag
                if (cmdLineArgs.Length > 0)
                {
                    int i;
                    for (i = 0; i < cmdLineArgs.Length; i++)
                    {
                        Trace.WriteLine(String.Format("cmdLineArgs {0} {1}", i, cmdLineArgs[i]));
                    }
                }


                bool isSingleInstance;
                // Automation runs skip the single-instance check and the log files, so several of
                // them can run side by side.
                if (!automationMode)
                {
                    isSingleInstance = true;
                    try
                    {
                        _spi = new Linear.Common.Utilities.SingleProgramInstance();
                        // A second instance is only traced here; startup carries on.
                        if (!_spi.IsSingleInstance)
                        {
                            isSingleInstance = false;
                            Trace.WriteLine("Only One Instance Allowed");
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("SingleProgramInstance exception", e.ToString());
                    }
                    if (isSingleInstance)
                    {
                        bool fileCreated = false;
                        // The trace log is set up only when this call reports fileCreated as true.
                        // The next call sets the same flag again for the dongle log.
                        string fpath = Linear.Common.SpecialDirectories.CreateAndGetAppDataFile(@"Logs\PMBus_Log.txt", true, ref fileCreated);
                        if (fileCreated)
                        {
                            Utils.SetupTraceLog(fpath);
                        }

                        string dongleLogPath = Linear.Common.SpecialDirectories.CreateAndGetAppDataFile(@"Logs\Dongle_LogV2.txt", true, ref fileCreated);
                        if (fileCreated)
                        {
                            Utils.SetupDongleLog(dongleLogPath);
                        }
                    }

                    _startTime = DateTime.Now;
                    Trace.WriteLine(String.Format("START MAIN ---------------------------"));
                }

                Trace.WriteLine(String.Format("ApplicationProductVersion {0} {1} {2}", Application.ProductVersion, Application.ExecutablePath, DateTime.Now));
                Trace.WriteLine(string.Format("SystemVersion"));

                // For bootloading and for XML, it doesn't require querying dongles.
                global::PRINOMEX.PropertyStuff.AppPreferences.DetectXmlDevices();


                //
                // See if we are running inside of Wine environment (Mac OS)
                // Skip doing Licensing stuff if running under wine environment.
                bool _runngInWine = false;
                try
                {
                    // When no explorer process is found, the program assumes it is running under
                    // Wine. A failure to list processes leaves the flag false.
                    Process[] processes = Process.GetProcessesByName("explorer");
                    _runngInWine = (processes.Length == 0); // explorer not running = wine
                }
                catch (Exception){}
                // Under Wine, the host-name lookup for integration-contractor machines further
                // down is skipped.
                global::PRINOMEX.PropertyStuff.AppPreferences.Instance.RunningInWine = _runngInWine;


                // If this is the first run, prompt asking if we can save data
                string keyLocation = String.Format(Utils.AppRegistryBaseKey.Substring(1));
                // CreateSubKey opens the key under HKEY_CURRENT_USER, or creates it on first run.
                Microsoft.Win32.RegistryKey loggingKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyLocation);
                int keyValue = 0;

                // Only a string value is parsed. A missing value, a value of another type or text
                // that is not a number leaves keyValue at 0, so the question is asked again.
                object flagTest = (object)loggingKey.GetValue(@"loggingPermission", (object)0);
                if (flagTest is string)
                {
                    try
                    {
                        keyValue = int.Parse(flagTest as string);
                    }
                    catch (Exception) { }
                }
                if (keyValue < 1)
                {
                    // Yes stores "1", so the question is not asked on later runs. No ends Main at
                    // once, before any job or window starts.
                    if (DialogResult.Yes == ShowAskLoggingPermissionDialog())
                    {
                        loggingKey.SetValue("loggingPermission", ((int)1).ToString());
                    }
                    else return;
                }


                Trace.WriteLine("Location of our assembly is: ");


                if (automationMode)
                {
                    bool succeeded = true;
                    try
                    {
                        // The process that owns the foreground window decides where output goes.
                        // When the sweeper is in front, the run gets a console of its own;
                        // otherwise it attaches to the shell's console.
                        IntPtr ptrhld = GetForegroundWindow();
                        int intProcId;
                        GetWindowThreadProcessId(ptrhld, out intProcId);
                        Process proc = Process.GetProcessById(intProcId);
                        if (proc.ProcessName == "ICClosingSweeper")
                        {
                            ForegroundProcessHelper.BringToFront();
                        }
                        else
                        {
                            HandleForegroundWindow();
                        }

                        bool doGui = !((args.Length == 1) && (args[0].ToUpper() == kWizardFormCommandLine));

                        if (doGui)
                        {
                            _commandLineOptions = new LorveRia.Shell.CommandLineOptions();
                            Plossum.CommandLine.CommandLineParser parser = new Plossum.CommandLine.CommandLineParser(_commandLineOptions);
                            parser.Parse();

                            // The log file is truncated here and gets a header line. Every later
                            // Log call appends to it.
                            if (!string.IsNullOrEmpty(_commandLineOptions.OutputLogFile))
                            {
                                using (StreamWriter writer = new StreamWriter(_commandLineOptions.OutputLogFile, false))
                                {
                                    writer.WriteLine("This is a new version of the program: this is pmbus-cmd (" + DateTime.Now);

                                }
                            }

                            Log(parser.UsageInfo.GetHeaderAsString(78));
                            // On a parse error, the errors are logged and the process ends with
                            // code -1 before any option is acted on.
                            if (parser.HasErrors)
                            {
                                // Display the summarized command line usage
                                Log(parser.UsageInfo.GetErrorsAsString(78));
                                DestroyIcProgramsShutdown();
                                // Exit code -1 for parse errors, as for ExitWithMsg; the other
                                // early exits in this block use 0.
                                Environment.Exit(-1);
                                return; // Exit the program
                            }

                            // part of the setup process, the installer will need to know the serial number
                            if (_commandLineOptions.QueryDongles)
                            {
                                int i = 1;
                                foreach (USBDevice.DongleEnumEntry entry in USBDevice.DonglesConnected)
                                {
                                    Log(string.Format(@"[{0}] s/n: {1}, type: {2}, port: {3}, desc: {4}", i, entry.SerialNumber, entry.DongleType1, entry.ComPort, entry.Description));
                                    i++;
                                }
                                DestroyIcProgramsShutdown();
                                Environment.Exit(0);
                                return; // Exit the program
                            }


                            // The dongle is opened only to check its type and is closed again
                            // before bootloading. A dongle of the wrong type throws, and the catch
                            // turns that into ExitWithMsg with exit code -1. When bootloading
                            // succeeds, the finally exits with 0.
                            if (!string.IsNullOrEmpty(_commandLineOptions.BootloadHexFile))
                            {
                                OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport dongleTransport =
                                    OBDEREN.PRINOMEX.Domain.Protocols.SmBus.CltSmbusTransportFactory.CreateReal();
                                try
                                {
                                    if (!File.Exists(_commandLineOptions.BootloadHexFile))
                                    {
                                        ExitWithMsg(String.Format("Unable to find hexfile file: {0}", _commandLineOptions.BootloadHexFile));
                                    }

                                    dongleTransport.Connect();

                                    if (!dongleTransport.DongleIsDc1613Type)
                                        throw new Exception("Locate DC1613 dongle (DC1634 or DC2218 dongle not equiversent)");

                                    dongleTransport.Disconnect();

                                    Log("Bootload of hex file:", _commandLineOptions.BootloadHexFile);
                                    // The bootloader opens the DC590 itself (DC590Library hands out the older USBDevice).
                                    DongleBootloader.BootloadHexFile(_commandLineOptions.BootloadHexFile, new Dc590Device(), null);
                                }
                                catch (Exception e)
                                {
                                    ExitWithMsg("Error during execution: " + e.ToString());
                                }
                                finally
                                {
                                    DestroyIcProgramsShutdown();
                                    Environment.Exit(0);
                                }
                                return; // Exit the program
                            }


                            // Stores the serial number in the preferences, where the DC590 open
                            // calls read it.
                            if (!string.IsNullOrEmpty(_commandLineOptions.DongleSerial))
                            {
                                global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DongleSerialNum = _commandLineOptions.DongleSerial;
                            }

                            // Help. Not sure its complete, but let's give the help they expect to see.
                            if (_commandLineOptions.Help)
                            {
                                string s = parser.UsageInfo.GetOptionsAsString(78);
                                Log(s);
                                Log(_commandLineOptions.GetUsageExamplesAsString());
                            }

                            if (_commandLineOptions.RandomValidationFolder != null)
                            {
                                AutovalidateTools(_commandLineOptions.RandomValidationFolder);
                            }

                            // A project file is required; without one the process exits with -1
                            // before the dongle is touched.
                            if (_commandLineOptions.SnapTelemetry != null)
                            {
                                if (_commandLineOptions.ProjectFile == null) { ExitWithMsg("Must supply a project file when using --snap-telemetry"); }


                                string comment = _commandLineOptions.Comment;
                                OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport dongleTransport =
                                    OBDEREN.PRINOMEX.Domain.Protocols.SmBus.CltSmbusTransportFactory.CreateReal();

                                // Building the container and then injecting its current config
                                // state and hierarchy makes DecodeProjectFile, the chip loop and
                                // the poll thread all work on the same two objects.
                                UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                                StructureMap.ObjectFactory.InjectStub(typeof(IProjectConfigState), StructureMap.ObjectFactory.GetInstance<IProjectConfigState>());
                                StructureMap.ObjectFactory.InjectStub(typeof(IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>());

                                try
                                {
                                    dongleTransport.Connect();

                                    if (!string.IsNullOrEmpty(_commandLineOptions.ProjectFile))
                                    {
                                        if (!File.Exists(_commandLineOptions.ProjectFile))
                                        {
                                            ExitWithMsg(String.Format("Unable to find project file: {0}", _commandLineOptions.ProjectFile));
                                        }

                                        Log("Loaded project file:", _commandLineOptions.ProjectFile);

                                        string projectFile = _commandLineOptions.ProjectFile;


                                        ProjectConfig newProjectConfig = null;
                                        string errMsg = string.Empty;
                                        bool success = DecodeProjectFile(projectFile, ref errMsg, ref newProjectConfig);
                                        if (!success) { throw new Exception(errMsg); }


                                        // One PMBus transport, built over the dongle's SMBus
                                        // transport, is shared by every chip in the loaded
                                        // project.
                                        var ptf = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusTransportFactory.CreateRealTransport();
                                        ptf.SetSmbusTransport(dongleTransport);

                                        // Loop over all the chips in the project and update them to our chosen type
                                        foreach (var chip in StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>().AllUnumberChips)
                                        {
                                            chip.Transport = ptf; // share the transport with chips so pmbus.sendbyte works
                                        }
                                    }


                                    // The poll thread reads the same hierarchy the project was
                                    // decoded into and polls and logs telemetry for the
                                    // SnapTelemetry argument, with the comment. The dongle is
                                    // disconnected in the finally whether polling succeeds or
                                    // throws.
                                    var pollThread = new global::PRINOMEX.Engine.TelemetryPollThread(TelemDlgt);
                                    pollThread.Initialize(null, StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>(), null);
                                    pollThread.PollAndLogTelemetry(_commandLineOptions.SnapTelemetry, comment);
                                }
                                finally
                                {
                                    dongleTransport.Disconnect();
                                }
                            }


                            if (_commandLineOptions.RunScript != null)
                            {
                                OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport dongleTransport =
                                    OBDEREN.PRINOMEX.Domain.Protocols.SmBus.CltSmbusTransportFactory.CreateReal();
                                try
                                {
                                    // The dongle is connected before the script file is checked. A
                                    // missing file ends the process through ExitWithMsg.
                                    dongleTransport.Connect();

                                    if (!File.Exists(_commandLineOptions.RunScript))
                                    {
                                        ExitWithMsg(String.Format("Unable to find script file: {0}", _commandLineOptions.RunScript));
                                    }
                                    Log("Running script:", _commandLineOptions.RunScript);
                                    // Have to make this so it can find the chips.
                                    UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                                    StructureMap.ObjectFactory.InjectStub(typeof(IProjectConfigState), StructureMap.ObjectFactory.GetInstance<IProjectConfigState>());
                                    StructureMap.ObjectFactory.InjectStub(typeof(IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>());

                                    if (!string.IsNullOrEmpty(_commandLineOptions.ProjectFile))
                                    {
                                        if (!File.Exists(_commandLineOptions.ProjectFile))
                                        {
                                            ExitWithMsg(String.Format("Unable to find project file: {0}", _commandLineOptions.ProjectFile));
                                        }

                                        Log("Loaded project file:", _commandLineOptions.ProjectFile);

                                        string projectFile = _commandLineOptions.ProjectFile;


                                        ProjectConfig newProjectConfig = null;
                                        string errMsg = string.Empty;
                                        bool success = DecodeProjectFile(projectFile, ref errMsg, ref newProjectConfig);
                                        if (!success) { throw new Exception(errMsg); }


                                        var ptf = OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusTransportFactory.CreateRealTransport();
                                        ptf.SetSmbusTransport(dongleTransport);



                                        // Loop over all the chips in the project and update them to our chosen type
                                        foreach (var chip in StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>().AllUnumberChips)
                                        {
                                            chip.Transport = ptf; // share the transport with chips so pmbus.sendbyte works
                                        }
                                    }


                                    bool shouldUseAddress7Bit = (_commandLineOptions.TargetAddress7Bit != 255); //If 255 pass false and use the broadcast/straw/address
                                    // The script runs over the raw SMBus transport, with the
                                    // hierarchy for chip lookup. Its output goes through
                                    // programScriptLog to Log.
                                    succeeded = I2CLowLevelTool.mRunI2CFile(dongleTransport, _commandLineOptions.RunScript,
                                        false,
                                        new programScriptLog(),
                                        false,
                                        StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>(),
                                        shouldUseAddress7Bit, _commandLineOptions.TargetAddress7Bit);
                                }
                                finally
                                {
                                    dongleTransport.Disconnect();
                                }

                                // A failed script becomes an exception; the outer catch turns it
                                // into ExitWithMsg with exit code -1.
                                if (!succeeded)
                                {
                                    throw new Exception("Internal error.");
                                }
                            }

                            // A memory dump takes priority. When DumpAll is given, the
                            // project-file branch below is not taken, even if a project file is
                            // given too.
                            if (_commandLineOptions.DumpAll != null)
                            {
                                try
                                {
                                    if (_commandLineOptions.TargetAddress == null)
                                    {
                                        ExitWithMsg("Must supply either an address or pmbus name");
                                    }

                                    // refresh is true, so the block is read from the device
                                    // through the dongle and not decoded from field data.
                                    NvmBlockProgramming blockDevice = getTheNvmBlockProgrammingObject(_commandLineOptions.TargetAddress7Bit, true);
                                    using (StreamWriter writer = new StreamWriter(_commandLineOptions.DumpAll, false))
                                    {
                                        // The address is written as lower-case hex with at least
                                        // two digits; for example, address 0x4F gives "Device
                                        // Address = 4fh,".
                                        writer.WriteLine("Device Address = {0:x2}h, ", _commandLineOptions.TargetAddress7Bit);


                                        ushort[] data = blockDevice.Data;
                                        ushort packingCode = blockDevice.PackingCode;

                                        writer.WriteLine("IndexInHex:Data");

                                        writer.WriteLine(string.Format("Packing Code: 0x{0:X2}", packingCode));
                                        writer.WriteLine(string.Format("Number Words: 0x{0:X2}", data.Length));

                                        for (int i = 0; i < data.Length; i++)
                                        {
                                            // X2 sets a minimum of two digits, so index 10 holding
                                            // word 0x00AB gives "0x0A:0xAB", and word 0x1234 keeps
                                            // all four digits: "0x0A:0x1234".
                                            writer.WriteLine(String.Format("0x{0:X2}:0x{1:X2}", i, data[i]));
                                        }
                                    }

                                    Log("Memory successfully dumped to :", _commandLineOptions.DumpAll);
                                }
                                catch (Exception forensicsException)
                                {
                                    Trace.WriteLine("--memory-dump caught exception: ", forensicsException.ToString());
                                    ExitWithMsg("Error: " + forensicsException.ToString());
                                }
                            }
                            else if (_commandLineOptions.ProjectFile != null)
                            {
                                // A project file on its own is not a job. At least one of program,
                                // verify, script or snap-telemetry must go with it, or the process
                                // exits with -1.
                                if (!_commandLineOptions.Program
                                    && !_commandLineOptions.Verify
                                    && (_commandLineOptions.RunScript == null)
                                    && (_commandLineOptions.SnapTelemetry == null)
                                    )
                                {
                                    ExitWithMsg("Must specify either --plan and/or --verify or --script or --snap-telemetry to use a project configuration file");
                                }

                                if (_commandLineOptions.Program || _commandLineOptions.Verify)
                                {
                                    UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                                    StructureMap.ObjectFactory.InjectStub(typeof(IProjectConfigState), StructureMap.ObjectFactory.GetInstance<IProjectConfigState>());
                                    StructureMap.ObjectFactory.InjectStub(typeof(IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>());
                                    


                                    //
                                    // Convert the project file into an ICT HEX programming file and run it.
                                    //
                                    if (!File.Exists(_commandLineOptions.ProjectFile))
                                    {
                                        ExitWithMsg(String.Format("Unable to find project file: {0}", _commandLineOptions.ProjectFile));
                                    }

                                    Log("Loaded project file:", _commandLineOptions.ProjectFile);

                                    OBDEREN.PRINOMEX.Workspace.IProjectRepository mgr = StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Workspace.IProjectRepository>();
                                    string projectFile = _commandLineOptions.ProjectFile;

                                    ProjectConfig newProjectConfig = null;
                                    string errMsg = string.Empty;
                                    // Decoding fills the injected config state and hierarchy. The
                                    // export and the transport lookup below read them from the
                                    // container.
                                    bool success = DecodeProjectFile(projectFile, ref errMsg, ref newProjectConfig);
                                    if (!success) { throw new Exception(errMsg); }

                                    //Save a hex file
                                    string filePath = Path.ChangeExtension(_commandLineOptions.ProjectFile, ".HEX");

                                    IProjectHierarchy projectHierarchy = StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>();
                                    IProjectConfigState cfgState = StructureMap.ObjectFactory.GetInstance<IProjectConfigState>();
                                    global::PRINOMEX.Persistence.PersistedProject persistedProj = new global::PRINOMEX.Persistence.PersistedProject(filePath,
                                            projectHierarchy, cfgState);
                                    mgr.ExportProjectToICTProgrammingHexFile(persistedProj);


                                    Log(string.Format("MAKE sure your .HEX files are in update format, use Edit | PreferencesSpecial Directories | Programming Files", filePath));
                                    Log(string.Format("Running ICT download and/or verify for {0}", filePath));

                                    OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.ProcessingLog doStatus =
                                    new OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.ProcessingLog();


                                    // The programming traffic uses the SMBus transport of the
                                    // project's first chip, wrapped in SmBusLoggerTee.
                                    OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport comm = projectHierarchy.FirstChip.Transport.SmBusTransport;
                                    OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport commLogger = new OBDEREN.PRINOMEX.Domain.Protocols.SmBus.SmBusLoggerTee(comm);

                                    // Get the file into a stream. 
                                    using (MemoryStream hexOutputStream = new MemoryStream())
                                    {
                                        // The whole exported hex file is copied into memory and
                                        // then rewound to position 0, so that the processor reads
                                        // it from the first byte.
                                        using (BinaryReader reader = new BinaryReader(new FileStream(filePath, FileMode.Open)))
                                        {
                                            while (reader.PeekChar() != -1)
                                            {
                                                hexOutputStream.WriteByte(reader.ReadByte());
                                            }
                                        }
                                        hexOutputStream.Flush();
                                        hexOutputStream.Seek(0u, SeekOrigin.Begin);

                                        // The Program flag chooses what the processor does; with
                                        // only -v, Program is false.
                                        OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.OemFileProcessor.RunLTICTProgrammingHexFile(commLogger,
                                            hexOutputStream, doStatus,
                                            _commandLineOptions.Program,
                                            UpdateICHexStatusTextAndMaybeCode,
                                            false);
                                    }


                                    // When both program and verify are asked for, Program is true,
                                    // so the result is reported as Loading or PROG_FAIL.
                                    bool verifying = !_commandLineOptions.Program;
                                    if (doStatus.LogStatus == eLogStatus.Success)
                                    {
                                        string verifyingStatus = verifying ? "Verifying" : "Loading";
                                        var item = string.Format("ICT Download success!!! - {0} - SUCCESS", verifyingStatus);
                                        TestInfo(item);
                                    }
                                    else
                                    {
                                        string verifyingStatus = verifying ? "VERIFY_FAIL" : "PROG_FAIL";
                                        string failureState = string.Format("ICT Download Failed with code: {0}", verifyingStatus);
                                        Log(doStatus.LogText);
                                        // A failed download logs the processor's text and exits
                                        // with -1.
                                        ExitWithMsg(failureState);
                                    }
                                }
                            }


                            // Safely exit here without letting any other code run
                            DestroyIcProgramsShutdown();
                            Environment.Exit(0);
                            return;
                        }
                    }
                    catch (Exception exc)
                    {
                        Trace.WriteLine("Exception in main", exc.ToString());
                        ExitWithMsg(exc.ToString());
                        return;
                    }

                    if (!succeeded)
                    {
                        ExitWithMsg("Error, unable to start IC Programming App");
                    }
                }


                Trace.WriteLine(string.Format("END MAIN-----------------------LorveRia.exe version"));
                Trace.WriteLine(string.Format("                              GUI Running as admin:"));
                // The admin flag is stored in the preferences and also decides, below, whether the
                // temp folders are reset and how dongles are searched for.
                bool systemAdmin2 = Utils.UserIsAdmin;
                global::PRINOMEX.PropertyStuff.AppPreferences.Instance.UserIsAdmin = systemAdmin2;

                Trace.WriteLine(string.Format("Checking if user is admin....(admin: {0})", systemAdmin2? "" : "Not"));
                // Only non-admin users on Windows 7 or Vista get this warning; it does not stop
                // startup.
                if ((systemAdmin2 == false) && (Utils.IsOsWin7OrVista == true))
                {
                    string rtfStuff = @"{\rtf1\ansi\deff0 \par " +
                        @"As you are currently not logged in with administrative privileges, " + CommonResources.GuiName + @" may not be able to store configuration settings. Please try running as Administrator if you encounter problems."
                        + @"\par " + "}";
                    CustomRtfMessageBox.Show("Non-Administrator Login Detected", rtfStuff, "OK");
                }

                //
                // Set globalization stuff to invariant so there is no internationalizing now, today. All is neutral
                // All the floats formatted with math culture of stuff
                Trace.WriteLine(Thread.CurrentThread.CurrentCulture.ToString());
                Trace.WriteLine(Thread.CurrentThread.CurrentUICulture.ToString());
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                Application.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

                Trace.WriteLine(String.Format("Closing ICP sweeper if running...."));


                //
                // Make sure we can create our temporary files
                bool canWriteTempFiles = false;
                // GetTempFileName creates an empty file in the temp folder, and opening it for
                // writing tests the permission. Any failure leaves the flag false and shows a
                // message, but startup goes on.
                try
                {
                    // just see if you even have permissions to write files in the temp directory
                    // if you do get permissions, then fine, if you get an exception thrown, tell user.
                    using (File.OpenWrite(Path.GetTempFileName()))
                    {
                    }
                    canWriteTempFiles = true;
                }
                catch (System.Security.SecurityException exe)
                {
                    Log(exe.Message);
                }
                catch (Exception) { }

                if (!canWriteTempFiles)
                {
                    MessageBox.Show(string.Format("{0} is unable to create temporary files in {1}.", CommonResources.GuiName, Path.GetTempPath()));
                }


                //
                // Check for access to our temporary files directory
                if (systemAdmin2)
                {
                    Trace.WriteLine(String.Format("maybe delete a folder..."));
                    string tempPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    tempPath = Path.Combine(tempPath, UserInterfaceRegistry.kAppLocalTemporaryFolder);

                    if (Directory.Exists(tempPath))
                    {
                        try
                        {
                            Trace.WriteLine(String.Format(@"Attempting delete..."));
                            Directory.Delete(tempPath, true);
                        }
                        catch { /* delete may not be allowed */ }
                    }


                    Trace.WriteLine(String.Format("maybe copy a .LIC file..."));
                    tempPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), UserInterfaceRegistry.kAppLocalTemporaryFolder);
                    if (Directory.Exists(tempPath))
                    {
                        try
                        {
                            Trace.WriteLine(String.Format(@"Attempting delete..."));
                            Directory.Delete(tempPath, true);
                        }
                        catch { /* delete may not be allowed */ }
                    }
                    if (!Directory.Exists(tempPath))
                    {
                        Trace.WriteLine(String.Format(@"Attempting create..."));
                        Directory.CreateDirectory(tempPath);
                    }
                }

                MigrateLicenseToAesAndAccessControlThenDeleteAndRemove();

                bool fCheckForDongle = true;
                Utils.CloseSetupCloseDialogIfPresent();
                string dongleMessage = @"{\rtf1\ansi\deff0 \par Please check the connected dongle.\par }";

                bool fDongleFound = false;
                bool fDongleChecked = false;
                // This call sets fDongleFound when a DC590 opens. The message appears when that
                // dongle's firmware is older than LATEST_FIRMWARE_VERSION or its reply cannot be
                // read.
                bool showDongleMessage = CheckDongleFirmware(ref fDongleFound, ref fDongleChecked);
                if (showDongleMessage)
                {
                    CustomRtfMessageBox.Show("Dongle Check", dongleMessage, "Continue");
                }

                // Check to see if any dongles are connected
                Trace.WriteLine(String.Format("Checking for connected dongles...."));
                // Searched for only when the firmware check opened no DC590. Admins enumerate
                // every connected dongle; others try to open a DC590 with the stored serial
                // number, and any error counts as not found.
                if (!fDongleFound)
                {
                    if (systemAdmin2)
                    {
                        List<USBDevice.DongleEnumEntry> dongles = USBDevice.DonglesConnected;
                        Trace.WriteLine(String.Format("Dongles connected: {0}", dongles.Count));
                        fDongleFound = dongles.Count > 0;
                    }
                    else
                    {
                        Trace.WriteLine("Checking for DC590 dongle....");
                        try
                        {
                            USBDevice dc590 = USBDevice.CreateDC590();
                            if (dc590.OpenCheckForDC590AndClose(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DongleSerialNum))
                            {
                                fDongleFound = true;
                            }
                        }
                        catch (Exception) { }
                    }
                }

                //
                // skip this part if we're using the ICPROG dongle
                string[] integrationContractorMachineNames = new string[] {
                    "ic-station01.example", "ic-station02.example", "ic-station03.example", "ic-station04.example", "ic-station05.example", "ic-station06.example", "ic-station07.example" };
                bool isIntegrationContractor = false;

                // The host name matches when it contains any listed name as a substring. Under
                // Wine the lookup is skipped, and the machine is never treated as an integration
                // contractor.
                if (!global::PRINOMEX.PropertyStuff.AppPreferences.Instance.RunningInWine)
                {
                    string hostName = System.Net.Dns.GetHostEntry("").HostName;//System.Net.Dns.GetHostName(); for Mono compatibility
                    foreach (string icName in integrationContractorMachineNames)
                    {
                        if (hostName.Contains(icName))
                        {
                            isIntegrationContractor = true;
                            break;
                        }
                    }
                }

                // An integration-contractor machine always goes through the licence check, even
                // with a dongle. On any other machine a found dongle skips it.
                if (isIntegrationContractor == true)
                {
                    fCheckForDongle = true;
                }
                else if (fCheckForDongle && fDongleFound)
                {
                    fCheckForDongle = false; // This disables checking for a license file on disk
                }


                if (fCheckForDongle)
                {
                    string executableAssemblyLocation = Path.GetDirectoryName(Application.ExecutablePath);
                    string appDataFolder = Linear.Common.SpecialDirectories.OBDERENAppDataFolder;
                    Trace.WriteLine(string.Format("License Check for IC, or test systems with XML port or LIC file starting now...."));

                    // Check for a LIC file on disk and load it
                    try
                    {
                        // The folders next to the program are searched only when no .lic file is
                        // beside the executable and none is in the app-data folder. The parent is
                        // the executable folder minus its last part; for example, C:\Apps\Tool
                        // gives C:\Apps. License and Licenses are searched first, with subfolders,
                        // then LicenseFiles, then the whole parent. The first file found is copied
                        // beside the executable when the user is an admin, then into app data, and
                        // loaded. Every error here is swallowed.
                        if (Directory.Exists(executableAssemblyLocation) && Directory.GetFiles(executableAssemblyLocation, "*.lic").Length == 0)
                        {
                            if (!Directory.Exists(appDataFolder) || Directory.GetFiles(appDataFolder, "*.lic").Length == 0)
                            {
                                Trace.WriteLine(string.Format("Looking for LIC file in {0}", executableAssemblyLocation));
                                string parentFolder = executableAssemblyLocation.Substring(0, executableAssemblyLocation.LastIndexOf(@"\"));
                                List<string> licenseFiles = new List<string>();
                                string searchFolder = Path.Combine(parentFolder, "License");
                                if (Directory.Exists(searchFolder))
                                {
                                    Trace.WriteLine(string.Format("Looking for LIC file in {0}", searchFolder));
                                    licenseFiles.AddRange(Search(searchFolder, "*.lic"));
                                }
                                searchFolder = Path.Combine(parentFolder, "Licenses");
                                if (Directory.Exists(searchFolder))
                                {
                                    Trace.WriteLine(string.Format("Looking for LIC file in {0}", searchFolder));
                                    licenseFiles.AddRange(Search(searchFolder, "*.lic"));
                                }
                                if (licenseFiles.Count == 0)
                                {
                                    searchFolder = Path.Combine(parentFolder, "LicenseFiles");
                                    if (Directory.Exists(searchFolder))
                                    {
                                        Trace.WriteLine(string.Format("Looking for LIC file in {0}", searchFolder));
                                        licenseFiles.AddRange(Search(searchFolder, "*.lic"));
                                    }
                                }
                                if (licenseFiles.Count == 0)
                                {
                                    licenseFiles = Search(parentFolder, "*.lic");
                                }
                                if (licenseFiles.Count > 0)
                                {
                                    if (Utils.UserIsAdmin)
                                    {
                                        try
                                        {
                                            string destination = Path.Combine(executableAssemblyLocation, Path.GetFileName(licenseFiles[0]));
                                            File.Copy(licenseFiles[0], destination, true);
                                        }
                                        catch (Exception) { }
                                    }
                                    try
                                    {
                                        string destination = Path.Combine(appDataFolder, Path.GetFileName(licenseFiles[0]));
                                        File.Copy(licenseFiles[0], destination, true);
                                    }
                                    catch (Exception) { }
                                    global::License.Status.LoadLicense(licenseFiles[0]);
                                }
                            }
                        }
                    }
                    catch (Exception) { }

                    Trace.WriteLine(String.Format("Searching for LIC file...."));

                    // Integration-contractor machines are always asked. Other machines are asked
                    // only when no valid licence loads.
                    if (isIntegrationContractor || (Linear.Common.Utilities.LicenseInfo.LoadValidLicense() == false))
                    {
                        Trace.WriteLine(String.Format("Prompting user for license....."));
                        DialogResult result = AskForDongleOrLicense(isIntegrationContractor);
                        // Anything but OK closes running sweepers and ends Main, so the GUI does
                        // not start.
                        if (result != DialogResult.OK)
                        {
                            ICClosingSweeper();
                            return; //Goes back to the ENTIRE start of your app
                        }
                    }

                    Trace.WriteLine(String.Format("I give up."));
                }

                //
                // Maybe run one of these special GUIs for R&D purposes.
                if ((args.Length == 1) && (args[0].ToUpper() == "--PROTOCOL"))
                {
                    OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms.CltProtocolDecode update = new OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms.CltProtocolDecode();
                    Application.Run(update);
                    return;
                }
                else if ((args.Length == 1) && (args[0].ToUpper() == kWizardFormCommandLine))
                {
                    Application.Run(new OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms.CltProtocolLister(Utils.IsInt()));
                    return;
                }
                else if ((args.Length == 1) && (args[0].ToUpper() == ("--IMAGINE")))
                {
                    Application.Run(new OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms.InteractiveSPlane());
                    return;
                }
                else if ((args.Length == 1) && (args[0].ToUpper() == (kFormMakerCommandLine)))
                {
                    Application.Run(UserInterfaceRegistry.StartShell(false, null, false, false));
                    return;
                }
                else if ((args.Length == 1) && (args[0].ToUpper() == (kGuiTestMode)))
                {
                    // Automation conditions for the GUI testing
                    _guiTest = true;
                }

                //
                // Step 2 Normal day-to-day use of the app

                Trace.WriteLine(String.Format("Just before application.run (main gui)...."));

                // Both flags only appear in the trace line written as the shell starts.
                ShowMainUserInterfaceApplicationAndThenExitWhenDone(false, false);
            }
            
            finally
            {
                // Runs on every return from Main, including a declined logging question and a
                // cancelled licence prompt.
                if (_spi != null)
                {
                    _spi.Dispose();
                }
                Trace.WriteLine(string.Format("END MAIN-----------------------"));
                Trace.WriteLine(string.Format("Total Execution time was {0}", DateTime.Now));
                // Elapsed hours since _startTime; for example, a 90-minute session gives 1.5.
                Trace.WriteLine(string.Format("Execution hours were {0} hours", (DateTime.Now - _startTime).TotalHours));
                Trace.WriteLine("");
                Trace.Flush();
            }
        }

        /// <summary>
        /// Hooked to Application.ApplicationExit just before the main GUI's message loop starts, so
        /// the IC work is stopped when the GUI closes.
        /// </summary>
        static public void Application_Exit(object sender, EventArgs e)
        {
            DestroyIcProgramsShutdown();
        }


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern bool AllocConsole();

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        static extern IntPtr GetConsoleWindow();

        /// <summary>
        /// A command-line run started from a shell window: attach to that shell's console, so the
        /// output shows where the command was typed.
        /// </summary>
        static void HandleForegroundWindow()
        {
            // -1 asks Windows for the console of the parent process, so output goes to the shell
            // that started the program. If the parent has no console, the call fails and nothing
            // is attached.
            const int ATTACH_PARENT_PROCESS = -1;
            AttachConsole(ATTACH_PARENT_PROCESS);
        }

        /// <summary>
        /// Ends the IC programming work still under way (ICT conversion and ICT run) before the
        /// process exits.
        /// </summary>
        static void DestroyIcProgramsShutdown()
        {
            // Called before each Environment.Exit in this file, from HandleException and on
            // ApplicationExit, so the ICT threads are aborted and their streams disposed before
            // the process ends.
            CleanupConverToIctThread();
            CleanupRunIctProcedure();
        }

        private class ForegroundProcessHelper
        {
            private static bool IsValidHandle(IntPtr aHandle)
            {
                // Both a zero handle and -1 (INVALID_HANDLE_VALUE) count as no window.
                return (aHandle != IntPtr.Zero) && (aHandle != new IntPtr(-1));
            }

            /// <summary>
            /// Started by the sweeper, which has no console: give the run a console of its own, in
            /// front, for its output.
            /// </summary>
            public static void BringToFront()
            {
                // A console is allocated only when the process does not already have one.
                if (!IsValidHandle(GetConsoleWindow()))
                {
                    AllocConsole();
                }
            }
        }


        /// <summary>
        /// Closes the ICClosingSweeper processes still running, asking first and ending them when
        /// they do not close.
        /// </summary>
        static void ICClosingSweeper()
        {
            foreach (Process sweeper in Process.GetProcessesByName("ICClosingSweeper"))
            {
                try
                {
                    // CloseMainWindow returns false when the sweeper has no main window, and then
                    // it is killed at once. Otherwise it gets 2000 ms to exit before being killed.
                    // An error, for example when the process has already gone, is traced and the
                    // loop moves on to the next sweeper.
                    if (!sweeper.CloseMainWindow() || !sweeper.WaitForExit(2000))
                    {
                        sweeper.Kill();
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("ICClosingSweeper not closed: " + e.Message);
                }
            }
        }

        static DialogResult ShowAskLoggingPermissionDialog()
        {
            // Yes is the only answer Main stores. Any other answer ends Main.
            return MessageBox.Show(
                string.Format("{0} writes a log of its work (program and dongle traces) to your application data folder. Do you allow {0} to keep these logs?", CommonResources.GuiName),
                CommonResources.GuiName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }


        static List<UsbDeviceInfo> GetUsbDevices()
        {
            List<UsbDeviceInfo> users = new List<UsbDeviceInfo>();
            return users;
        }


        /// <summary>
        /// Reports a line of a command-line run: on the console, in the trace, and in the -log
        /// file when one was given.
        /// </summary>
        static void Log(string t)
        {
            // Writes to the console, the trace and the -log file. The file is opened and appended
            // to on every call, so lines already written stay on disk if the process exits
            // part-way.
            Console.WriteLine(t);
            Trace.WriteLine(t);
            if ((_commandLineOptions != null) && !string.IsNullOrEmpty(_commandLineOptions.OutputLogFile))
            {
                File.AppendAllText(_commandLineOptions.OutputLogFile, t + Environment.NewLine);
            }
        }


        static void Log(string t, object u)
        {
            // Joins the two with a space; for example, Log("Running script:", "a.txt") gives
            // "Running script: a.txt".
            Log(string.Format("{0} {1}", t, u));
        }




        /// <summary>
        /// Each word as two bytes, high byte first.
        /// </summary>
        static private byte[] ConvertUshortArrayTo8BitBytes(ushort[] words)
        {
            // The array is twice as long as the input; for example, {0x1234, 0x00FF} gives {0x12,
            // 0x34, 0x00, 0xFF}. An empty input gives an empty array.
            byte[] bytes = new byte[words.Length * 2];
            for (int i = 0; i < words.Length; i++)
            {
                bytes[2 * i] = (byte)(words[i] >> 8);
                bytes[2 * i + 1] = (byte)words[i];
            }
            return bytes;
        }


        /// <summary>
        /// Each pair of bytes, high byte first, as one word; an odd last byte is the high byte of
        /// a last word.
        /// </summary>
        static private ushort[] Convert8BitBytesToUshortArray(byte[] hexbytes)
        {
            // The length rounds up, so an odd byte count still gets its own word; for example,
            // {0x12, 0x34, 0x56} gives (3+1)/2 = 2 words: {0x1234, 0x5600}.
            ushort[] words = new ushort[(hexbytes.Length + 1) / 2];
            for (int i = 0; i < hexbytes.Length; i++)
            {
                // Even indexes fill the high byte and odd indexes fill the low byte; the array
                // starts at zero, so OR-ing is enough.
                words[i / 2] |= (ushort)((i % 2 == 0) ? (hexbytes[i] << 8) : hexbytes[i]);
            }
            return words;
        }
       

        private class UsbDeviceInfo
        {
            public UsbDeviceInfo(string deviceId, string pnpDeviceId, string description)
            {}

            public string DeviceID { get; private set; }
            public string PnpDeviceID { get; private set; }
            public string Description { get; private set; }
        }


        /// <summary>
        /// Programs and verifies 1000 project files picked at random from the folder, one after the
        /// other, through the same ICT hex path as -proj -p -v; stops at the first failure.
        /// </summary>
        static private void AutovalidateTools(string folder)
        {
            // The search includes subfolders. With no .proj files, Random.Next(0) returns 0 and
            // indexing the empty list throws; Main's catch turns that into ExitWithMsg.
            List<string> projects = Search(folder, "*.proj");
            Random random = new Random();
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
            OBDEREN.PRINOMEX.Workspace.IProjectRepository mgr = StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Workspace.IProjectRepository>();
            for (int iteration = 0; iteration < 1000; iteration++)
            {
                // Each iteration picks a project independently, so the same project can come up
                // more than once.
                string projectFile = projects[random.Next(projects.Count)];
                Log(string.Format("Iteration {0}:", iteration), projectFile);

                ProjectConfig newProjectConfig = null;
                string errMsg = string.Empty;
                if (!DecodeProjectFile(projectFile, ref errMsg, ref newProjectConfig)) { ExitWithMsg(errMsg); }

                // Each iteration overwrites the project's .HEX file and then reads it back.
                string filePath = Path.ChangeExtension(projectFile, ".HEX");
                IProjectHierarchy projectHierarchy = StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>();
                mgr.ExportProjectToICTProgrammingHexFile(new global::PRINOMEX.Persistence.PersistedProject(filePath,
                    projectHierarchy, StructureMap.ObjectFactory.GetInstance<IProjectConfigState>()));

                OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport commLogger =
                    new OBDEREN.PRINOMEX.Domain.Protocols.SmBus.SmBusLoggerTee(projectHierarchy.FirstChip.Transport.SmBusTransport);
                // First program, then verify what was programmed.
                foreach (bool program in new bool[] { true, false })
                {
                    OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.ProcessingLog doStatus =
                        new OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.ProcessingLog();
                    // A fresh stream over the file's bytes for each pass, so the verify pass reads
                    // the hex from its start and not from where the program pass left off.
                    using (MemoryStream hexOutputStream = new MemoryStream(File.ReadAllBytes(filePath)))
                    {
                        OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.OemFileProcessor.RunLTICTProgrammingHexFile(commLogger,
                            hexOutputStream, doStatus, program, UpdateICHexStatusTextAndMaybeCode, false);
                    }
                    if (doStatus.LogStatus != eLogStatus.Success)
                    {
                        Log(doStatus.LogText);
                        // The first failed pass logs the processor's text and ends the process
                        // with -1, naming the iteration, the pass and the project.
                        ExitWithMsg(string.Format("Random validation failed at iteration {0} ({1}): {2}", iteration, program ? "PROG_FAIL" : "VERIFY_FAIL", projectFile));
                    }
                }
                TestInfo(string.Format("Random validation iteration {0} - SUCCESS", iteration));
            }
        }


        static private void LogQueryResults()
        {
        }


        static private void CloseSetupJpg()
        {
        }


        /// <summary>
        /// Shows the licensing choice (the licensing wizard, whose pages offer the licence browser).
        /// OK only when a dongle is then found or a valid licence then loads.
        /// </summary>
        static DialogResult AskForDongleOrLicense(bool fallBackToCheckForDongleWithNoLicense)
        {
            // The wizard is shown first. Afterwards, a licence that now loads, or any connected
            // dongle, gives OK.
            OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.CltLicensingWizard.Instance.Show(null, false);

            if (Linear.Common.Utilities.LicenseInfo.LoadValidLicense())
            {
                return DialogResult.OK;
            }
            // The parameter is only written to the trace; the dongle fallback runs for every
            // caller.
            Trace.WriteLine(string.Format("No valid license; checking for a dongle (integration contractor: {0})", fallBackToCheckForDongleWithNoLicense));
            try
            {
                // A failed dongle search is traced and gives Cancel.
                if (USBDevice.DonglesConnected.Count > 0)
                {
                    return DialogResult.OK;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Dongle search failed: " + e.Message);
            }
            return DialogResult.Cancel;
        }


        public static void HandleException( Exception exc )
        {
            Trace.WriteLine("Unhandled exception: " + exc);
            // IC work is stopped before the crash wizard opens, so no ICT thread keeps running
            // while the user fills in the report.
            DestroyIcProgramsShutdown();
            var report = new Dialogs.Wizard.CrashReport(exc, string.Empty);
            // The wizard's pages, in order: the exception, the report ready to send, and done. All
            // three share one CrashReport.
            var wizard = new Dialogs.Wizard.CltWizardForm(null) { WizardPages = new List<Dialogs.Wizard.IWizardPane> { new Dialogs.Wizard.CltWizardPageUnhandledException(report), new Dialogs.Wizard.CltWizardPageCrashReportReadyToSend(report), new Dialogs.Wizard.CltWizardPageCrashReportDone(report) } };
            wizard.InitializeState(null);
            wizard.ShowWizard();
            // caught is always false, so the exit thread always starts; it ends the process with
            // code 1, a failure, about 2 seconds after the wizard closes.
            bool caught = false; if (!caught) { new Thread(delegate () { Thread.Sleep(2002); Environment.Exit(1); }).Start(); }
        }


        static private void LockFileAccessSuchThatNoCorruptionWillBeCreated()
        {
        }


        /// <summary>
        /// Handles exceptions thrown on WinForms UI threads, hooked in the static constructor.
        /// </summary>
        static private void application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Catch all unhandled exceptions thrown by the application.
            HandleException(e.Exception);
        }


        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, ControlAppDomain = true)]
        static private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Handles exceptions that reach the top of any thread not covered by the WinForms
            // handler.
            HandleException((Exception)e.ExceptionObject);
        }

        private static void MigrateLicenseToAesAndAccessControlThenDeleteAndRemove()
        {
        }

        #region HelperMethods
        /// <summary>
        /// The splash while the shell starts; the shell hides it when it loads.
        /// </summary>
        internal static Form Splash { get; private set; }

        /// <summary>
        /// Shows the splash, sets up the container and starts the shell, then runs the message loop
        /// until the main window closes, and ends the process.
        /// </summary>
        static void ShowMainUserInterfaceApplicationAndThenExitWhenDone(bool licensingDialogCanSkipActualLicensingCheckForIc, bool csfilesIntegration)
        {
            // A borderless 640x400 splash in the middle of the screen, kept out of the taskbar. It
            // shows a SplashScreenPicture on a canvas that fills it.
            Form splash = new Form();
            splash.FormBorderStyle = FormBorderStyle.None;
            splash.StartPosition = FormStartPosition.CenterScreen;
            splash.ShowInTaskbar = false;
            splash.ClientSize = new System.Drawing.Size(640, 400);
            Prodige.Drawing.Canvas splashCanvas = new Prodige.Drawing.Canvas();
            splashCanvas.Dock = DockStyle.Fill;
            splashCanvas.Picture = new SplashScreenPicture();
            splash.Controls.Add(splashCanvas);
            Splash = splash;
            splash.Show();
            // DoEvents lets the splash paint before the container bootstrap and shell start, which
            // block this thread.
            Application.DoEvents();

            ApplicationShell shell = null;
            try
            {
                UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                Trace.WriteLine(string.Format("Starting shell (licensing check skippable for IC: {0}, cs files integration: {1})",
                    licensingDialogCanSkipActualLicensingCheckForIc, csfilesIntegration));
                // _guiTest, set by a lone /GUI_TEST argument, reaches the shell here.
                shell = UserInterfaceRegistry.StartShell(_guiTest, null, false, false);
            }
            finally
            {
                // The splash stays up until the main window shows, or goes when the shell did not start.
                if (shell == null)
                {
                    splash.Close();
                    Splash = null;
                }
            }
            if (shell == null)
            {
                Trace.WriteLine("The shell did not start.");
                return;
            }
            // On success the splash stays up until the shell's first Shown event.
            shell.Shown += delegate (object sender, EventArgs e) { splash.Close(); Splash = null; };
            // Hooked before Run, so leaving the message loop stops IC work through
            // Application_Exit.
            Application.ApplicationExit += Application_Exit;
            Application.Run(shell);
        }


        /// <summary>
        /// The files matching the pattern in the folder and all its subfolders.
        /// </summary>
        private static List<string> Search(string src, string pattern)
        {
            // The search covers every subfolder. Directory.GetFiles throws for a missing folder,
            // so most callers check that the folder exists first.
            return new List<string>(Directory.GetFiles(src, pattern, SearchOption.AllDirectories));
        }


        /// <summary>
        /// Serves an assembly that is embedded in the program (LorveRia.Shell.EmbeddedAssemblies.*)
        /// when it is not found beside it; null for any other.
        /// </summary>
        private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            string resourceName = "LorveRia.Shell.EmbeddedAssemblies." + new AssemblyName(args.Name).Name + ".dll";
            Assembly program = typeof(Program).Assembly;
            using (Stream stream = program.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    // No such resource: null lets the runtime report the load failure as usual.
                    return null;
                }
                byte[] block = new byte[stream.Length];
                int read = 0;
                // Stream.Read may return fewer bytes than asked for, so the loop keeps reading
                // until the buffer holds the whole resource.
                while (read < block.Length)
                {
                    read += stream.Read(block, read, block.Length - read);
                }
                return Assembly.Load(block);
            }
        }
        #endregion


        private static void CleanupConverToIctThread()
        {
            // A live thread is aborted and then given up to 2000 ms to finish. The field is
            // cleared either way, so a second call does nothing.
            if ((_converToICTThread != null) && _converToICTThread.IsAlive)
            {
                _converToICTThread.Abort();
                _converToICTThread.Join(2000);
            }
            _converToICTThread = null;
        }


        /// <summary>
        /// Stops the ICT run and drops the project files and hex streams it was working on.
        /// </summary>
        private static void CleanupRunIctProcedure()
        {
            // Same stop as for the conversion thread: abort, wait up to 2000 ms, then clear the
            // field.
            if ((_runICTFilesThread != null) && _runICTFilesThread.IsAlive)
            {
                _runICTFilesThread.Abort();
                _runICTFilesThread.Join(2000);
            }
            _runICTFilesThread = null;
            // Each hex stream is disposed before the map is emptied, and the list of project files
            // is cleared too.
            foreach (MemoryStream stream in _hexStreams.Values)
            {
                stream.Dispose();
            }
            _hexStreams.Clear();
            _projectFiles.Clear();
        }


        static private void Ic_startCheckingForCut612Dongle()
        {
        }


        private static void TelemDlgt(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IPmbusTransport transport)
        {
        }


        /// <summary>
        /// Reads the project file and puts its chips in the project hierarchy and its register
        /// values in the config state, as opening a project does; on failure issues says why.
        /// </summary>
        private static bool DecodeProjectFile(string pathName, ref string issues, ref ProjectConfig newProjectConfig)
        {
            try
            {
                OBDEREN.PRINOMEX.Workspace.IProjectRepository repository = StructureMap.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Workspace.IProjectRepository>();
                // An invalid file returns false with the repository's reason in issues, and the
                // state is left untouched.
                if (!repository.TestProjectValidity(pathName, ref issues))
                {
                    return false;
                }
                IProjectConfigState state = StructureMap.ObjectFactory.GetInstance<IProjectConfigState>();
                // The config state and the page registry are cleared before loading, so values
                // from an earlier project cannot mix with the new one, as happens across
                // AutovalidateTools iterations.
                state.ClearAll();
                StructureMap.ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPhysicalPageRegistry>().ClearAll();
                // newProjectConfig is set even if a later step throws.
                newProjectConfig = repository.LoadProject(pathName);
                if (newProjectConfig == null)
                {
                    issues = string.Format("Unable to read project file: {0}", pathName);
                    return false;
                }
                IProjectHierarchy hierarchy = StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>();
                // The hierarchy is rebuilt from the registry entry for this config, and the
                // register values are then copied into the state. The propbags are connected last,
                // once both the hierarchy and the state hold the new project.
                hierarchy.RebuildFrom(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.ConfigFileProjectHierarchyRegistry.Instance[newProjectConfig]);
                state.CopyFrom(newProjectConfig, false);
                hierarchy.ConnectAllPropbagsToModels();
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("Unable to decode project file {0}: {1}", pathName, e));
                // Any exception gives false, with its message in issues and its full text in the
                // trace.
                issues = e.Message;
                return false;
            }
        }


        /// <summary>
        /// Ends the process with exit code -1, as a command-line parse error does.
        /// </summary>
        static private void ExitWithMsg(String msg)
        {
            // IC work is stopped first, then the message is logged (console, trace and -log file)
            // and the process ends with -1.
            DestroyIcProgramsShutdown();

            Log("Danger WillRobinson: " + msg);
            Console.WriteLine("Danger WillRobinson: " + msg);

            Environment.Exit(-1);
        }


        private static NvmBlockProgramming getTheNvmBlockProgrammingObject(byte address7bit, bool refresh)
        {
            // Null field data means the block is always read from the device, whatever refresh is.
            return getTheNvmBlockProgrammingObject(address7bit, refresh, null);
        }


        /// <summary>
        /// The NVM block of the device at the 7-bit address: from fieldData (packing code word, then
        /// the data words, high byte first) when given and no refresh is asked, else read from the
        /// device through the dongle.
        /// </summary>
        private static NvmBlockProgramming getTheNvmBlockProgrammingObject(byte address7bit, bool refresh, byte[] fieldData)
        {
            // Needs at least two bytes, one word, for the packing code. For example, {0x00, 0x05,
            // 0x12, 0x34} gives packing code 0x0005 and data {0x1234}; exactly two bytes give
            // empty data.
            if (!refresh && (fieldData != null) && (fieldData.Length >= 2))
            {
                ushort[] words = Convert8BitBytesToUshortArray(fieldData);
                ushort[] data = new ushort[words.Length - 1];
                Array.Copy(words, 1, data, 0, data.Length);
                return new NvmBlockProgramming(words[0], data);
            }

            OBDEREN.PRINOMEX.Domain.Protocols.SmBus.ISmBusTransport dongleTransport =
                OBDEREN.PRINOMEX.Domain.Protocols.SmBus.CltSmbusTransportFactory.CreateReal();
            try
            {
                // Otherwise the dongle is connected, and the device is reached through the SMBus
                // helper adapted to a PMBus master. The dongle is disconnected on return and on
                // failure.
                dongleTransport.Connect();
                ISmBusUtil smbus = new global::PRINOMEX.MySmBusUtil(dongleTransport);
                return new NvmBlockProgramming(Linear.Common.Interfaces.ConvertInterface.ISmBusUtil_To_IPMBusMaster1p2.Create(smbus), address7bit, false, true);
            }
            finally
            {
                dongleTransport.Disconnect();
            }
        }

        private static void TestInfo(string msg)
        {
            Log(msg);
        }


        private static void UpdateICHexStatusTextAndMaybeCode(OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl.ProgramingStatus updatedStatus)
        {
            // Each status update from the ICT hex processor is logged as a line.
            Log(updatedStatus.Message);
        }


        /// <summary>
        /// Opens the connected DC590 dongle and reads its firmware version (the I reply: fields 2
        /// and 3 are major and minor). True when the message is needed: the firmware is older than
        /// LATEST_FIRMWARE_VERSION or its reply cannot be read. No dongle: no message.
        /// </summary>
        static private bool CheckDongleFirmware(ref bool dongleFound, ref bool dongleChecked)
        {
            USBDevice dc590;
            try
            {
                // A DC590 that cannot be created or opened means no dongle. That returns false, so
                // no message is shown, and dongleFound stays as the caller set it.
                dc590 = USBDevice.CreateDC590();
                if (!dc590.TryOpen(global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DongleSerialNum))
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("No dongle to check: " + e.Message);
                return false;
            }
            dongleFound = true;
            try
            {
                dc590.WriteString("I");
                // The reply must have exactly seven comma-separated fields; any other count asks
                // for the message.
                string[] fields = dc590.ReadMaxString(49).Split(',');
                if (fields.Length != 7)
                {
                    return true;
                }
                // Fields 2 and 3 are parsed as integers, so leading zeros go: "03" and "07" give
                // version 3.7. A field that is not a number throws and leads to the message.
                Version firmware = new Version(string.Format("{0}.{1}", int.Parse(fields[2]), int.Parse(fields[3])));
                dongleChecked = true;
                Trace.WriteLine(string.Format("Dongle firmware {0}, latest {1}", firmware, LATEST_FIRMWARE_VERSION));
                // With LATEST_FIRMWARE_VERSION at 0.1, only a reply of 0.0 is older; for example,
                // 0.0 < 0.1 gives true, and 1.2 gives false.
                return firmware < LATEST_FIRMWARE_VERSION;
            }
            catch (Exception e)
            {
                Trace.WriteLine("Dongle firmware not read: " + e.Message);
                return true;
            }
            finally
            {
                // The dongle is closed on every path once it has been opened, including after a
                // failed read.
                dc590.Close();
            }
        }


        static int BitIndexChecker()
        {
            return 0;
        }

        private static bool CheckIfLicensingDialogExists()
        {
            return true;
        }


        private static ushort Read8BitWord(Linear.Common.Interfaces.ISmBusUtil smbus, byte address, ushort value)
        {
            return 0;
        }

        private static void Write16BitWord(Linear.Common.Interfaces.ISmBusUtil smbus, byte address, ushort value)
        {
        }

        private static void Write24BitWord(Linear.Common.Interfaces.ISmBusUtil smbus, byte address, ushort value, ushort value2)
        {
        }

        private static void WriteArp(byte pecByteOn)
        {
        }

    }
}
