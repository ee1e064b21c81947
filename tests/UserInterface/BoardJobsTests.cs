using System;
using System.Threading;
using NUnit.Framework;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The jobs on a connected board, from the main window's own tree commands and menus: a DC590
    /// dongle with an Obderen2978 and an Obderen3882 plugged in, found by the window's bus
    /// enumeration. The window runs in a domain of its own (one main window per process).
    /// </summary>
    [TestFixture]
    [Apartment(ApartmentState.STA)]
    [Explicit("Since the run's settings folders are fresh (tests/SettingsFolders.cs) the chips found are marked lost again after the start sequence; run after it in one process, MainWindowPanelsTests' board test crashes the test host")]
    public class BoardJobsTests
    {
        private const int Ltc2978 = 0x40, Ltc3882 = 0x4F;
        private SimulatedBoard _board;
        private AppDomain _domain;
        private MainWindowPanelsTests.OnBoard _window;

        [OneTimeSetUp]
        public void PlugInTheBoardAndFindIt()
        {
            _board = new SimulatedBoard("DC590B", "SIM0590", SimulatedBoard.Firmware.Dc590);
            _board.AddObderen2978(Ltc2978);
            _board.AddObderen3882(Ltc3882);
            _domain = AppDomain.CreateDomain("Board", null, AppDomain.CurrentDomain.SetupInformation);
            _window = (MainWindowPanelsTests.OnBoard)_domain.CreateInstanceAndUnwrap(typeof(MainWindowPanelsTests.OnBoard).Assembly.FullName, typeof(MainWindowPanelsTests.OnBoard).FullName);
            _window.Open();
            foreach (var chip in new[] { Tuple.Create(Ltc2978, "Obderen2978"), Tuple.Create(Ltc3882, "Obderen3882") })
            {
                // The simulated chips hold the registers the test set; a real chip has all of
                // those its type's command set reads.
                foreach (string register in _window.Registers(chip.Item2))
                {
                    string[] parts = register.Split(' ');
                    int page = int.Parse(parts[0]), code = int.Parse(parts[1]);
                    if (_board.GetRegister(chip.Item1, page, code) == null)
                        _board.SetRegister(chip.Item1, page, code, bool.Parse(parts[3]) ? SimulatedBoard.Kind.Block : SimulatedBoard.Kind.Bytes,
                            new byte[Math.Max(1, int.Parse(parts[2]))]);
                }
            }
            _window.FindBoard();
        }

        [OneTimeTearDown]
        public void Unplug()
        {
            try
            {
                _window.Close();
            }
            finally
            {
                AppDomain.Unload(_domain);
                _board.Dispose();
            }
        }

        [Test]
        public void ReadAllShowsTheChipsRegisters()
        {
            Assert.That(_window.ChipTypes, Is.EqualTo(new[] { "Obderen2978@40", "Obderen3882@4F" }));
            _board.SetWord(Ltc2978, 1, 0x21, 0x2800);              // VOUT_COMMAND 1.25 V on page 1
            _board.SetWord(Ltc3882, 0, 0x21, 0x1400);              // 1.25 V

            _window.Run(Ltc2978, "ReadAllCommand");

            Assert.That(_window.Word(Ltc2978, 1, "VOUT_COMMAND"), Is.EqualTo(0x2800));
            Assert.That(_window.Word(Ltc2978, 0, "VOUT_COMMAND"), Is.EqualTo(0x2000));
            Assert.That(_window.Word(Ltc3882, 0, "VOUT_COMMAND"), Is.EqualTo(0x1400));
            Assert.That(_window.Shown(), Is.Empty);
        }

        [Test]
        public void ClearFaultsClearsTheChipsStatus()
        {
            _board.SetRegister(Ltc2978, SimulatedBoard.Global, 0x78, 0x04);       // STATUS_BYTE: a temperature fault
            _board.SetRegister(Ltc3882, 1, 0x7D, 0x40);                           // STATUS_TEMPERATURE: OT warning
            _window.Answer("Save Fault Loggers :", "No");

            _window.Run(Ltc3882, "ClearSystemFaultsCommand");

            Assert.That(_board.GetRegister(Ltc2978, SimulatedBoard.Global, 0x78), Is.EqualTo(new byte[] { 0 }));
            Assert.That(_board.GetRegister(Ltc3882, 1, 0x7D), Is.EqualTo(new byte[] { 0 }));
            Assert.That(_window.Shown(), Has.None.StartsWith("MessageBoxForm Unable"));
        }

        /// <summary>
        /// The chips' user settings as the test plugged them in are in their NVM; CLEAR_FAULTS
        /// changes the live registers only, so RESTORE_USER_ALL brings a cleared status back and,
        /// once STORE_USER_ALL has stored the cleared one, keeps it cleared.
        /// </summary>
        [Test]
        public void RestoreUserAllBringsBackWhatStoreUserAllStored()
        {
            _board.SetRegister(Ltc2978, 3, 0x7A, 0x80);            // STATUS_VOUT: OV fault, in NVM too
            _window.Answer("Save Fault Loggers :", "No");
            _window.Answer("Clear Out NVM", "Yes");
            _window.Run(Ltc2978, "ClearSystemFaultsCommand");

            _window.Run(Ltc2978, "RestoreUserAllCommand");
            Assert.That(_board.GetRegister(Ltc2978, 3, 0x7A), Is.EqualTo(new byte[] { 0x80 }));

            _window.Run(Ltc2978, "ClearSystemFaultsCommand");
            _window.Run(Ltc2978, "StoreUserAllCommand");
            _window.Run(Ltc2978, "RestoreUserAllCommand");
            Assert.That(_board.GetRegister(Ltc2978, 3, 0x7A), Is.EqualTo(new byte[] { 0 }));
            Assert.That(_window.Shown(), Has.None.Contains("error"));
        }

        [Test]
        public void GroupOperationMarginsTheChips()
        {
            _window.Operate(Ltc3882, "MarginHigh");

            Assert.That(_board.GetRegister(Ltc2978, 5, 0x01), Is.EqualTo(new byte[] { 0xA8 }));   // OPERATION
            Assert.That(_board.GetRegister(Ltc3882, 1, 0x01), Is.EqualTo(new byte[] { 0xA8 }));
            Assert.That(_window.Shown(), Is.Empty);
        }
    }
}
