using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Utilities;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Forms;
using UiProgram = OBDEREN.PRINOMEX.UserInterface.Program;

namespace OBDEREN.Tests.Shell
{
    /// <summary>
    /// The one-word start windows, as Program.Main opens them behind the licence check. Each main
    /// window opens in an AppDomain of its own (one main window per process, see ProgramStartTests).
    /// </summary>
    [Apartment(ApartmentState.STA)]
    public class StartWindowsTests
    {
        /// <summary>
        /// Runs the start in a domain of its own; the start closes its window through close, which is
        /// asked on each tick whether the window is done. Returns the domain's data once it ends.
        /// </summary>
        private static Dictionary<string, object> inOwnDomain(CrossAppDomainDelegate start, params string[] names)
        {
            AppDomain domain = AppDomain.CreateDomain("StartWindow", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(start);
                return names.ToDictionary(n => n, n => domain.GetData(n));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Closes the main window once done says so (a minute at most), and any other window shown,
        /// noting it; errors on the message loop are noted instead of ending the process.
        /// </summary>
        private static void closeWhen(Func<ApplicationShell, bool> done)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UiProgram).TypeHandle);
            Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                typeof(UiProgram).GetMethod("application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic));
            var errors = new List<string>();
            var others = new List<string>();
            Application.ThreadException += (sender, e) => errors.Add(e.Exception.ToString());
            DateTime giveUp = DateTime.Now.AddMinutes(1);
            var closer = new System.Windows.Forms.Timer { Interval = 300 };
            closer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    var shell = form as ApplicationShell;
                    if (shell == null && form.Visible && form.Modal)
                    {
                        others.Add(form.Text + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form));
                        form.Close();
                    }
                    else if (shell != null && shell.Visible && UiProgram.Splash == null && (done(shell) || DateTime.Now > giveUp)
                        && !(bool)typeof(ApplicationShell).GetField("_inFirstUpdate", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shell))
                    {
                        AppDomain.CurrentDomain.SetData("done", done(shell));
                        form.Close();
                    }
                }
            };
            Application.DoEvents();
            closer.Start();
            AppDomain.CurrentDomain.SetData("errors", errors);
            AppDomain.CurrentDomain.SetData("others", others);
        }

        private static int chips()
        {
            return ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Count();
        }

        private static void runMain()
        {
            var names = new List<string>();
            closeWhen(shell =>
            {
                names = MainWindowPanelsTestsMenus(shell);
                return chips() > 0;
            });
            // With auto-update on the start skips the connection wizard.
            global::PRINOMEX.PropertyStuff.AppPreferences.Instance.AutoUpdate = true;
            // Program.Main for MAIN.
            Application.Run(UserInterfaceRegistry.StartShell(false, null, false, false));
            AppDomain.CurrentDomain.SetData("menus", names.Count);
            AppDomain.CurrentDomain.SetData("errorText", string.Join("\n", (List<string>)AppDomain.CurrentDomain.GetData("errors")));
            AppDomain.CurrentDomain.SetData("otherText", string.Join("\n", (List<string>)AppDomain.CurrentDomain.GetData("others")));
        }

        private static List<string> MainWindowPanelsTestsMenus(ApplicationShell shell)
        {
            return OBDEREN.Tests.UserInterface.MainWindowPanelsTests.controls(shell).OfType<MenuStrip>()
                .SelectMany(m => m.Items.Cast<ToolStripItem>()).Select(i => i.Text).ToList();
        }

        [Test]
        public void MainOpensTheMainWindow()
        {
            var data = inOwnDomain(runMain, "done", "menus", "errorText", "otherText");

            Assert.That(data["done"], Is.True);
            Assert.That(data["menus"], Is.GreaterThan(0));
            Assert.That(data["errorText"], Is.Empty);
            Assert.That(data["otherText"], Is.Empty);
        }

        private static void runGuiTest()
        {
            var focused = new List<string>();
            closeWhen(shell =>
            {
                var subject = shell.Controller == null ? null : shell.Controller.FocusedSubject;
                if (subject != null && subject.IsDevicePage && (focused.Count == 0 || focused.Last() != subject.DevicePage.Chip.Name))
                    focused.Add(subject.DevicePage.Chip.Name);
                return focused.Distinct().Count() >= 2;
            });
            typeof(UiProgram).GetField("_guiTest", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, true);
            // Program.Main for /GUI_TEST.
            typeof(UiProgram).GetMethod("ShowMainUserInterfaceApplicationAndThenExitWhenDone", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { false, false });
            AppDomain.CurrentDomain.SetData("chips", chips());
            AppDomain.CurrentDomain.SetData("type", global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType.ToString());
            AppDomain.CurrentDomain.SetData("errorText", string.Join("\n", (List<string>)AppDomain.CurrentDomain.GetData("errors")));
            AppDomain.CurrentDomain.SetData("otherText", string.Join("\n", (List<string>)AppDomain.CurrentDomain.GetData("others")));
        }

        [Test]
        public void GuiTestModeAddsChipsOfTheFixedTypeAndStepsThroughThem()
        {
            var data = inOwnDomain(runGuiTest, "done", "chips", "type", "errorText", "otherText");

            Assert.That(data["done"], Is.True);
            Assert.That(data["chips"], Is.GreaterThanOrEqualTo(6));
            Assert.That(data["type"], Is.EqualTo("Obderen2978"));
            Assert.That(data["errorText"], Is.Empty);
            Assert.That(data["otherText"], Is.Empty);
        }

        [Test]
        public void PrototypeWindowsOpen()
        {
            // Program.Main for --PROTOCOL, LIST and --IMAGINE.
            foreach (Form form in new Form[] { new CltProtocolDecode(), new CltProtocolLister(Utils.IsInt()), new InteractiveSPlane() })
            {
                using (form)
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.That(form.Visible, Is.True, form.GetType().Name);
                    Assert.That(form.Controls.Count, Is.GreaterThan(0), form.GetType().Name);
                }
            }
        }
    }
}
