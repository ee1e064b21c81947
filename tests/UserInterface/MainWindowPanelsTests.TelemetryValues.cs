using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using Button = System.Windows.Forms.Button;
using Timer = System.Windows.Forms.Timer;

namespace OBDEREN.Tests.UserInterface
{
    public partial class MainWindowPanelsTests
    {
        /// <summary>
        /// Utilities -> ON_OFF Config on a page of the board's 2978 (the 3882 found after it) opens the
        /// 2978's tool on the page's ON_OFF_CONFIG bits.
        /// </summary>
        [Test]
        public void OnOffConfigOpensOnA2978Page()
        {
            using (var window = new OnBoard(this))
            {
                tree.SelectedNode = pageNode(ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Single(c => c.Address.SevenBitAddress == Ltc2978));
                pumpUntil(() => _shell.Controller.FocusedSubject != null && _shell.Controller.FocusedSubject.IsDevicePage);
                string[] checkedBoxes = null;
                using (var user = new Timer { Interval = 200 })
                {
                    user.Tick += delegate
                    {
                        Form tool = Application.OpenForms.OfType<Obderen2978OnOffConfigTool>().FirstOrDefault(f => f.Visible);
                        if (tool == null)
                            return;
                        checkedBoxes = controls(tool).OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Text).ToArray();
                        controls(tool).OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                    };
                    user.Start();
                    click("onOffConfigurationToolStripMenuItem");
                }

                // The 2978's ON_OFF_CONFIG as a chip is made: 0x1E.
                Assert.That(checkedBoxes, Is.EquivalentTo(new[] { "Respect CONTROL pin and OPERATION", "Respect CONTROL pin", "Respect OPERATION command", "CONTROL pin active high" }));
                Assert.That(window.Shown(), Is.Empty);
            }
        }
    }
}
