using System.Collections.Generic;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Menus;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The jobs on a connected board, from the main window's own tree commands and menus: a DC590
    /// dongle with an Obderen2978 and an Obderen3882 plugged in, found by the window's bus
    /// enumeration (one main window per process: this fixture's).
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private const int Ltc2978 = OnBoard.Ltc2978, Ltc3882 = OnBoard.Ltc3882;

        [Test]
        public void ReadAllShowsTheChipsRegisters()
        {
            using (var window = new OnBoard(this))
            {
                Assert.That(window.ChipTypes, Is.EqualTo(new[] { "Obderen2978@40", "Obderen3882@4F" }));
                window.Board.SetWord(Ltc2978, 1, 0x21, 0x2800);              // VOUT_COMMAND 1.25 V on page 1
                window.Board.SetWord(Ltc3882, 0, 0x21, 0x1400);              // 1.25 V

                window.Run(Ltc2978, "ReadAllCommand");

                Assert.That(window.Word(Ltc2978, 1, "VOUT_COMMAND"), Is.EqualTo(0x2800));
                Assert.That(window.Word(Ltc2978, 0, "VOUT_COMMAND"), Is.EqualTo(0x2000));
                Assert.That(window.Word(Ltc3882, 0, "VOUT_COMMAND"), Is.EqualTo(0x1400));
                Assert.That(window.Shown(), Is.Empty);
            }
        }

        [Test]
        public void ClearFaultsClearsTheChipsStatus()
        {
            using (var window = new OnBoard(this))
            {
                window.Board.SetRegister(Ltc2978, SimulatedBoard.Global, 0x78, 0x04);       // STATUS_BYTE: a temperature fault
                window.Board.SetRegister(Ltc3882, 1, 0x7D, 0x40);                           // STATUS_TEMPERATURE: OT warning
                window.Answer("Save Fault Loggers :", "No");
                window.Run(Ltc3882, "ReadAllCommand");
                Assert.That(window.Word(Ltc3882, 1, "STATUS_TEMP_PAGED"), Is.EqualTo(0x40));

                window.Run(Ltc3882, "ClearSystemFaultsCommand");

                Assert.That(window.Board.GetRegister(Ltc2978, SimulatedBoard.Global, 0x78), Is.EqualTo(new byte[] { 0 }));
                Assert.That(window.Board.GetRegister(Ltc3882, 1, 0x7D), Is.EqualTo(new byte[] { 0 }));
                pumpUntil(() => window.Word(Ltc3882, 1, "STATUS_TEMP_PAGED") == 0);     // read back by the poll
                Assert.That(window.Word(Ltc3882, 1, "STATUS_TEMP_PAGED"), Is.EqualTo(0));
                Assert.That(window.Shown(), Has.None.StartsWith("MessageBoxForm Unable"));
            }
        }

        /// <summary>
        /// The chips' user settings as the test plugged them in are in their NVM; CLEAR_FAULTS
        /// changes the live registers only, so RESTORE_USER_ALL brings a cleared status back and,
        /// once STORE_USER_ALL has stored the cleared one, keeps it cleared.
        /// Runs before ReplayCaptureLoads...: the window that test leaves online (playback counts as
        /// connected) finds no chips, as the enumeration's start sequence then stops at state 3
        /// without putting them online; going offline first leaves Clear Faults waiting on the dongle.
        /// </summary>
        [Test, Order(3)]
        public void RestoreUserAllBringsBackWhatStoreUserAllStored()
        {
            using (var window = new OnBoard(this))
            {
                window.Board.SetRegister(Ltc2978, 3, 0x7A, 0x80);            // STATUS_VOUT: OV fault, in NVM too
                window.Answer("Save Fault Loggers :", "No");
                window.Answer("Clear Out NVM", "Yes");
                window.Run(Ltc2978, "ClearSystemFaultsCommand");

                window.Run(Ltc2978, "RestoreUserAllCommand");
                Assert.That(window.Board.GetRegister(Ltc2978, 3, 0x7A), Is.EqualTo(new byte[] { 0x80 }));

                window.Run(Ltc2978, "ClearSystemFaultsCommand");
                window.Run(Ltc2978, "StoreUserAllCommand");
                window.Run(Ltc2978, "RestoreUserAllCommand");
                Assert.That(window.Board.GetRegister(Ltc2978, 3, 0x7A), Is.EqualTo(new byte[] { 0 }));
                Assert.That(window.Shown(), Has.None.Contains("error"));
            }
        }

        /// <summary>
        /// The Clear Out NVM prompt for the 3882 says Yes or No both set its
        /// MFR_CONFIG_ALL.IgnoreResistorConfigurationPin bit before the store. Runs before
        /// ReplayCaptureLoads..., as RestoreUserAll... does.
        /// </summary>
        [Test, Order(4)]
        public void StoreUserAllAnsweredNoToClearOutNvmSetsTheConfigPinBitAsYesDoes()
        {
            using (var window = new OnBoard(this))
            {
                window.Answer("Clear Out NVM", "No");

                window.Run(Ltc3882, "StoreUserAllCommand");

                Assert.That(window.Board.GetRegister(Ltc3882, SimulatedBoard.Global, 0xD1)[0] & 0x40, Is.EqualTo(0x40));  // MFR_CONFIG_ALL
                Assert.That(window.Shown(), Has.None.Contains("error"));
            }
        }

        [Test]
        public void GroupOperationMarginsTheChips()
        {
            using (var window = new OnBoard(this))
            {
                window.Operate(Ltc3882, "MarginHigh");

                Assert.That(window.Board.GetRegister(Ltc2978, 5, 0x01), Is.EqualTo(new byte[] { 0xA8 }));   // OPERATION
                Assert.That(window.Board.GetRegister(Ltc3882, 1, 0x01), Is.EqualTo(new byte[] { 0xA8 }));
                Assert.That(window.Shown(), Is.Empty);
            }
        }

        /// <summary>
        /// A group operation on a list of pages, as the ramp debugger issues it, changes only
        /// those pages, and the program then shows their new OPERATION and the others' old one.
        /// </summary>
        [Test]
        public void GroupOperationOnAPageShowsThatPagesNewState()
        {
            using (var window = new OnBoard(this))
            {
                MenuRegistry.ExecuteCommandForHierarchy<SystemOperationCommand>(true,
                    new object[] { eGroupOperation.MarginHigh, new List<IDevicePage> { chipAt(Ltc3882).DevicePages[1] } });

                Assert.That(window.Board.GetRegister(Ltc3882, 1, 0x01), Is.EqualTo(new byte[] { 0xA8 }));   // OPERATION
                Assert.That(window.Board.GetRegister(Ltc3882, 0, 0x01), Is.EqualTo(new byte[] { 0x80 }));
                Assert.That(window.Word(Ltc3882, 1, "OPERATION"), Is.EqualTo(0xA8));
                Assert.That(window.Word(Ltc3882, 0, "OPERATION"), Is.EqualTo(0x80));
                Assert.That(window.Shown(), Is.Empty);
            }
        }
    }
}
