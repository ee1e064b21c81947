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
            foreach (Control child in control.Controls)
            {
                if (child is RichTextBox)
                    return child.Visible ? child.Text : null;
                string text = shownText(child);
                if (text != null)
                    return text;
            }
            return null;
        }
    }
}
