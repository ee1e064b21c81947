using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorveRia.Shell;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface;
using UiProgram = OBDEREN.PRINOMEX.UserInterface.Program;

namespace OBDEREN.Tests.Shell
{
    /// <summary>
    /// The start behind the licence check: its helpers as Main and the command-line modes call them.
    /// </summary>
    [Apartment(ApartmentState.STA)]
    public class ProgramStartTests
    {
        private string _folder;
        private System.Windows.Forms.Timer _closer;

        private static object Call(string name, params object[] args)
        {
            MethodInfo method = typeof(UiProgram).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(null, args);
        }

        private static void SetField(string name, object value)
        {
            typeof(UiProgram).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
        }

        [SetUp]
        public void MakeFolder()
        {
            _folder = Path.Combine(Path.GetTempPath(), "StartTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
        }

        [TearDown]
        public void RemoveFolder()
        {
            if (_closer != null)
            {
                _closer.Dispose();
                _closer = null;
            }
            SetField("_commandLineOptions", null);
            SetField("_guiTest", false);
            Directory.Delete(_folder, true);
        }

        [Test]
        public void LogReportsOnTheConsoleAndInTheLogFile()
        {
            string logFile = Path.Combine(_folder, "run.log");
            var options = new CommandLineOptions();
            options.OutputLogFile = logFile;
            SetField("_commandLineOptions", options);
            TextWriter console = Console.Out;
            var written = new StringWriter();
            Console.SetOut(written);
            try
            {
                Call("Log", "Loaded project file:", "board.proj");
                Call("Log", "done");
            }
            finally
            {
                Console.SetOut(console);
            }
            StringAssert.Contains("Loaded project file: board.proj", written.ToString());
            CollectionAssert.AreEqual(new[] { "Loaded project file: board.proj", "done" }, File.ReadAllLines(logFile));
        }

        [Test]
        public void SearchFindsTheLicenceFilesInAllSubfolders()
        {
            Directory.CreateDirectory(Path.Combine(_folder, "Licenses", "old"));
            File.WriteAllText(Path.Combine(_folder, "a.lic"), "");
            File.WriteAllText(Path.Combine(_folder, "Licenses", "old", "b.lic"), "");
            File.WriteAllText(Path.Combine(_folder, "Licenses", "readme.txt"), "");

            var found = (List<string>)Call("Search", _folder, "*.lic");

            CollectionAssert.AreEquivalent(new[] { "a.lic", "b.lic" }, found.Select(Path.GetFileName));
        }

        [Test]
        public void SearchOfAnEmptyFolderFindsNothing()
        {
            CollectionAssert.IsEmpty((List<string>)Call("Search", _folder, "*.lic"));
        }

        /// <summary>
        /// Closes every form the tested call opens, once each is shown, and notes which were.
        /// </summary>
        private List<string> CloseFormsWhenShown(Func<Form, bool> done)
        {
            var seen = new List<string>();
            _closer = new System.Windows.Forms.Timer { Interval = 300 };
            _closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.Visible && done(form))
                    {
                        seen.Add(form.GetType().Name);
                        form.Close();
                    }
                }
            };
            _closer.Start();
            return seen;
        }

        [Test]
        public void LicencePromptRefusesWithoutALicence()
        {
            List<string> shown = CloseFormsWhenShown(form => true);

            var result = (DialogResult)Call("AskForDongleOrLicense", false);

            Assert.AreNotEqual(DialogResult.OK, result);
            CollectionAssert.IsNotEmpty(shown);
        }

        [Test]
        [Ignore("The GUI start hangs under the test host once the main window shows (not yet followed); closing then passes ClipboardViewer, whose user32 clipboard chain Mono lacks.")]
        public void GuiStartOpensTheMainWindowOfflineAndClosesCleanly()
        {
            // The /GUI_TEST mode, offline: with auto-update on the start skips the connection wizard.
            SetField("_guiTest", true);
            var prefs = global::PRINOMEX.PropertyStuff.AppPreferences.Instance;
            bool autoUpdate = prefs.AutoUpdate;
            prefs.AutoUpdate = true;
            List<string> closed = CloseFormsWhenShown(form => form is ApplicationShell);

            try
            {
                Call("ShowMainUserInterfaceApplicationAndThenExitWhenDone", false, false);
            }
            finally
            {
                prefs.AutoUpdate = autoUpdate;
            }

            CollectionAssert.Contains(closed, "ApplicationShell");
            Assert.AreEqual(0, Application.OpenForms.Count);
        }
    }
}
