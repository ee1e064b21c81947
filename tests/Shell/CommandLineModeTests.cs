using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Linear.Common.Hardware;
using Linear.Common.Hardware.Ftd;
using Linear.Common.ProjectConfig.V3;
using LorveRia.Shell;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.ProgrammingWizard.ProgrammingVerificationControl;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.Tests.Workspace;
using Plossum.CommandLine;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;
using UiProgram = OBDEREN.PRINOMEX.UserInterface.Program;

namespace OBDEREN.Tests.Shell
{
    /// <summary>
    /// The command-line modes (issue 23) as Program.Main runs them behind its licence check: its own
    /// helpers and steps in its order, up to the exit each mode ends with.
    /// </summary>
    [Apartment(ApartmentState.STA)]
    public class CommandLineModeTests
    {
        private string _folder;
        private StringWriter _console;
        private TextWriter _realConsole;
        private CommandLineOptions _options;
        private CommandLineParser _parser;

        private static object Call(string name, params object[] args)
        {
            MethodInfo method = typeof(UiProgram).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(null, args);
        }

        [SetUp]
        public void SetUp()
        {
            _folder = Path.Combine(Path.GetTempPath(), "ModeTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            _realConsole = Console.Out;
            _console = new StringWriter();
            Console.SetOut(_console);
        }

        [TearDown]
        public void TearDown()
        {
            Console.SetOut(_realConsole);
            typeof(UiProgram).GetField("_commandLineOptions", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Main's command-line block before the modes: the window in front and the console, the
        /// options parsed, the -log file begun and the header logged. False where Main exits with the
        /// parser's errors.
        /// </summary>
        private bool startMode(params string[] args)
        {
            IntPtr window = (IntPtr)Call("GetForegroundWindow");
            object[] owner = { window, 0 };
            typeof(UiProgram).GetMethod("GetWindowThreadProcessId", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, owner);
            if (Process.GetProcessById((int)owner[1]).ProcessName == "ICClosingSweeper")
                typeof(UiProgram).GetNestedType("ForegroundProcessHelper", BindingFlags.NonPublic).GetMethod("BringToFront").Invoke(null, null);
            else
                Call("HandleForegroundWindow");
            _options = new CommandLineOptions();
            typeof(UiProgram).GetField("_commandLineOptions", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, _options);
            _parser = new CommandLineParser(_options);
            _parser.Parse(args);
            if (!string.IsNullOrEmpty(_options.OutputLogFile))
                File.WriteAllText(_options.OutputLogFile, "This is a new version of the program: this is pmbus-cmd (" + DateTime.Now + Environment.NewLine);
            Call("Log", _parser.UsageInfo.GetHeaderAsString(78));
            if (_parser.HasErrors)
                Call("Log", _parser.UsageInfo.GetErrorsAsString(78));
            return !_parser.HasErrors;
        }

        [Test]
        public void HelpIsPrintedAndWrittenToTheLogFile()
        {
            string logFile = Path.Combine(_folder, "run.log");
            Assert.IsTrue(startMode("-h", "-log=" + logFile));

            Assert.IsTrue(_options.Help);
            Call("Log", _parser.UsageInfo.GetOptionsAsString(78));
            Call("Log", _options.GetUsageExamplesAsString());

            StringAssert.Contains("LorveRia.Shell.exe", _console.ToString());
            StringAssert.Contains("Displays this help text", _console.ToString());
            string[] log = File.ReadAllLines(logFile);
            StringAssert.StartsWith("This is a new version of the program", log[0]);
            StringAssert.Contains("-randfolder", string.Join("\n", log));
        }

        [Test]
        public void MissingValueAndUnknownOptionEndWithTheParsersMessage()
        {
            Assert.IsFalse(startMode("-proj", "-zz"));

            StringAssert.Contains("Missing value for option 'ProjectFile'", _console.ToString());
            StringAssert.Contains("Unknown option '-zz'", _console.ToString());
        }
    
        [Test]
        public void QueryListsTheAttachedDongle()
        {
            using (new SimulatedBoard("DC590 USB B", "SIM0590", SimulatedBoard.Firmware.Dc590))
            {
                Assert.IsTrue(startMode("-qd"));

                Assert.IsTrue(_options.QueryDongles);
                int i = 1;
                foreach (USBDevice.DongleEnumEntry entry in USBDevice.DonglesConnected)
                {
                    Call("Log", string.Format(@"[{0}] s/n: {1}, type: {2}, port: {3}, desc: {4}", i, entry.SerialNumber, entry.DongleType1, entry.ComPort, entry.Description));
                    i++;
                }
            }
            StringAssert.Contains("[1] s/n: SIM0590, type: Dc590PmBus, port: , desc: DC590 USB B", _console.ToString());
        }

        [Test]
        public void BootloadFlashesTheHexFileThroughTheBootloader()
        {
            string hexFile = Path.Combine(_folder, "dongle.hex");
            File.WriteAllLines(hexFile, new[] { ":020000040000FA", ":0400000001020304F2", ":00000001FF" });
            using (new SimulatedBoard())
            {
                Assert.IsTrue(startMode("-bld=" + hexFile));

                ISmBusTransport dongleTransport = CltSmbusTransportFactory.CreateReal();
                Assert.IsTrue(File.Exists(_options.BootloadHexFile));
                dongleTransport.Connect();
                Assert.IsTrue(dongleTransport.DongleIsDc1613Type);
                dongleTransport.Disconnect();
                Call("Log", "Bootload of hex file:", _options.BootloadHexFile);
                DongleBootloader.BootloadHexFile(_options.BootloadHexFile, new Dc590Device(), null);
            }
            StringAssert.Contains("Bootload of hex file: " + hexFile, _console.ToString());
        }
    
        /// <summary>
        /// A project with one Obderen2978 (page 1 at 1.2 V) saved offline by the program; its chip's
        /// 7-bit address.
        /// </summary>
        private string saveProject(string name, out byte address)
        {
            ProgramParts.Install();
            AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Obderen2978;
            ProgramParts.OpenConfig(new ProjectConfig(true), false);
            IChip chip = ProgramParts.AddNewChip();
            address = chip.Address.SevenBitAddress;
            global::Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>().GetBag(new PageRef(chip.ChipId, 1))
                .GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal = 1.2f;
            string file = Path.Combine(_folder, name);
            global::Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>().CopyAllToCurrent();
            global::Linear.Common.ObjectFactory.GetInstance<IProjectRepository>().SaveProject(new PersistedProject(file,
                global::Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>(), global::Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>()));
            return file;
        }

        /// <summary>
        /// The project's Obderen2978 on the board, with every bus register the project holds for it
        /// and its fault-log clear (a send byte), and the global address 0x5B all 2978s answer, where
        /// the ICT image lifts write protection.
        /// </summary>
        private static void addTheProjectsChip(SimulatedBoard board, byte address)
        {
            board.AddObderen2978(address);
            IChip chip = global::Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Single();
            foreach (var page in chip.DevicePages)
            {
                var bag = global::Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>().GetBag(page.PageRef);
                foreach (var command in bag.AllCurrentValues.Select(pair => pair.PmbusCommand).Where(command => command.Command < 0x100))
                {
                    int registerPage = command.Global ? SimulatedBoard.Global : page.PageRef.PageNum;
                    if (board.GetRegister(address, registerPage, command.Command) == null)
                        board.SetRegister(address, registerPage, command.Command, command.NumDataBytes == 0 ? SimulatedBoard.Kind.SendByte
                            : command.NumDataBytes > 2 ? SimulatedBoard.Kind.Block : SimulatedBoard.Kind.Bytes, new byte[command.NumDataBytes]);
                }
            }
            board.SetRegister(address, SimulatedBoard.Global, 0xEC, SimulatedBoard.Kind.SendByte, new byte[0]);
            board.AddChip(0x5B, 1);
            board.SetRegister(0x5B, SimulatedBoard.Global, 0x10, 0x00);
        }

        /// <summary>
        /// Main's -proj -p / -v block: the project decoded, its ICT image written beside it and run.
        /// </summary>
        private ProcessingLog programOrVerifyProject()
        {
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
            StructureMap.ObjectFactory.InjectStub(typeof(IProjectConfigState), StructureMap.ObjectFactory.GetInstance<IProjectConfigState>());
            StructureMap.ObjectFactory.InjectStub(typeof(IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>());
            Assert.IsTrue(File.Exists(_options.ProjectFile));
            Call("Log", "Loaded project file:", _options.ProjectFile);
            IProjectRepository mgr = StructureMap.ObjectFactory.GetInstance<IProjectRepository>();
            object[] decode = { _options.ProjectFile, string.Empty, null };
            Assert.IsTrue((bool)Call("DecodeProjectFile", decode), (string)decode[1]);
            string filePath = Path.ChangeExtension(_options.ProjectFile, ".HEX");
            IProjectHierarchy projectHierarchy = StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>();
            mgr.ExportProjectToICTProgrammingHexFile(new PersistedProject(filePath, projectHierarchy, StructureMap.ObjectFactory.GetInstance<IProjectConfigState>()));
            var doStatus = new ProcessingLog();
            ISmBusTransport commLogger = new SmBusLoggerTee(projectHierarchy.FirstChip.Transport.SmBusTransport);
            using (var hexOutputStream = new MemoryStream(File.ReadAllBytes(filePath)))
            {
                OemFileProcessor.RunLTICTProgrammingHexFile(commLogger, hexOutputStream, doStatus, _options.Program,
                    (OemFileProcessor.ProgrammingStatusUpdateDelegate)Delegate.CreateDelegate(typeof(OemFileProcessor.ProgrammingStatusUpdateDelegate),
                        typeof(UiProgram).GetMethod("UpdateICHexStatusTextAndMaybeCode", BindingFlags.Static | BindingFlags.NonPublic)), false);
            }
            return doStatus;
        }

        [Test]
        public void ProjectIsProgrammedFromItsIctImageAndVerifiedAndAVerifyOfChangedNvmFails()
        {
            byte address;
            string project = saveProject("board.proj", out address);
            using (var board = new SimulatedBoard())
            {
                addTheProjectsChip(board, address);
                Assert.IsTrue(startMode("-proj=" + project, "-p"));
                ProcessingLog programmed = programOrVerifyProject();
                Assert.AreEqual(eLogStatus.Success, programmed.LogStatus, programmed.LogText);
                Assert.IsTrue(File.Exists(Path.ChangeExtension(project, ".HEX")));
                CollectionAssert.AreEqual(new byte[] { 0x66, 0x26 }, board.GetRegister(address, 1, 0x21));

                Assert.IsTrue(startMode("-proj=" + project, "-v"));
                ProcessingLog verified = programOrVerifyProject();
                Assert.AreEqual(eLogStatus.Success, verified.LogStatus, verified.LogText);

                board.SetWord(address, 0, 0x21, 0x1234);
                ProcessingLog changed = programOrVerifyProject();
                Assert.AreEqual(eLogStatus.Fail, changed.LogStatus);
                StringAssert.Contains("read 0x1234", changed.LogText);
            }
        }
    }
}
