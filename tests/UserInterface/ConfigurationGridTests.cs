using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using PRINOMEX.PropertyStuff;
using VisualHint.SmartPropertyGrid;
using PropertyGrid = VisualHint.SmartPropertyGrid.PropertyGrid;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// View -> Configuration in the main window: the page grid docked on the chip's page, a value
    /// typed into it, and the project saved; the Board Bring-Up Tool is open and watches the edit.
    /// </summary>
    [TestFixture]
    [Apartment(System.Threading.ApartmentState.STA)]
    public class ConfigurationGridTests
    {
        private static void click(ApplicationShell shell, string menuItem)
        {
            ((ToolStripMenuItem)typeof(ApplicationShell).GetField(menuItem, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shell)).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// What a user does: click the row, type into its editor and press Enter; what the grid made
        /// of the text.
        /// </summary>
        private static string type(PropertyGrid grid, string register, string text)
        {
            PropertyEnumerator row = grid.FirstProperty;
            while (row.Property.Name != register)
                row.MoveNext();
            grid.EnsureVisible(row);
            grid.SelectProperty(row);
            var editor = (IInPlaceControl)grid.InPlaceControl;
            editor.TextBox.Text = text;
            PropertyValue.ValueValidationResult result = editor.CommitChanges(true);
            Application.DoEvents();
            return result.ToString();
        }

        [Test]
        public void ValueTypedInTheConfigurationGridReachesThePageAndTheSavedProjectAndOneOutOfRangeIsRefused()
        {
            string file = Path.GetTempFileName();
            try
            {
                string[] shown = StartedWindow.Run<string[]>(eMfrType.Obderen2978, () => StartedWindow.Open(shell =>
                {
                    click(shell, "boardBringUpToolToolStripMenuItem");
                    click(shell, "pageRegistersToolStripMenuItem");
                    PropertyGrid grid = ((PageRegisterGrid)typeof(ApplicationShell).GetField("_devicePageRegisterView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shell)).Grid;
                    PagePropertyBag bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(shell.Controller.FocusedSubject.DevicePage.PageRef);
                    FieldValuePair tonDelay = bag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name);

                    string typed = type(grid, tonDelay.FieldInformation.Name, "2.5");
                    string outOfRange = type(grid, tonDelay.FieldInformation.Name, "99999");
                    ((IProjectSaver)shell.Controller).SaveProjectToFileName((string)AppDomain.CurrentDomain.GetData("file"));

                    AppDomain.CurrentDomain.SetData("shown", new[] { typed, outOfRange, tonDelay.FloatVal.ToString(), grid.SelectedObject == bag ? "bag" : "", "0x" + tonDelay.CurrentValue.RawUShortVal.ToString("X4") });
                }), "shown", "file", file);

                // The Board Bring-Up Tool rebuilds its rail list on the edit of TON_DELAY.
                Assert.That(shown.Take(4), Is.EqualTo(new[] { "Validated", "PreviousValueRestored, ErrorCode", "2.5", "bag" }));
                Assert.That(File.ReadAllText(file), Does.Contain("<Reg Id=\"0x0060\" Value=\"" + shown[4] + "\""));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
