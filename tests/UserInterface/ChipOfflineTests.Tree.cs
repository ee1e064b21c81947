using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Commands.TreeNodes;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.UserInterface
{
    public partial class ChipOfflineTests
    {
        private static IEnumerable<TreeNode> allNodes(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(allNodes(n)));
        }

        [Test]
        public void AddCommandPutsAnOfflineChipInTheTree()
        {
            AppPreferences.Instance.DisplayOfflineDevices = true;
            AppPreferences.Instance.DisplayOfflineDevicesInSystemTree = true;
            var controller = ObjectFactory.GetInstance<IApplicationController>();
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

            IChip chip = addThroughCommand(controller, hierarchy);

            // What the system tree does on HierarchyChanged, grouped by modules; its rebuild goes
            // through the main window, made here, not started.
            controller.GroupBy = eGroupBy.Modules;
            using (new ApplicationShell(true))
            {
                var root = new HierarchyNode(hierarchy);
                new TreeView().Nodes.Add(root);
                root.RefreshNodes();
                foreach (GroupNode group in root.Nodes.OfType<GroupNode>())
                    group.RefreshSelf();
                Assert.That(allNodes(root).OfType<ChipNode>().Single(n => n.Chip == chip).Text, Is.EqualTo(chip.Name));
            }
        }
    }
}
