using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.Tests.UserInterface
{
    [Apartment(ApartmentState.STA)]
    public class FaultAnalysisPaneTests
    {
        // The shell hands the fault-analysis pane the selected rail; with none it asks for one.
        [Test]
        public void FaultAnalysisWithoutRailAsksForOne()
        {
            using (var pane = new WTF())
            {
                pane.Show();
                pane.SetSelectedPage(null);
                Assert.AreEqual("Select a rail to see its fault analysis.", shownText(pane));
            }
        }

        private static string shownText(Control control)
        {
            RichTextBox box = MainWindowPanelsTests.controls(control).OfType<RichTextBox>().First();
            return box.Visible ? box.Text : null;
        }
    }
}
