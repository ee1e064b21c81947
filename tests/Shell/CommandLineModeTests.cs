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
    /// The command-line modes as Program.Main runs them behind its licence check: its own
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

        /// <summary>
        /// Main's steps that put a project's chips on the dongle transport (-snap, -script).
        /// </summary>
        private void loadProjectOnto(ISmBusTransport dongleTransport)
        {
            Assert.IsTrue(File.Exists(_options.ProjectFile));
            Call("Log", "Loaded project file:", _options.ProjectFile);
            object[] decode = { _options.ProjectFile, string.Empty, null };
            Assert.IsTrue((bool)Call("DecodeProjectFile", decode), (string)decode[1]);
            var ptf = CltPmbusTransportFactory.CreateRealTransport();
            ptf.SetSmbusTransport(dongleTransport);
            foreach (var chip in StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>().AllUnumberChips)
                chip.Transport = ptf;
        }

        [Test]
        public void SnapshotAppendsARowOfTelemetryAndTheComment()
        {
            byte address;
            string project = saveProject("board.proj", out address);
            string csv = Path.Combine(_folder, "snap.csv");
            // A DC590: the program reads the telemetry one register at a time through it.
            using (var board = new SimulatedBoard("DC590", "SIM0590", SimulatedBoard.Firmware.Dc590))
            {
                addTheProjectsChip(board, address);
                board.SetWord(address, 1, 0x8B, 0x2666);     // READ_VOUT 1.2 V
                Assert.IsTrue(startMode("-snap=" + csv, "-proj=" + project, "-c=first run"));

                ISmBusTransport dongleTransport = CltSmbusTransportFactory.CreateReal();
                UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                StructureMap.ObjectFactory.InjectStub(typeof(IProjectConfigState), StructureMap.ObjectFactory.GetInstance<IProjectConfigState>());
                StructureMap.ObjectFactory.InjectStub(typeof(IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>());
                try
                {
                    dongleTransport.Connect();
                    loadProjectOnto(dongleTransport);
                    var pollThread = new global::PRINOMEX.Engine.TelemetryPollThread((global::PRINOMEX.Engine.TelemetryPollThread.TelemDelegate)Delegate.CreateDelegate(
                        typeof(global::PRINOMEX.Engine.TelemetryPollThread.TelemDelegate), typeof(UiProgram).GetMethod("TelemDlgt", BindingFlags.Static | BindingFlags.NonPublic)));
                    pollThread.Initialize(null, StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>(), null);
                    pollThread.PollAndLogTelemetry(_options.SnapTelemetry, _options.Comment);
                }
                finally
                {
                    dongleTransport.Disconnect();
                }
            }
            string[] rows = File.ReadAllLines(csv);
            Assert.AreEqual(2, rows.Length);
            StringAssert.StartsWith("Timestamp,Comment,", rows[0]);
            StringAssert.Contains("READ_VOUT", rows[0]);
            StringAssert.Contains(",first run,", rows[1]);
            StringAssert.Contains(",1.19995", rows[1]);
        }

        /// <summary>
        /// Main's -script block up to the "Internal error." it throws when the script failed.
        /// </summary>
        private bool runScript()
        {
            bool succeeded;
            ISmBusTransport dongleTransport = CltSmbusTransportFactory.CreateReal();
            try
            {
                dongleTransport.Connect();
                Assert.IsTrue(File.Exists(_options.RunScript));
                Call("Log", "Running script:", _options.RunScript);
                UserInterfaceRegistry.BootstrapStructureMapConfiguration();
                StructureMap.ObjectFactory.InjectStub(typeof(IProjectConfigState), StructureMap.ObjectFactory.GetInstance<IProjectConfigState>());
                StructureMap.ObjectFactory.InjectStub(typeof(IProjectHierarchy), StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>());
                if (!string.IsNullOrEmpty(_options.ProjectFile))
                    loadProjectOnto(dongleTransport);
                bool shouldUseAddress7Bit = (_options.TargetAddress7Bit != 255);
                succeeded = I2CLowLevelTool.mRunI2CFile(dongleTransport, _options.RunScript, false, new UiProgram.programScriptLog(), false,
                    StructureMap.ObjectFactory.GetInstance<IProjectHierarchy>(), shouldUseAddress7Bit, _options.TargetAddress7Bit);
            }
            finally
            {
                dongleTransport.Disconnect();
            }
            return succeeded;
        }

        [Test]
        public void ScriptRunsAgainstTheChipAndReportsItsReadsAndABadLine()
        {
            byte address;
            string project = saveProject("board.proj", out address);
            string script = Path.Combine(_folder, "script.txt");
            // Written for a chip at 0x10; -t points it at the board's chip.
            File.WriteAllLines(script, new[] { "0x10,WB,0x00,0x01", "0x10,RW,0x21," });
            string badScript = Path.Combine(_folder, "bad.txt");
            File.WriteAllLines(badScript, new[] { "0x10,WB,0x00,0x01", "0x10,RW" });
            using (var board = new SimulatedBoard())
            {
                addTheProjectsChip(board, address);
                board.SetWord(address, 1, 0x21, 0x2666);
                Assert.IsTrue(startMode("-script=" + script, "-proj=" + project, "-t=0x" + address.ToString("X2")));
                Assert.IsTrue(runScript());
                StringAssert.Contains("0x2666", _console.ToString());

                Assert.IsTrue(startMode("-script=" + badScript, "-t=0x" + address.ToString("X2")));
                Assert.IsFalse(runScript());
                StringAssert.Contains("Fail on line 2: exception thrown: Bad format in DVT file on line 2", _console.ToString());
            }
        }

        [Test]
        public void DumpWritesTheChipsNvmBlockToTheFile()
        {
            string dump = Path.Combine(_folder, "dump.txt");
            using (var board = new SimulatedBoard())
            {
                board.AddObderen3882(0x4F);
                board.SetNvm(0x4F, 0x0005, 0x4201, 0xBEEF, 0x0123);
                Assert.IsTrue(startMode("-d=" + dump, "-t=0x4F"));

                Assert.IsNotNull(_options.TargetAddress);
                var blockDevice = (global::Linear.common.mh.LabInterfaces.NvmBlockProgramming)Call("getTheNvmBlockProgrammingObject", _options.TargetAddress7Bit, true);
                using (StreamWriter writer = new StreamWriter(_options.DumpAll, false))
                {
                    writer.WriteLine("Device Address = {0:x2}h, ", _options.TargetAddress7Bit);
                    writer.WriteLine("IndexInHex:Data");
                    writer.WriteLine(string.Format("Packing Code: 0x{0:X2}", blockDevice.PackingCode));
                    writer.WriteLine(string.Format("Number Words: 0x{0:X2}", blockDevice.Data.Length));
                    for (int i = 0; i < blockDevice.Data.Length; i++)
                        writer.WriteLine(String.Format("0x{0:X2}:0x{1:X2}", i, blockDevice.Data[i]));
                }
                Call("Log", "Memory successfully dumped to :", _options.DumpAll);
            }
            CollectionAssert.AreEqual(new[] { "Device Address = 4fh, ", "IndexInHex:Data", "Packing Code: 0x05", "Number Words: 0x03",
                "0x00:0x4201", "0x01:0xBEEF", "0x02:0x123" }, File.ReadAllLines(dump));
            StringAssert.Contains("Memory successfully dumped to : " + dump, _console.ToString());
        }

        [Test]
        public void RandomValidationProgramsAndVerifiesEachProjectInTheFolder()
        {
            byte address;
            string folder = Path.Combine(_folder, "projects");
            Directory.CreateDirectory(Path.Combine(folder, "more"));
            saveProject(Path.Combine("projects", "board.proj"), out address);
            saveProject(Path.Combine("projects", "more", "second.proj"), out address);
            var console = TextWriter.Synchronized(_console);
            Console.SetOut(console);
            using (var board = new SimulatedBoard())
            {
                addTheProjectsChip(board, address);
                Assert.IsTrue(startMode("-randfolder=" + folder));

                // AutovalidateTools runs 1000 iterations: it is stopped once each project passed.
                var validation = new Thread(() => Call("AutovalidateTools", _options.RandomValidationFolder));
                validation.SetApartmentState(ApartmentState.STA);
                validation.Start();
                DateTime giveUp = DateTime.Now.AddMinutes(2);
                while (DateTime.Now < giveUp && !(passed(_console, console, "board.proj") && passed(_console, console, "second.proj")))
                    Thread.Sleep(100);
                validation.Abort();
                validation.Join();
                Assert.IsTrue(passed(_console, console, "board.proj") && passed(_console, console, "second.proj"), _console.ToString());
            }
        }

        /// <summary>An iteration on the project logged, then its success.</summary>
        private static bool passed(StringWriter written, TextWriter console, string project)
        {
            string[] lines;
            lock (console)
                lines = written.ToString().Split('\n');
            return Enumerable.Range(0, lines.Length - 1).Any(i => lines[i].StartsWith("Iteration") && lines[i].TrimEnd().EndsWith(project)
                && lines.Skip(i + 1).FirstOrDefault(l => l.StartsWith("Random validation iteration") || l.StartsWith("Iteration")) is string next
                && next.StartsWith("Random validation iteration") && next.Contains("SUCCESS"));
        }
    }
}
