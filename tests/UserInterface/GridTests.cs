using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Castle.DynamicProxy;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls;
using OBDEREN.Tests.Workspace;
using PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The register grid of the main window's page view, filled from a chip page's property bag as
    /// DisplayPageRegisters does, and a value typed into its in-place editor.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class GridTests
    {
        private static readonly List<string> _shellCalls = new List<string>();

        [OneTimeSetUp]
        public void Bootstrap()
        {
            UserInterfaceRegistry.BootstrapStructureMapConfiguration();
            // The grid's row images are embedded PNGs that the first commit lacks.
            var statics = BindingFlags.Static | BindingFlags.NonPublic;
            typeof(CltLowLevelPropertyGrid).GetField("_gridImageSource", statics).SetValue(null, new GridImageSource());
            typeof(CltLowLevelPropertyGrid).GetField("_imageList", statics).SetValue(null, new ImageList());
            // No main window here: the shell the grid calls after an edit records the call, and
            // hands it on once a real shell exists.
            if (ApplicationShell.Instance == null)
            {
                ObjectFactory.OverrideInstance<IApplicationShell>(new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IApplicationShell>(new ShellCalls()));
            }
        }

        private class ShellCalls : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                if (ApplicationShell.Instance != null)
                {
                    invocation.ReturnValue = invocation.Method.Invoke(ApplicationShell.Instance, invocation.Arguments);
                    return;
                }
                _shellCalls.Add(invocation.Method.Name);
                System.Type type = invocation.Method.ReturnType;
                invocation.ReturnValue = type.IsValueType && type != typeof(void) ? System.Activator.CreateInstance(type) : null;
            }
        }

        private static IChip addNewChip(eMfrType type)
        {
            AppPreferences.Instance.SingleSupportedMfrType = type;
            return ProgramParts.AddNewChip();
        }

        private static PropertyEnumerator row(PropertyGrid grid, string name)
        {
            PropertyEnumerator e = grid.FirstProperty;
            while (e != e.RightBound && e.Property.Name != name)
            {
                e.MoveNext();
            }
            return e;
        }

        /// <summary>
        /// What a user does: scroll to the row, click it, type into its editor and press Enter.
        /// </summary>
        private static void type(PropertyGrid grid, PropertyEnumerator e, string text)
        {
            grid.EnsureVisible(e);
            grid.SelectProperty(e);
            var editor = (IInPlaceControl)grid.InPlaceControl;
            editor.TextBox.Text = text;
            editor.CommitChanges(true);
        }

        /// <summary>
        /// The page's register grid in a window tall enough that the row stays in view when the grid
        /// decorates the selection.
        /// </summary>
        private static Form showPageGrid(IDevicePage page, out CltLowLevelPagePropertyGrid grid)
        {
            var form = new Form();
            grid = new CltLowLevelPagePropertyGrid { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.ClientSize = new System.Drawing.Size(600, 1000);
            form.Show();
            grid.DisplayPageRegisters(page);
            return form;
        }

        [Test]
        public void ValueTypedIntoThePageGridReachesThePageBag()
        {
            IDevicePage page = addNewChip(eMfrType.Obderen2978).DevicePages.First();
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);
            CltLowLevelPagePropertyGrid grid;
            using (Form form = showPageGrid(page, out grid))
            {
                Assert.That(grid.SelectedObject, Is.SameAs(bag));
                PropertyEnumerator tonDelay = row(grid, CltPmbusCommand.TON_DELAY.Name);
                Assert.That(tonDelay.Property, Is.Not.Null);
                _shellCalls.Clear();

                type(grid, tonDelay, "2.5");

                Assert.That(bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal, Is.EqualTo(2.5f).Within(1e-3f));
                Assert.That(bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).Changed, Is.True);
                if (ApplicationShell.Instance == null)
                {
                    Assert.That(_shellCalls, Has.Member("RefreshAllPages"));
                }
            }
        }

        [Test]
        public void Lt7171VinLimitAboveItsRangeTypedIntoThePageGridIsRefused()
        {
            IDevicePage page = addNewChip(eMfrType.Lt7171).DevicePages.First();
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);
            CltLowLevelPagePropertyGrid grid;
            using (Form form = showPageGrid(page, out grid))
            {
                // VIN_ON and VIN_OFF up to 20 V, VIN_UV_WARN_LIMIT up to 22 V.
                foreach (CltPmbusCommand command in new[] { CltPmbusCommand.VIN_ON_PAGED, CltPmbusCommand.VIN_OFF_PAGED, CltPmbusCommand.VIN_UV_WARN_LIMIT_PAGED })
                {
                    ushort before = bag.GetFieldValue(command.Name).CurrentValue.RawUShortVal;

                    type(grid, row(grid, command.Name), "25");

                    Assert.That(bag.GetFieldValue(command.Name).CurrentValue.RawUShortVal, Is.EqualTo(before), command.Name);
                }
            }
        }

        [Test]
        public void TextThatIsNoNumberLeavesThePageBagAsItWas()
        {
            IDevicePage page = addNewChip(eMfrType.Obderen2978).DevicePages.First();
            PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(page.PageRef);
            CltLowLevelPagePropertyGrid grid;
            using (Form form = showPageGrid(page, out grid))
            {
                PropertyEnumerator tonDelay = row(grid, CltPmbusCommand.TON_DELAY.Name);
                ushort before = bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).CurrentValue.RawUShortVal;
                string shown = tonDelay.Property.Value.DisplayString;

                type(grid, tonDelay, "abc");

                Assert.That(bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).CurrentValue.RawUShortVal, Is.EqualTo(before));
                Assert.That(((IInPlaceControl)grid.InPlaceControl).TextBox.Text, Is.EqualTo(shown));
            }
        }
    }
}
