using System;
using System.Linq;
using System.Windows.Forms;
using global::PRINOMEX.Engine;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Menus;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The main window with a board attached: the tree's re-enumerate command scans the bus and
    /// identifies the chips, the window goes online, and the Connection menu takes it offline.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        // Jobs: bus scan and chip identification (the tree's re-enumerate command), going online
        // and offline (the Connection menu), a detached dongle reported.
        [Test]
        public void ReEnumerateAddsTheAttachedChipsAndTheConnectionMenuTakesThemOfflineAndOnline()
        {
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var watcher = ObjectFactory.GetInstance<IConnectionWatcher>();
            var connected = field<ToolStripMenuItem>("connectedToolStripMenuItem");
            var offline = field<ToolStripMenuItem>("offlineToolStripMenuItem");
            var status = field<ToolStripStatusLabel>("statusLabelConn");
            // The controller's "Are you sure?" before it clears the tree is answered Yes; any other
            // window is closed and noted.
            using (var board = new SimulatedBoard())
                answering(() =>
                {
                    board.AddObderen2978(0x40);
                    board.AddObderen3882(0x4F);
                    // On a DC1613 the poll reads pages in batches, where a register not attached
                    // NACKs the batch and the program reconnects the dongle.
                    OnBoard.GiveEveryRegister(board, 0x40, "Obderen2978");
                    OnBoard.GiveEveryRegister(board, 0x4F, "Obderen3882");

                    // The command runs the start sequence again: detection, online, a read of all
                    // registers, then the connection watch resumed.
                    MenuRegistry.ExecuteCommandForHierarchy<EnumerateAndRebuildTreeCommand>();
                    pumpUntil(() => field<int>("_initDemoState") > 7 && !field<Timer>("_firstUpdate").Enabled);
                    Assert.That(hierarchy.AllChips.Select(c => c.Address.SevenBitAddress + " " + c.DeviceType),
                        Is.EquivalentTo(new[] { "64 Obderen2978", "79 Obderen3882" }));
                    Assert.That(_shell.Controller.SystemOnline && watcher.Enable && !offline.Checked, Is.True);

                    click("offlineToolStripMenuItem");
                    pumpUntil(() => offline.Checked);
                    Assert.That(_shell.Controller.SystemOnline || watcher.Enable || connected.Checked, Is.False);

                    click("connectedToolStripMenuItem");
                    pumpUntil(() => connected.Checked && hierarchy.AllChips.All(c => c.Found));
                    Assert.That(_shell.Controller.SystemOnline && watcher.Enable && hierarchy.AllChips.All(c => c.Found), Is.True);

                    // The poll reports a chip that stops answering with MarkAsLost(chip): its tree
                    // node hears of it at once and shows it not found.
                    TreeView tree = controls(controls(_shell).OfType<HierarchyExplorer>().Single()).OfType<TreeView>().First();
                    var lostChip = hierarchy.AllChips.First();
                    ObjectFactory.GetInstance<IEventPublisher>().MarkAsLost(lostChip);
                    Assert.That(allNodes(tree.Nodes).OfType<ChipNode>().Single(n => n.Chip == lostChip).ImageKey,
                        Is.EqualTo(OBDEREN.PRINOMEX.PmbusConstants.NODE_NOT_FOUND));
                    ObjectFactory.GetInstance<IEventPublisher>().MarkAsFound(lostChip);

                    // The poll loses the chips, the connection watch looks for the dongle again.
                    string allFound = status.Text;
                    board.Unplug();
                    pumpUntil(() => hierarchy.AllChips.All(c => !c.Found) && status.Text != allFound);
                    Assert.That(hierarchy.AllChips.Any(c => c.Found), Is.False);
                    Assert.That(status.Text, Is.EqualTo("Checking for DC590"));

                    click("offlineToolStripMenuItem");
                    pumpUntil(() => offline.Checked);
                    Assert.That(_shell.Controller.SystemOnline, Is.False);

                    // The other tests work on the chip the window added offline at start.
                    _shell.Controller.ClearTree();
                    AppPreferences.Instance.SingleSupportedMfrType = eMfrType.Ltp8800;
                    _shell.Controller.AddNewChip();
                    pumpUntil(() => _shell.Controller.FocusedSubject != null && _shell.Controller.FocusedSubject.IsDevicePage);
                }, form =>
                {
                    if (form.Text == "Warning")
                    {
                        press(form, "Yes");
                        return false;
                    }
                    _errors.Add(new Exception(form.GetType().Name + ": " + form.Text));
                    return true;
                }, () => true);
        }
    }
}
