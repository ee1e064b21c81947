using System.IO;
using System.Linq;
using System.Windows.Forms;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Controls;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// Help -> Example Demo Configurations: the demo projects and guide pages shipped in data/Demos/.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        [Test]
        public void ExampleDemoConfigurationsOpenEachDemosChipsAndShowItsGuide()
        {
            eMfrType[] one2978 = { eMfrType.Obderen2978 };
            eMfrType[] one2980 = Enumerable.Repeat(eMfrType.Obderen2980, 2).ToArray();
            eMfrType[] two2980s = Enumerable.Repeat(eMfrType.Obderen2980, 4).ToArray();
            var demos = new[]
            {
                new { item = "mfrconfigcontrolnselToolStripMenuItem", chips = one2978 },
                new { item = "mfrconfigallcontrolpolarityToolStripMenuItem", chips = one2978 },
                new { item = "onoffconfigbiaspowerToolStripMenuItem", chips = one2978 },
                new { item = "supervisorUVFaultsToolStripMenuItem", chips = one2978 },
                new { item = "supervisorOVFaultsToolStripMenuItem", chips = one2978 },
                new { item = "aDCFaultsOTFAULTToolStripMenuItem", chips = one2978 },
                new { item = "sequencerSequencingDelaysToolStripMenuItem", chips = one2980 },
                new { item = "simpleCase22ToolStripMenuItem", chips = two2980s },
                new { item = "advancedCase242ToolStripMenuItem", chips = two2980s },
            };
            string project = Path.GetTempFileName() + ".obderen";
            answering(() => click("saveToolStripMenuItem"), project);
            var status = field<ToolStripStatusLabel>("statusLabelGeneralStatus");
            var guide = controls(field<HelpBrowser>("_helpBrowser")).OfType<RichTextBox>().First();
            try
            {
                foreach (var demo in demos)
                {
                    var item = field<ToolStripMenuItem>(demo.item);
                    // Opening a 2978 project shows the program's notice about their addresses.
                    var shown = answering(item.PerformClick, box => true, () => status.Text == "Demo " + item.Text + " is running");

                    Assert.That(status.Text, Is.EqualTo("Demo " + item.Text + " is running"));
                    Assert.That(shown, Is.All.StartsWith("WARNING - 2978"), item.Text);
                    Assert.That(hierarchy.AllChips.Select(c => c.MfrAndRev.MfrType), Is.EqualTo(demo.chips), item.Text);
                    Assert.That(guide.Text, Does.Contain(item.Text));
                }
            }
            finally
            {
                answering(() => click("openToolStripMenuItem"), project);
                ((ApplicationController)_shell.Controller).SelectFirstDevicePage();
                Application.DoEvents();
                File.Delete(project);
            }
        }
    }
}
