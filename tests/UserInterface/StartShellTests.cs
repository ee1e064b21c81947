using System.Collections.Generic;
using System.Linq;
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
            var prefs = global::PRINOMEX.PropertyStuff.AppPreferences.Instance;
            bool autoUpdate = prefs.AutoUpdate;
            // With auto-update on the start skips the connection wizard: no target, offline.
            prefs.AutoUpdate = true;
            try
            {
                ApplicationShell shell = UserInterfaceRegistry.StartShell(false, null, false, false);
                Assert.That(shell, Is.Not.Null);
                shell.Show();
                Application.DoEvents();

                Assert.That(shell.Controller.SystemOnline, Is.False);
                Assert.That(allControls(shell).OfType<MenuStrip>().Any(menu => menu.Items.Count > 0), Is.True);
                DockPanel dock = allControls(shell).OfType<DockPanel>().Single();
                List<IDockContent> shown = dock.Contents.Where(content => !content.DockHandler.IsHidden).ToList();
                Assert.That(shown.Count, Is.GreaterThan(1));
                HierarchyExplorer explorer = allControls(shell).OfType<HierarchyExplorer>().Single();
                Assert.That(allControls(explorer).OfType<TreeView>().Any(), Is.True);

                shell.Close();
                Application.DoEvents();
                Assert.That(shell.Visible, Is.False);
            }
            finally
            {
                prefs.AutoUpdate = autoUpdate;
            }
        }
    }
}
