using NUnit.Framework;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// Write All (with the design checks before it, as installed) and Verify / Compare All from
    /// the tree's toolbar, on the board of <see cref="OnBoard"/>.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private const string BothVerified = "MessageBoxForm Success: 2 successfully verified out of 2 total chips";

        // Before ReplayCaptureLoads... (see RestoreUserAllBringsBackWhatStoreUserAllStored).
        [Test, Order(1)]
        public void WriteAllWritesAnEditedValue()
        {
            using (var window = new OnBoard(this))
            {
                window.SetWord(Ltc2978, 2, "VOUT_COMMAND", 0x2400);          // 1.125 V, edited in the grid, above the page's OV limits
                // The design checks run first (as installed) and list what they find; the user goes on.
                window.Answer("DRC Violations", "Yes");

                window.Run(Ltc2978, "WriteAllCommand");

                Assert.That(window.Board.GetRegister(Ltc2978, 2, 0x21), Is.EqualTo(new byte[] { 0x00, 0x24 }));
                Assert.That(window.Board.GetRegister(Ltc2978, 1, 0x21), Is.EqualTo(new byte[] { 0x00, 0x20 }));
                // The verify that follows a Write All finds both chips as written.
                string[] shown = window.Shown();
                Assert.That(shown, Has.Length.EqualTo(2));
                Assert.That(shown[0], Does.StartWith("MessageBoxForm DRC Violations: ").And.Contains("1.125"));
                Assert.That(shown[1], Is.EqualTo(BothVerified));
            }
        }

        [Test, Order(2)]
        public void VerifyComparesTheChipsWithTheProject()
        {
            using (var window = new OnBoard(this))
            {
                window.Run(Ltc2978, "VerifyAllCommand");
                Assert.That(window.Shown(), Is.EqualTo(new[] { BothVerified }));

                window.Board.SetWord(Ltc3882, 1, 0x21, 0x1600);              // VOUT_COMMAND changed behind the program's back
                window.Run(Ltc3882, "VerifyAllCommand");
                string[] shown = window.Shown();
                Assert.That(shown, Has.Length.EqualTo(1));
                Assert.That(shown[0], Does.StartWith("CltVerifyErrorsDialog Verify Errors: ").And.Contains("OBDEREN3882 [VOUT_COMMAND]"));
                Assert.That(shown[0].Split(';'), Has.Length.EqualTo(1));
            }
        }
    }
}
