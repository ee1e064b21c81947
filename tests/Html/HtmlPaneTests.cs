using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using OBDEREN.Tests.UserInterface;

namespace OBDEREN.Tests.Html
{
    [Apartment(ApartmentState.STA)]
    public class HtmlPaneTests
    {
        // Loading a demo ends with the help browser showing the demo's guide (index.html).
        [Test]
        public void HelpBrowserShowsTheDemoGuide()
        {
            string guide = Path.Combine(Path.GetTempPath(), "obderen-guide-" + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(guide, "<html><head><title>Guide</title></head><body><h1>Demo guide</h1>"
                + "<p>Plug in the board &amp; go online.</p></body></html>");
            try
            {
                using (var browser = new HelpBrowser())
                {
                    browser.NavigateToHelpFile(guide);
                    Assert.AreEqual("Demo guide\n\nPlug in the board & go online.", shownText(browser));
                }
            }
            finally
            {
                File.Delete(guide);
            }
        }

        private static string shownText(Control control)
        {
            return MainWindowPanelsTests.controls(control).OfType<RichTextBox>().First().Text.Replace("\r\n", "\n");
        }
    }
}
