using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The tree toolbar's Percent/Absolute toggle on the board of <see cref="OnBoard"/>.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        /// <summary>The value of that register's row in the Configuration grid, on the first tab that holds it.</summary>
        private object configurationRow(string register)
        {
            var view = field<PageRegisterGrid>("_devicePageRegisterView");
            var tabs = (TabControl)typeof(PageRegisterGrid).GetField("tabControl1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            foreach (TabPage tab in tabs.TabPages)
            {
                tabs.SelectedTab = tab;
                Application.DoEvents();
                for (PropertyEnumerator e = view.Grid.FirstProperty; e != e.RightBound; e.MoveNext())
                    if (e.Property.Name == register)
                        return e.Property.Value.GetValue();
            }
            return null;
        }

        [Test]
        public void PercentAbsoluteToggleShowsAVoutLimitAsPercentOfVoutAndBack()
        {
            using (var window = new OnBoard(this))
            {
                click("pageRegistersToolStripMenuItem");
                window.Select(Ltc2978);                                        // VOUT_COMMAND 1 V, VOUT_OV_FAULT_LIMIT 1.1 V
                Assert.That(configurationRow("VOUT_OV_FAULT_LIMIT"), Is.EqualTo(10).Within(0.01));    // percent above VOUT, as installed

                window.Run(Ltc2978, "TogglePercentAbsoluteCommand");
                Assert.That(configurationRow("VOUT_OV_FAULT_LIMIT"), Is.EqualTo(1.1).Within(0.001));

                window.Run(Ltc2978, "TogglePercentAbsoluteCommand");
                Assert.That(configurationRow("VOUT_OV_FAULT_LIMIT"), Is.EqualTo(10).Within(0.01));
            }
        }
    }
}
