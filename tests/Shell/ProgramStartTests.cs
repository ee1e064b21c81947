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
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.Tests.UserInterface;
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
            // Mono keeps a timer started on a thread without a message queue aside until a window
            // is activated; DoEvents gives this thread its queue first.
            Application.DoEvents();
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
        public void GuiStartOpensTheMainWindowOfflineWithMenusDockedPanelsAndTheChipAddedAtStartAndClosesIt()
        {
            // The program opens one main window per process, and its container and event publisher
            // keep that window after it closes: the start runs in a domain of its own.
            AppDomain domain = AppDomain.CreateDomain("GuiStart", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(StartAndCloseTheGui);

                CollectionAssert.AreEqual(new[] { "ApplicationShell" }, (string[])domain.GetData("closed"));
                Assert.That(domain.GetData("online"), Is.False);
                Assert.That(domain.GetData("chips"), Is.EqualTo(1));
                Assert.That(domain.GetData("menuItems"), Is.GreaterThan(0));
                Assert.That(domain.GetData("shownPanels"), Is.GreaterThan(1));
                Assert.That(domain.GetData("shuttingDown"), Is.True);
                Assert.That(domain.GetData("disposed"), Is.True);
                Assert.That(domain.GetData("openForms"), Is.EqualTo(0));
                Assert.That((string[])domain.GetData("errors"), Is.Empty);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void StartAndCloseTheGui()
        {
            // With auto-update on the start skips the connection wizard: no target, offline; a chip
            // is added to the tree at start, as the preference has it by default.
            global::PRINOMEX.PropertyStuff.AppPreferences.Instance.AutoUpdate = true;
            global::PRINOMEX.PropertyStuff.AppPreferences.Instance.AutoAddChipToTreeAtStartup = true;
            // Program's handler ends the process 2 s after an error on the message loop; here
            // the errors are noted instead. Its static constructor adds the handler.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UiProgram).TypeHandle);
            var errors = new List<Exception>();
            Application.ThreadException += (sender, e) => errors.Add(e.Exception);
            Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                typeof(UiProgram).GetMethod("application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic));
            // The main window is closed once it has shown (the splash goes then) and its tree holds
            // the chip added at start, not while it loads or its start sequence (firstUpdate, which
            // lets messages through while it adds the chip) runs; a message box would be closed and noted.
            var test = new ProgramStartTests();
            ApplicationShell shell = null;
            DateTime giveUp = DateTime.Now.AddMinutes(1);
            List<string> closed = test.CloseFormsWhenShown(form =>
            {
                if (form.Modal)
                    return true;
                if (!(form is ApplicationShell) || UiProgram.Splash != null)
                    return false;
                List<Control> all = MainWindowPanelsTests.controls(form).ToList();
                TreeView tree = MainWindowPanelsTests.controls(all.OfType<HierarchyExplorer>().Single()).OfType<TreeView>().First();
                int chips = MainWindowPanelsTests.allNodes(tree.Nodes).OfType<ChipNode>().Count();
                if ((chips == 0 && DateTime.Now < giveUp)
                    || (bool)typeof(ApplicationShell).GetField("_inFirstUpdate", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form))
                    return false;
                shell = (ApplicationShell)form;
                AppDomain.CurrentDomain.SetData("chips", chips);
                AppDomain.CurrentDomain.SetData("online", shell.Controller.SystemOnline);
                // What StartShell opened: menus and shown docked panels.
                AppDomain.CurrentDomain.SetData("menuItems", all.OfType<MenuStrip>().Sum(menu => menu.Items.Count));
                AppDomain.CurrentDomain.SetData("shownPanels", all.OfType<WeifenLuo.WinFormsUI.Docking.DockPanel>().Single()
                    .Contents.Count(content => !content.DockHandler.IsHidden));
                return true;
            });

            Call("ShowMainUserInterfaceApplicationAndThenExitWhenDone", false, false);

            test._closer.Dispose();
            AppDomain.CurrentDomain.SetData("closed", closed.ToArray());
            AppDomain.CurrentDomain.SetData("shuttingDown", shell != null && shell.Controller.ShuttingDown);
            AppDomain.CurrentDomain.SetData("disposed", shell != null && shell.IsDisposed);
            AppDomain.CurrentDomain.SetData("openForms", Application.OpenForms.Count);
            AppDomain.CurrentDomain.SetData("errors", errors.Select(e => e.ToString()).ToArray());
        }
    }
}
