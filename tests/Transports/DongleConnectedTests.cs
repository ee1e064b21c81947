using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Linear.Common.Hardware.Ftd;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard;
using OBDEREN.Tests.UserInterface;

namespace OBDEREN.Tests.Transports
{
    /// <summary>
    /// A dongle plugged in by the test (SimulatedBoard): the start's connection wizard and the
    /// -qd mode's dongle listing find it.
    /// </summary>
    public class DongleConnectedTests
    {
        // The connection wizard the start shows (AutoUpdate off) finds the dongle, and the user
        // goes on from it; no demo board identity is read (see README), so "Work offline" it is.
        [Test]
        [Apartment(ApartmentState.STA)]
        public void ConnectionWizardAtStartFindsTheDongle()
        {
            using (var board = new SimulatedBoard())
            {
                board.AddObderen2978(0x40);
                string[] shown = null;
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += delegate
                {
                    foreach (CltWizardForm form in Application.OpenForms.OfType<CltWizardForm>().Where(f => f.Visible).ToArray())
                    {
                        var all = MainWindowPanelsTests.controls(form).ToList();
                        shown = all.OfType<Label>().Select(l => l.Text).ToArray();
                        all.OfType<Button>().Single(b => b.Text == "Work offline").PerformClick();
                    }
                };
                answer.Start();
                try
                {
                    Assert.That(CltConnectionWizard.Instance.Show(null), Is.EqualTo(DialogResult.Cancel));
                }
                finally
                {
                    answer.Dispose();
                }

                Assert.That(CltConnectionWizard.Instance.CancelReason, Is.EqualTo(eWizardCancelReason.WorkOffline));
                Assert.That(CltTargetConnection.Instance.ConnectionState, Is.EqualTo(CltTargetConnection.eConnectionState.DongleConnected));
                Assert.That(shown, Has.Some.StartsWith("A USB dongle is connected"));
                Assert.That(shown, Has.None.StartsWith("No USB dongle was found"));
            }
        }

        // The -qd mode lists what USBDevice.DonglesConnected gives: serial and type of each dongle
        // whose description it knows; another FTDI device is left out.
        [Test]
        public void DongleListingGivesTheAttachedDonglesSerialAndType()
        {
            using (new SimulatedBoard("DC590 USB A", "SIM0002", SimulatedBoard.Firmware.Dc590))
            using (new SimulatedBoard("DC1613 Superchip Demoboard USB B", "SIM0003", SimulatedBoard.Firmware.Dc1613))
            using (new SimulatedBoard("FT232R USB UART", "SIM0004", SimulatedBoard.Firmware.Dc590))
            {
                Assert.That(USBDevice.DonglesConnected.Select(d => d.SerialNumber + " " + d.DongleType1),
                    Is.EqualTo(new[] { "SIM0002 " + eUsbDongleType.DC590Standard, "SIM0003 " + eUsbDongleType.DC1613K }));
            }
            Assert.That(USBDevice.DonglesConnected, Is.Empty);
        }
    }
}
