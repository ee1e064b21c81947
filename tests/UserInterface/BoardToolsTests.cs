using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using Linear.Common;
using OBDEREN.PRINOMEX.Domain;
using global::PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.PropertyStuff;
using System.Windows.Forms;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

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
                    Assert.That(get<RichTextBox>(scriptWindow, "rtfLog").Text, Does.Contain("Fail on line 3: exception thrown: Bad format in DVT file on line 3"));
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

        /// <summary>Runs the lines as a script from Utilities -> I2C Formatter's Command Files tab; returns its log.</summary>
        private string runI2CScript(params string[] lines)
        {
            string script = Path.Combine(Path.GetTempPath(), "obderen-script-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(script, lines);
            try
            {
                click("i2cUtilityToolStripMenuItem");
                var tool = Application.OpenForms.OfType<I2CLowLevelTool>().Single();
                get<TabControl>(tool, "tabControl1").SelectedTab = get<TabPage>(tool, "tabpageCommandFiles");
                get<TextBox>(tool, "txtCommandFile").Text = script;
                get<Button>(tool, "btnRunCmdFile").PerformClick();
                string log = get<RichTextBox>(tool, "rtfLog").Text;
                tool.Close();
                return log;
            }
            finally
            {
                File.Delete(script);
            }
        }

        /// <summary>A script's SleepMs line waits, then the script goes on with its next record.</summary>
        [Test]
        public void I2CScriptGoesOnAfterASleepLine()
        {
            using (var window = new OnBoard(this))
            {
                string log = runI2CScript("0x4F,WB,0x00,0x01", "SleepMs(10)", "0x4F,WB,0x01,0x40");
                Assert.That(log, Does.Not.Contain("Fail on line"));
                Assert.That(window.Board.GetRegister(Ltc3882, 1, 0x01), Is.EqualTo(new byte[] { 0x40 }));   // OPERATION
            }
        }

        /// <summary>A script's ExecuteSys line logs the value of its expression.</summary>
        [Test]
        public void I2CScriptLogsTheValueOfAnExecuteSysLine()
        {
            using (var window = new OnBoard(this))
            {
                Assert.That(runI2CScript("ExecuteSys(6*7)"), Does.Contain("\t42").And.Not.Contain("Bad expression"));
            }
        }

        /// <summary>A script's DC590Command line sends its command to the dongle and logs the answer.</summary>
        [Test]
        public void I2CScriptLogsTheDongleAnswerToADC590CommandLine()
        {
            using (var window = new OnBoard(this))
            {
                Assert.That(runI2CScript("DC590Command I"), Does.Contain("DC590,SIM0590"));
            }
        }

        /// <summary>A script's Launch line runs the program with the arguments after the bar.</summary>
        [Test]
        public void I2CScriptLaunchLineRunsTheProgram()
        {
            string made = Path.Combine(Path.GetTempPath(), "obderen-launched-" + Guid.NewGuid().ToString("N"));
            using (var window = new OnBoard(this))
            {
                try
                {
                    runI2CScript("Launch /bin/touch|" + made);
                    Assert.That(File.Exists(made), Is.True);
                }
                finally
                {
                    File.Delete(made);
                }
            }
        }

        /// <summary>
        /// The tool's RunI2CFile told the file is in the production format writes its records to
        /// the production address (0x5B), on the page the record's pin names.
        /// </summary>
        [Test]
        public void I2CToolRunsAProductionFormatFile()
        {
            string script = Path.Combine(Path.GetTempPath(), "obderen-script-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(script, new[] { "WB,01,40,ch0x1" });
            using (var window = new OnBoard(this))
            {
                try
                {
                    window.Board.AddChip(0x5B, 2);
                    window.Board.SetRegister(0x5B, 1, 0x01, 0x80);
                    click("i2cUtilityToolStripMenuItem");
                    var tool = Application.OpenForms.OfType<I2CLowLevelTool>().Single();
                    using (var comms = ObjectFactory.GetInstance<IProjectHierarchy>().DisposableLockWithComms)
                        tool.RunI2CFile(comms.Transport, script, true, false, false);
                    tool.Close();
                    Assert.That(window.Board.GetRegister(0x5B, 1, 0x01), Is.EqualTo(new byte[] { 0x40 }));   // OPERATION
                }
                finally
                {
                    File.Delete(script);
                }
            }
        }

        /// <summary>
        /// View -> Windows -> System Snapshot and Archive: "Take Snapshot Now" archives the board
        /// as the window read it and lists the archive; offline, the board's project in the
        /// archive opens from File -> Open with the values read from the chips. (Run after
        /// ReEnumerateAdds... in the full suite, the chips OnBoard finds are lost again at once, as
        /// RestoreUserAllBringsBackWhatStoreUserAllStored notes; this one runs before it.)
        /// </summary>
        [Test]
        public void BoardSnapshotIsListedAndItsProjectReopensOffline()
        {
            string folder = Path.GetTempFileName();
            File.Delete(folder);
            string archive;
            using (var window = new OnBoard(this))
            {
                window.Board.SetWord(Ltc3882, 0, 0x21, 0x1400);              // VOUT_COMMAND 1.25 V
                window.Run(Ltc3882, "ReadAllCommand");
                click("systemSnapshotToolStripMenuItem");
                var tool = field<BoardSnapshotTool>("_boardSnapshotTool");
                Assert.That(tool.DockHandler.IsHidden, Is.False);
                var list = controls(tool).OfType<ListView>().Single();
                int before = list.Items.Count;

                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(controls(tool).OfType<LinkLabel>().Single(l => l.Text == "Take Snapshot Now"), new object[] { EventArgs.Empty });

                Assert.That(list.Items.Count, Is.EqualTo(before + 1));
                archive = list.Items.Cast<ListViewItem>().Select(i => ((BoardSnapshotTool.SnapshotItem)i.Tag).SpanshotFile)
                    .OrderBy(File.GetLastWriteTime).Last();
                Assert.That(window.Shown(), Is.Empty);
            }
            try
            {
                new FastZip().ExtractZip(archive, folder, null);
                answering(() => click("openToolStripMenuItem"), Path.Combine(folder, "Project", "LiveBoardValues.obderen"));

                var chips = ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.ToList();
                Assert.That(chips.Select(c => c.DeviceType + "@" + c.Address.SevenBitAddress.ToString("X2") + (c.Online ? " online" : "")),
                    Is.EqualTo(new[] { "Obderen2978@40", "Obderen3882@4F" }));
                Assert.That(ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(chips[1].DevicePages[0].PageRef)
                    .GetFieldValue("VOUT_COMMAND").CurrentValue.RawUShortVal, Is.EqualTo(0x1400));
            }
            finally
            {
                File.Delete(archive);
                Directory.Delete(folder, true);
                // The other tests work on the chip the window adds offline at start.
                answering(() => _shell.Controller.ClearTree(), box => { press(box, "Yes"); return false; }, () => true);
                AppPreferences.Instance.SingleSupportedMfrType = global::Linear.Common.Interfaces.eMfrType.Ltp8800;
                _shell.Controller.AddNewChip();
                pumpUntil(() => _shell.Controller.FocusedSubject != null && _shell.Controller.FocusedSubject.IsDevicePage);
            }
        }

        /// <summary>
        /// Utilities -> Board Bring-Up Tool: Restart turns the board's rails off for debugging,
        /// then each Single Step turns on the next rail of the sequence on its chip.
        /// </summary>
        [Test]
        public void BringUpToolStepsTheRailSequenceOnTheChips()
        {
            using (var window = new OnBoard(this))
            {
                click("boardBringUpToolToolStripMenuItem");
                var tool = field<OBDEREN.PRINOMEX.UserInterface.Controls.BoardBringUpTool>("_boardBringUpTool");
                // The 2978's eight rails, then the 3882's two pages as one two-phase rail.
                pumpUntil(() => get<System.Collections.IList>(tool, "_sequenceOrder").Count == 9);
                Func<byte[]> operations = () => Enumerable.Range(0, 8).Select(p => window.Board.GetRegister(Ltc2978, p, 0x01)[0])
                    .Concat(Enumerable.Range(0, 2).Select(p => window.Board.GetRegister(Ltc3882, p, 0x01)[0])).ToArray();

                get<Button>(tool, "btnRestart").PerformClick();
                Assert.That(operations(), Is.All.EqualTo(0x40));                 // OPERATION: soft off

                get<Button>(tool, "btnSingleStep").PerformClick();
                get<Button>(tool, "btnSingleStep").PerformClick();
                // The rails turned on first are the chips' turn-on delays' to say: two pages are on.
                Assert.That(operations(), Has.Exactly(2).EqualTo(0x80).And.Exactly(8).EqualTo(0x40));
                Assert.That(window.Shown(), Is.Empty);
            }
        }

        /// <summary>
        /// The Bring-Up Tool's Board Checkout on a board whose first chip, an Obderen3883, lacks
        /// VOUT_MAX: its verify read is not acknowledged, so no chip is verified and none is
        /// reported ok.
        /// </summary>
        [Test]
        public void BoardCheckoutReportsNoChipOkWhenAChipsVerifyReadIsNotAcknowledged()
        {
            const int ltc3883 = 0x30;
            using (var window = new OnBoard(this))
            {
                window.Board.AddObderen3883(ltc3883);
                foreach (string register in OnBoard.Registers("Obderen3883").Where(r => r.Split(' ')[1] != "36"))   // all but VOUT_MAX
                {
                    string[] parts = register.Split(' ');
                    if (window.Board.GetRegister(ltc3883, int.Parse(parts[0]), int.Parse(parts[1])) == null)
                        window.Board.SetRegister(ltc3883, int.Parse(parts[0]), int.Parse(parts[1]),
                            bool.Parse(parts[3]) ? SimulatedBoard.Kind.Block : SimulatedBoard.Kind.Bytes, new byte[Math.Max(1, int.Parse(parts[2]))]);
                }
                window.FindBoard();
                Assert.That(window.ChipTypes, Is.EqualTo(new[] { "Obderen3883@30", "Obderen2978@40", "Obderen3882@4F" }));
                click("boardBringUpToolToolStripMenuItem");
                var tool = field<OBDEREN.PRINOMEX.UserInterface.Controls.BoardBringUpTool>("_boardBringUpTool");
                window.Answer("Warning", "Cancel");                         // the chips' missing NVM_Checksum property

                // The tool removes its Board Checkout tab when made; its button is clicked as the tab had it.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(get<Button>(tool, "btnBoardCheckout"), new object[] { EventArgs.Empty });

                var rows = get<ListView>(tool, "lstBoardCheckStatus").Items.Cast<ListViewItem>().Select(i => i.Text + ": " + i.SubItems[1].Text).ToArray();
                Assert.That(rows, Has.None.EndsWith(" ok"));
                Assert.That(window.Shown(), Has.Some.Contains("Hardware Comms. Fail."));
            }
        }
    

        /// <summary>
        /// View -> Windows -> LTPowerAnalyzer (Why Am I Off) on the rail of an LT7182S found on the
        /// board whose output is off: the analysis reads the chip's MFR_PADS and shows why, for
        /// that rail.
        /// </summary>
        [Test]
        public void PowerAnalyzerShowsWhyARailOfAnLt7182sIsOff()
        {
            const int lt7182s = 0x4A;
            using (var window = new OnBoard(this))
            {
                window.Board.AddChip(lt7182s, 2);
                window.Board.SetRegister(lt7182s, SimulatedBoard.Global, 0x98, 0x33);    // PMBUS_REVISION: IC_DEVICE_ID names the part
                window.Board.SetRegister(lt7182s, SimulatedBoard.Global, 0xAD, SimulatedBoard.Kind.Block, System.Text.Encoding.ASCII.GetBytes("LT7182S"));
                OnBoard.GiveEveryRegister(window.Board, lt7182s, "Lt7182S");
                window.Board.SetRegister(lt7182s, 0, 0x78, 0x40);                        // STATUS_BYTE of page 0: OFF
                window.FindBoard();
                Assert.That(window.ChipTypes, Has.Member("Lt7182S@4A"));
                click("lTPowerAnalyzerToolStripMenuItem");
                var analyzer = field<OBDEREN.PRINOMEX.UserInterface.Controls.WhyAmIOff>("_ltPowerAnalyzer");

                var rail = chipAt(lt7182s).DevicePages[0];
                tree.SelectedNode = allNodes(tree.Nodes).OfType<DevicePageNode>().First(n => n.Subject == rail);
                pumpUntil(() => _shell.Controller.FocusedSubject != null && _shell.Controller.FocusedSubject.DevicePage == rail);

                Assert.That(get<OBDEREN.PRINOMEX.UserInterface.Controls.LTWebBrowser>(analyzer, "webBrowser1").NiceDocumentText, Does.Contain(rail.Name));
                Assert.That(window.Shown(), Is.Empty);
            }
        }

        /// <summary>
        /// The tree's DCR AutoCal command on an Obderen3883 found on the board opens the DCR Autocal
        /// panel on the chip's page, and on another chip says the panel is not found.
        /// </summary>
        [Test]
        public void DcrAutoCalOpensForTheObderen3883FromTheTree()
        {
            const int ltc3883 = 0x30;
            using (var window = new OnBoard(this))
            {
                window.Board.AddObderen3883(ltc3883);
                OnBoard.GiveEveryRegister(window.Board, ltc3883, "Obderen3883");
                window.FindBoard();
                Assert.That(window.ChipTypes, Is.EqualTo(new[] { "Obderen3883@30", "Obderen2978@40", "Obderen3882@4F" }));
                // On another chip type the program has no DCR panel to show.
                window.Run(Ltc3882, "ShowDCRAutoCalCommand");
                Assert.That(window.Shown(), Has.Exactly(1).StartsWith("MessageBoxForm : DCR_Not_Found"));

                window.Run(ltc3883, "ShowDCRAutoCalCommand");

                var panel = field<Obderen3883DCRAutoCal>("_dcrAutoCal");
                Assert.That(panel.DockHandler.IsHidden, Is.False);
                var railPage = ObjectFactory.GetInstance<IProjectHierarchy>().AllChips.Single(c => c.Address.SevenBitAddress == ltc3883).DevicePages[0];
                Assert.That(panel.TabText, Is.EqualTo("Obderen3883 [" + railPage.Name + "] DCR Autocal"));
                Assert.That(window.Shown(), Is.Empty);
            }
        }
    }
}
