using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The board tools of the main window (the I2C scripting tool, bring-up, snapshots, DCR
    /// calibration), on the board that OnBoard plugs in and finds.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        /// <summary>
        /// Utilities -> I2C Formatter runs the script file typed in its Command Files tab; a script
        /// of the My Scripts menu runs through the controller in a tool window of its own.
        /// </summary>
        [Test]
        public void I2CScriptWritesToTheChipAndLogsItsReadsAndABadLine()
        {
            string script = Path.Combine(Path.GetTempPath(), "obderen-script-" + Guid.NewGuid().ToString("N") + ".txt");
            string bad = Path.ChangeExtension(script, ".rawi2c");
            File.WriteAllLines(script, new[] { "// margin page 1 high", "0x4F,WB,0x00,0x01", "0x4F,WB,0x01,0xA8", "0x4F,RW,0x8B," });
            File.WriteAllLines(bad, new[] { "0x4F,WB,0x00,0x01", "0x4F,WB,0x01,0x80", "0x4F,RW" });
            using (var window = new OnBoard(this))
            {
                try
                {
                    window.Board.SetWord(Ltc3882, 1, 0x8B, 0x1333);                // READ_VOUT 1.2 V
                    click("i2cUtilityToolStripMenuItem");
                    var tool = Application.OpenForms.OfType<I2CLowLevelTool>().Single();
                    get<TabControl>(tool, "tabControl1").SelectedTab = get<TabPage>(tool, "tabpageCommandFiles");
                    get<TextBox>(tool, "txtCommandFile").Text = script;
                    get<Button>(tool, "btnRunCmdFile").PerformClick();
                    var log = get<RichTextBox>(tool, "rtfLog");

                    Assert.That(window.Board.GetRegister(Ltc3882, 1, 0x01), Is.EqualTo(new byte[] { 0xA8 }));   // OPERATION
                    Assert.That(window.Board.GetRegister(Ltc3882, 0, 0x01), Is.EqualTo(new byte[] { 0x80 }));
                    Assert.That(log.Text, Does.Contain(@"\tW\t 0x4F,WB,0x01,0xA8").And.Contain(@"\tR\tB\t 0x4F,RW,0x8B,\t 0x1333"));

                    _shell.Controller.RunI2CScriptFile(bad);
                    var scriptWindow = Application.OpenForms.OfType<I2CLowLevelTool>().Single(f => f != tool);
                    Assert.That(get<RichTextBox>(scriptWindow, "rtfLog").Text, Does.Contain("Fail on line 4: exception thrown: Bad format in DVT file on line 3"));
                    Assert.That(window.Board.GetRegister(Ltc3882, 1, 0x01), Is.EqualTo(new byte[] { 0x80 }));
                    Assert.That(window.Shown(), Is.Empty);
                    tool.Close();
                    scriptWindow.Close();
                }
                finally
                {
                    File.Delete(script);
                    File.Delete(bad);
                }
            }
        }
    }
}
