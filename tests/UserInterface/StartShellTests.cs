using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface;
using WeifenLuo.WinFormsUI.Docking;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The main window as UserInterfaceRegistry.StartShell opens it, offline and without a dongle.
    /// </summary>
    [Apartment(ApartmentState.STA)]
    public class StartShellTests
    {
        private static IEnumerable<Control> allControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in allControls(child))
                {
                    yield return inner;
                }
            }
        }

        [Test]
        public void StartShellOpensTheMainWindowOfflineWithMenusTreeAndDockedPanels()
        {
            // The program opens one main window per process (MainWindowPanelsTests opens one too):
            // this one opens in a domain of its own.
            AppDomain domain = AppDomain.CreateDomain("StartShell", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(openMainWindow);

                Assert.That(domain.GetData("online"), Is.False);
                Assert.That(domain.GetData("menuItems"), Is.GreaterThan(0));
                Assert.That(domain.GetData("shownPanels"), Is.GreaterThan(1));
                Assert.That(domain.GetData("trees"), Is.GreaterThan(0));
                Assert.That((string[])domain.GetData("errors"), Is.Empty);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void openMainWindow()
        {
            // With auto-update on the start skips the connection wizard: no target, offline. No
            // chip is added at start (the window's own chip is MainWindowPanelsTests').
            global::PRINOMEX.PropertyStuff.AppPreferences.Instance.AutoUpdate = true;
            global::PRINOMEX.PropertyStuff.AppPreferences.Instance.AutoAddChipToTreeAtStartup = false;
            // The window's load runs Program's static constructor, whose handler ends the process
            // 2 s after an error on the message loop; here the errors are noted instead.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Program).TypeHandle);
            var errors = new List<string>();
            Application.ThreadException += (sender, e) => errors.Add(e.Exception.ToString());
            Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                typeof(Program).GetMethod("application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic));

            ApplicationShell shell = UserInterfaceRegistry.StartShell(false, null, false, false);
            shell.Show();
            Application.DoEvents();

            AppDomain.CurrentDomain.SetData("online", shell.Controller.SystemOnline);
            AppDomain.CurrentDomain.SetData("menuItems", allControls(shell).OfType<MenuStrip>().Sum(menu => menu.Items.Count));
            DockPanel dock = allControls(shell).OfType<DockPanel>().Single();
            AppDomain.CurrentDomain.SetData("shownPanels", dock.Contents.Count(content => !content.DockHandler.IsHidden));
            HierarchyExplorer explorer = allControls(shell).OfType<HierarchyExplorer>().Single();
            AppDomain.CurrentDomain.SetData("trees", allControls(explorer).OfType<TreeView>().Count());
            // Closing is ProgramStartTests' GuiStart test (it stops the controller through user32's
            // clipboard chain, which Mono lacks).
            shell.Dispose();
            AppDomain.CurrentDomain.SetData("errors", errors.ToArray());
        }
    }
}
