using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The chip's own views in the main window opened offline: its page registers in the register
    /// grid and its picture on the chip dashboard.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private IChip chip
        {
            get { return ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Single(); }
        }

        [Test]
        public void ConfigurationGridShowsTheRegistersOfTheChipsPage()
        {
            Assert.That(_startErrors, Is.Empty);
            IDevicePage page = _shell.Controller.FocusedSubject.DevicePage;
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);

            click("pageRegistersToolStripMenuItem");
            // The chip has no pages, so the grid opens on its "Setup" and "None" tabs; the tabs
            // after them are the register categories of the chip, each showing its registers.
            var view = field<PageRegisterGrid>("_devicePageRegisterView");
            var tabs = (TabControl)typeof(PageRegisterGrid).GetField("tabControl1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            var categoryTabs = tabs.TabPages.Cast<TabPage>().Skip(2).ToList();
            Assert.That(categoryTabs.Select(t => t.Text), Has.Member("Voltage").And.Member("Identification/Information"));
            foreach (TabPage tab in categoryTabs)
            {
                tabs.SelectedTab = tab;
                Application.DoEvents();

                var grid = view.Grid;
                Assert.That(grid.SelectedObject, Is.SameAs(bag));
                var rows = new List<string>();
                for (PropertyEnumerator e = grid.FirstProperty; e != e.RightBound; e.MoveNext())
                    if (e.HasParent && e.Parent.Property is RootCategory)
                        rows.Add(e.Property.Name);
                Assert.That(rows, Is.Not.Empty, tab.Text);
                Assert.That(rows, Is.SubsetOf(bag.AllCurrentValues.Select(f => f.FieldInformation.Name)), tab.Text);
            }
        }

        [Test]
        public void ChipDashboardShowsTheChipsPicture()
        {
            click("chipDashboardToolStripMenuItem");

            var dashboard = field<ChipDashboard>("_chipDashboard");
            Assert.That(dashboard.Visible, Is.True);
            Assert.That(dashboard.Text, Does.Contain(chip.Name));
            Assert.That(controls(dashboard).OfType<Prodige.Drawing.Canvas>().Select(c => c.Picture), Has.Some.InstanceOf<ChipDashboardPictureLtp8800>());
        }
    }
}
