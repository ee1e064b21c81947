using System;
using System.Linq;
using System.Windows.Forms;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The pages of a chip in the main window's system tree, named by the tree from a hidden format.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class PageNamesTests
    {
        [Test]
        public void PagesOfAChipAddedAtStartHaveDistinctNamesInTheTree()
        {
            string[] names = StartedWindow.Run<string[]>(eMfrType.Obderen2978, () => StartedWindow.Open(shell =>
            {
                TreeView tree = MainWindowPanelsTests.controls(MainWindowPanelsTests.controls(shell).OfType<HierarchyExplorer>().Single()).OfType<TreeView>().First();
                AppDomain.CurrentDomain.SetData("names", MainWindowPanelsTests.allNodes(tree.Nodes).OfType<DevicePageNode>().Select(n => n.Text).ToArray());
            }), "names");

            Assert.That(names, Has.Length.EqualTo(8));
            Assert.That(names, Is.Unique);
        }
    }
}
