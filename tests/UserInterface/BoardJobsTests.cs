using System;
using System.Threading;
using NUnit.Framework;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The jobs on a connected board, from the main window's own tree commands and menus: a DC1613
    /// dongle with an Obderen2978 and an Obderen3882 plugged in, found by the window's bus
    /// enumeration. The window runs in a domain of its own (one main window per process).
    /// </summary>
    [TestFixture]
    [Apartment(ApartmentState.STA)]
    public class BoardJobsTests
    {
        private const int Ltc2978 = 0x40, Ltc3882 = 0x4F;
        private SimulatedBoard _board;
        private AppDomain _domain;
        private MainWindowPanelsTests.OnBoard _window;

        [OneTimeSetUp]
        public void PlugInTheBoardAndFindIt()
        {
            _board = new SimulatedBoard();
            _board.AddObderen2978(Ltc2978);
            _board.AddObderen3882(Ltc3882);
            _domain = AppDomain.CreateDomain("Board", null, AppDomain.CurrentDomain.SetupInformation);
            _window = (MainWindowPanelsTests.OnBoard)_domain.CreateInstanceAndUnwrap(typeof(MainWindowPanelsTests.OnBoard).Assembly.FullName, typeof(MainWindowPanelsTests.OnBoard).FullName);
            _window.Open();
            Console.WriteLine(string.Join("\n", _window.Shown()));
            Console.WriteLine(string.Join("\n", _window.ChipTypes));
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
        public void BoardIsFound()
        {
            Assert.That(_window.ChipTypes, Is.EqualTo(new[] { "Obderen2978@40", "Obderen3882@4F" }));
        }
    }
}
