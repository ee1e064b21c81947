using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Linear.Common.ProjectConfig.V3;
using LorveRia.Shell;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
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
    }
}
