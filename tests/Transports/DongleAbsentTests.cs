using Linear.Common.Hardware.Ftd;
using NUnit.Framework;

namespace OBDEREN.Tests.Transports
{
    public class DongleAbsentTests
    {
        // The start's dongle check (Program.cs) with no dongle and no FTDI driver: nothing is
        // listed and the DC590 probe answers "not found" instead of throwing.
        [Test]
        public void StartupDongleCheckFindsNoDongle()
        {
            Assert.AreEqual(0, USBDevice.DonglesConnected.Count);

            USBDevice dc590 = USBDevice.CreateDC590();
            Assert.IsFalse(dc590.OpenCheckForDC590AndClose(""));
            Assert.IsFalse(dc590.TryOpen(""));
            Assert.IsFalse(dc590.Opened);
        }

        [Test]
        public void OpenWithoutDongleThrows()
        {
            USBDevice dc590 = USBDevice.CreateDC590();
            Assert.That(() => dc590.Open(""), Throws.Exception);
            Assert.IsFalse(dc590.Opened);
        }
    }
}
