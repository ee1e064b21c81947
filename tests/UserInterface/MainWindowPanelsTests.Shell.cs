using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The chip added offline at start in the main window's own system tree.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        internal static IEnumerable<TreeNode> allNodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(allNodes(n.Nodes)));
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
