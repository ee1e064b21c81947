using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Controls;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The fault log panel (View -> Faults) on the board of <see cref="OnBoard"/>.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        [Test]
        public void FaultLogPanelReadsTheChipsStatusAndLog()
        {
            using (var window = new OnBoard(this))
            {
                var log = new byte[147];
                log[4] = 3;                                                  // the fault position after the 4-byte preface
                window.Board.SetRegister(Ltc3882, SimulatedBoard.Global, 0xEE, SimulatedBoard.Kind.Block, log);   // MFR_FAULT_LOG
                window.Board.SetRegister(Ltc3882, 0, 0x80, 0x08);            // STATUS_MFR_SPECIFIC: fault log present
                window.Board.SetRegister(Ltc3882, 1, 0x80, 0x08);
                window.Run(Ltc3882, "ReadAllCommand");

                click("faultLogToolStripMenuItem");
                var panel = field<FaultLogPanel>("_faultLogPanel");
                Control[] parts = controls(panel).ToArray();
                Assert.That(panel.Text, Does.StartWith("Fault Log ").And.Contains("OBDEREN3882"));
                Assert.That(parts.Single(c => c.Name == "lblEepromLogStatus").Text, Is.EqualTo("Fault log exists in EEPROM"));

                ((Button)parts.Single(c => c.Name == "btnReadLog")).PerformClick();
                Application.DoEvents();

                Assert.That(parts.Single(c => c.Name == "richTextBox1").Text, Does.Contain("PositionFault:\t3"));
                Assert.That(window.Shown(), Is.Empty);
            }
        }

        /// <summary>
        /// The fault log panel's enable box on an LTP8800 found on the board: the part has no
        /// enable bit (its log is always on), so toggling the box sets nothing and shows no error.
        /// </summary>
        [Test]
        public void FaultLogEnableBoxOfAnLtp8800TogglesWithoutError()
        {
            const int ltp8800 = 0x4C;
            using (var window = new OnBoard(this))
            {
                window.Board.AddChip(ltp8800, 1);
                window.Board.SetRegister(ltp8800, SimulatedBoard.Global, 0x98, 0x33);    // PMBUS_REVISION: IC_DEVICE_ID names the part
                window.Board.SetRegister(ltp8800, 0, 0xAD, SimulatedBoard.Kind.Block, System.Text.Encoding.ASCII.GetBytes("LTP8800-2"));
                OnBoard.GiveEveryRegister(window.Board, ltp8800, "Ltp8800");
                window.FindBoard();
                Assert.That(window.ChipTypes, Has.Member("Ltp8800@4C"));
                window.Select(ltp8800);
                click("faultLogToolStripMenuItem");
                var box = (CheckBox)controls(field<FaultLogPanel>("_faultLogPanel")).Single(c => c.Name == "chkEnableFaultLog");
                Assert.That(box.Enabled && box.Checked, Is.True);

                box.Checked = false;                                            // what the user's click does

                Assert.That(window.Shown(), Is.Empty);
            }
        }

        /// <summary>
        /// Clear Faults asks whether to save a text copy of the fault logs first: Yes saves them in
        /// a snapshot archive, and the chip keeps its log (no MFR_FAULT_LOG_CLEAR is sent).
        /// </summary>
        [Test]
        public void ClearFaultsSavesACopyOfTheFaultLogsOnYes()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Snapshots");
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            using (var window = new OnBoard(this))
            {
                window.Board.SetRegister(Ltc3882, SimulatedBoard.Global, 0xEE, SimulatedBoard.Kind.Block, new byte[147]);   // MFR_FAULT_LOG
                window.Board.SetRegister(Ltc3882, 0, 0x80, 0x08);            // STATUS_MFR_SPECIFIC: fault log present
                window.Run(Ltc3882, "ReadAllCommand");
                window.Answer("Save Fault Loggers :", "Yes");

                window.Run(Ltc3882, "ClearSystemFaultsCommand");

                string[] saved = Directory.GetFiles(folder).Except(before).ToArray();
                try
                {
                    Assert.That(window.Board.Sent(Ltc3882), Has.No.Member((ushort)0xEC));
                    Assert.That(saved, Has.Length.EqualTo(1));
                    using (var archive = new ICSharpCode.SharpZipLib.Zip.ZipFile(saved[0]))
                        Assert.That(archive.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(e => e.Name), Has.Some.StartsWith("FaultLogs/").And.Contains("OBDEREN3882"));
                }
                finally
                {
                    foreach (string file in saved)
                        File.Delete(file);
                }
            }
        }

        /// <summary>
        /// A fault log read from an Obderen2972 added from the tree's toolbar that timed out (its
        /// block ends in 0xFF bytes) gives the advice on keeping the log from being cleared.
        /// </summary>
        [Test]
        public void TimedOutFaultLogOfAnObderen2972GivesTheClearingAdvice()
        {
            eMfrType before = AppPreferences.Instance.SingleSupportedMfrType;
            IChip added = addChip(eMfrType.Obderen2972);
            try
            {
                byte[] log = Enumerable.Repeat((byte)0xFF, 255).ToArray();
                var result = new FaultLogReadResultObderen2972(added, FaultLogObderen2972.Create(log), true, true, log);

                Assert.That(result.WarningMessage, Does.Contain("log_disable_clear_bits"));
            }
            finally
            {
                AppPreferences.Instance.SingleSupportedMfrType = before;
                answering(() => toolCommand<DeleteCommand>(nodeOf(added)));
                selectInTree(chip);
            }
        }
    }
}
