using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using WeifenLuo.WinFormsUI.Docking;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The main window itself as the start opens it offline: its menus, docked panels and system
    /// tree, and the chip added offline in that tree.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private static IEnumerable<TreeNode> allNodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(allNodes(n.Nodes)));
        }

        [Test]
        public void MainWindowOpensOfflineWithMenusDockedPanelsAndTree()
        {
            Assert.That(_shell.Controller.SystemOnline, Is.False);
            Assert.That(controls(_shell).OfType<MenuStrip>().Any(menu => menu.Items.Count > 0), Is.True);
            DockPanel dock = controls(_shell).OfType<DockPanel>().Single();
            Assert.That(dock.Contents.Count(content => !content.DockHandler.IsHidden), Is.GreaterThan(1));
            HierarchyExplorer explorer = controls(_shell).OfType<HierarchyExplorer>().Single();
            Assert.That(controls(explorer).OfType<TreeView>().Any(), Is.True);
        }

        [Test]
        public void ChipAddedOfflineShowsInTheSystemTree()
        {
            HierarchyExplorer explorer = controls(_shell).OfType<HierarchyExplorer>().Single();
            TreeView tree = controls(explorer).OfType<TreeView>().First();

            ChipNode node = allNodes(tree.Nodes).OfType<ChipNode>().Single(n => n.Chip == chip);
            Assert.That(node.Text, Is.EqualTo(chip.Name));
        }
    }
}
