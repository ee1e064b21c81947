using System;
using System.Linq;
using System.Windows.Forms;
using global::PRINOMEX.PropertyStuff;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using Timer = System.Windows.Forms.Timer;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The Utilities menu's tools that store values of the selected chip.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        /// <summary>
        /// Runs the job; once the tool's window shows, does what the user does there and presses
        /// OK. Returns the texts of the window's labels as the user saw them before OK.
        /// </summary>
        private string[] okOn(ModalToolForm tool, Action job, Action<Form> user)
        {
            string[] texts = null;
            bool answering = _answer.Enabled;
            _answer.Stop();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (tool.Visible && texts == null)
                {
                    if (user != null)
                        user(tool);
                    texts = controls(tool).OfType<Label>().Select(l => l.Text).ToArray();
                    press(tool, "OK");
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Dispose();
                if (answering)
                    _answer.Start();
            }
            return texts;
        }

        /// <summary>
        /// Utilities -> Configuration CRC, OK on the board's 3882: its first two scratchpad words
        /// take the checksum the tool shows, low word first, and a Write All puts them on the chip.
        /// OK on the board's 2978 stores it in words the checksum leaves out: the tool shows it again.
        /// </summary>
        [Test]
        public void ConfigurationCrcIsStoredInTheChipsScratchpadWords()
        {
            using (var window = new OnBoard(this))
            {
                window.Select(Ltc3882);
                string[] texts = okOn(CRCTool.Instance, () => click("configurationCRCToolStripMenuItem"), null);
                uint crc = Convert.ToUInt32(texts.Single(t => t.StartsWith("Config Id: 0x")).Substring(13), 16);
                Assert.That((uint)(window.Word(Ltc3882, 0, "USER_DATA_00") | window.Word(Ltc3882, 0, "USER_DATA_01") << 16), Is.EqualTo(crc));

                // The design checks run first (as installed); the user goes on.
                window.Answer("DRC Violations", "Yes");
                window.Run(Ltc3882, "WriteAllCommand");
                Assert.That(window.Board.GetRegister(Ltc3882, SimulatedBoard.Global, 0xB0).Concat(window.Board.GetRegister(Ltc3882, SimulatedBoard.Global, 0xB1)),
                    Is.EqualTo(BitConverter.GetBytes(crc)));
                Assert.That(window.Shown().Last(), Is.EqualTo(BothVerified));

                window.Select(Ltc2978);
                texts = okOn(CRCTool.Instance, () => click("configurationCRCToolStripMenuItem"), null);
                Assert.That(okOn(CRCTool.Instance, () => click("configurationCRCToolStripMenuItem"), null), Has.Member(texts.Single(t => t.StartsWith("Config Id: 0x"))));
            }
        }

        /// <summary>
        /// Utilities -> Fault Sharing Diagram on an Obderen2977 added from the tree's toolbar lists
        /// each of its FAULTB values once; OK stores a value edited there.
        /// </summary>
        [Test]
        public void FaultSharingDiagramEditsEachFaultbValueOfAnAddedObderen2977()
        {
            eMfrType before = AppPreferences.Instance.SingleSupportedMfrType;
            IChip added = addChip(eMfrType.Obderen2977);
            try
            {
                selectInTree(added);
                string[] names = okOn(FaultSharingTool.Instance, () => click("faultSharingDiagramToolStripMenuItem"),
                    tool => controls(tool).OfType<NumericUpDown>().First().Value = 0x5A);

                Assert.That(names.GroupBy(name => name).Select(page => page.Count()), Is.Not.Empty.And.All.EqualTo(added.DevicePages.Length));
                Assert.That(ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(added.DevicePages[0].PageRef).GetFieldValue(names[0]).CurrentValue.RawUShortVal,
                    Is.EqualTo(0x5A));
            }
            finally
            {
                AppPreferences.Instance.SingleSupportedMfrType = before;
                answering(() => toolCommand<DeleteCommand>(nodeOf(added)));
                selectInTree(chip);
            }
        }

        /// <summary>
        /// Utilities -> Convert Selected 3882Pre to 3882 on an added pre-release 3882 whose pages hold the
        /// pre-release PHASE 30/210 (91.5% max duty): each page holds its 3882 form, 45/225 (87.5% max duty).
        /// </summary>
        [Test]
        public void Convert3882PreGivesEachPageItsPhaseIn3882Form()
        {
            eMfrType before = AppPreferences.Instance.SingleSupportedMfrType;
            IChip added = addChip(eMfrType.Obderen3882Pre);
            try
            {
                var registry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                foreach (var page in added.DevicePages)
                    registry.GetPageBag(page.PageRef).GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882PRE.Name).CurrentValue.MfrPhaseObderen3882PreValue.PHASE = eMfrPhase3882Pre.Phase30_210_MD91P5;

                selectInTree(added);
                click("utilityConvertSelectedOBDEREN3882PreToOBDEREN3882ToolStripMenuItem");

                Assert.That(added.DevicePages.Select(p => registry.GetPageBag(p.PageRef).GetFieldValue(CltPmbusCommand.MFR_PWM_CONFIG_OBDEREN3882.Name).CurrentValue.MfrPhaseObderen3882Value.PHASE),
                    Is.All.EqualTo(eMfrPhase3882.Phase45_225_MD87P5));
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
