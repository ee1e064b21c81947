using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The window's views that follow the chip selected in the tree, and the tree's on/off
    /// command, on the board's two chips.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private static IChip chipAt(int address)
        {
            return ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Single(c => c.Address.SevenBitAddress == address);
        }

        // The system at the top of the tree: no chip selected.
        private void selectSystem()
        {
            tree.SelectedNode = tree.Nodes[0];
            pumpUntil(() => _shell.Controller.FocusedSubject != null && !_shell.Controller.FocusedSubject.IsDevicePage && !_shell.Controller.FocusedSubject.IsDeviceChip);
        }

        [Test]
        public void SettingsAllRailsShowsTheSelectedChipsRegisters()
        {
            using (var window = new OnBoard(this))
            {
                window.Select(Ltc2978);
                click("chipRegistersToolStripMenuItem");

                var view = field<ChipRegisterGrid>("_chipRegisterGrid");
                Assert.That(view.Visible, Is.True);
                foreach (int address in new[] { Ltc2978, Ltc3882 })
                {
                    window.Select(address);
                    var grid = (CltLowLevelChipPropertyGrid)view.Grid;
                    Assert.That(grid.Chip, Is.SameAs(chipAt(address)));
                    Assert.That(controls(view).OfType<Label>().Single().Text, Does.Contain(chipAt(address).Name));
                    Assert.That(grid.SelectedObject, Is.Not.Null);
                }
                selectSystem();
                Assert.That(view.Grid.SelectedObject, Is.Null);
                Assert.That(window.Shown(), Is.Empty);
            }
        }

        [Test]
        public void OnOffCommandTurnsTheChipsPagesOffAndOnAgain()
        {
            using (var window = new OnBoard(this))
            {
                foreach (int operation in new[] { 0x00, 0x80 })
                {
                    window.Run(Ltc2978, "OperationCommand");

                    for (int page = 0; page < 8; page++)
                        Assert.That(window.Board.GetRegister(Ltc2978, page, 0x01), Is.EqualTo(new[] { (byte)operation }), "page " + page);
                    Assert.That(window.Board.GetRegister(Ltc3882, 0, 0x01), Is.EqualTo(new byte[] { 0x80 }));
                }
                Assert.That(window.Shown(), Is.Empty);
            }
            // Offline the command is there but greyed out: no chip is online.
            Assert.That(field<ToolStrip>("toolStrip").Items.OfType<OBDEREN.PRINOMEX.UserInterface.Menus.MenuButton>().Single(b => b.Text.StartsWith("All channels on device")).Enabled, Is.False);
        }

        /// <summary>
        /// The rail diagram (the Design Wizard's picture) draws the multiphase configuration it is
        /// shown as a design template, here one chip.
        /// </summary>
        [Test]
        public void RailDiagramDrawsTheTemplateItIsShown()
        {
            var state = MultiPhaseConfigState.CreateNew();
            state.ChipConfigs.Add(new MultiphaseChipConfig { ChipAddress = 0x4F, FrequencyInkHz = 500 });
            var diagram = new RailDiagram();

            diagram.ShowTemplate(new AddItemChoice.DesignTemplate(state), false);

            Assert.That(diagram.Elements.Count, Is.GreaterThan(0));
        }

        [Test]
        public void BoardMapTitleNamesTheSelectedChip()
        {
            using (var window = new OnBoard(this))
            {
                click("systemDemoMapToolStripMenuItem");

                var map = field<SystemDemoMap>("_systemDemoMap");
                foreach (int address in new[] { Ltc2978, Ltc3882 })
                {
                    window.Select(address);
                    Assert.That(map.TabText, Is.EqualTo("Board Map - " + chipAt(address).Name));
                }
                selectSystem();
                Assert.That(map.TabText, Is.EqualTo("Board Map"));
                Assert.That(window.Shown(), Is.Empty);
            }
        }
    }
}
