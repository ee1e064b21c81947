using System;
using System.Linq;
using System.Windows.Forms;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// View -> Preferences in the main window: a value typed into the dialog's grid, then Cancel or OK.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class PreferencesTests
    {
        /// <summary>
        /// Opens the dialog from the menu, types the value into the preference's row and presses the
        /// button; hands back the preference afterwards.
        /// </summary>
        private static float edit(ApplicationShell shell, string value, string button)
        {
            StartedWindow.Answer = form =>
            {
                var grid = MainWindowPanelsTests.controls(form).OfType<CltPreferencesPropertyGrid>().Single();
                PropertyEnumerator row = grid.FirstProperty;
                while (row.Property.Name != "InitializeDebugForcedTonMaxFaultLimitValue")
                    row.MoveNext();
                grid.SelectProperty(row);
                var editor = (IInPlaceControl)grid.InPlaceControl;
                editor.TextBox.Text = value;
                editor.CommitChanges(true);
                MainWindowPanelsTests.controls(form).OfType<System.Windows.Forms.Button>().Single(b => b.Text == button).PerformClick();
                return true;
            };
            ((ToolStripMenuItem)typeof(ApplicationShell).GetField("preferencesToolStripMenuItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(shell)).PerformClick();
            return AppPreferences.Instance.InitializeDebugForcedTonMaxFaultLimitValue;
        }

        [Test]
        public void OkKeepsAndSavesTheChangeAndCancelPutsTheSavedPreferencesBack()
        {
            float[] values = StartedWindow.Run<float[]>(eMfrType.Ltp8800, () => StartedWindow.Open(shell =>
            {
                float kept = edit(shell, "150", "OK");
                AppDomain.CurrentDomain.SetData("values", new[] { kept, edit(shell, "175", "Cancel") });
            }), "values");

            // Cancel reads the saved preferences back: the change that OK saved.
            Assert.That(values, Is.EqualTo(new[] { 150f, 150f }));
        }
    }
}
