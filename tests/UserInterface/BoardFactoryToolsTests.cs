using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// The factory tools on a connected board: the Factory Tools menu of a Dravelio (password,
    /// lock, write-protection mask), and the tree's Reboot and Clear Peaks, whose commands the
    /// device stand-in notes as the chips receive them.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private const int Dravelio = 0x5C;
        private const int MfrInfoAll = 0xF1, MfrPassword = 0xF5, MfrLockFuse = 0xF6, MfrCmdMask = 0xF7;

        [Test]
        public void FactoryToolsWriteThePasswordLockAndMaskToTheDravelio()
        {
            using (var window = new OnBoard(this))
            {
                window.Board.AddDravelio(Dravelio);
                window.Board.SetWord(Dravelio, 0, MfrInfoAll, 0x0001);    // advanced functions locked
                window.Board.SetRegister(Dravelio, SimulatedBoard.Global, MfrPassword, SimulatedBoard.Kind.Block, new byte[7]);
                window.Board.SetRegister(Dravelio, SimulatedBoard.Global, MfrLockFuse, 0);
                OnBoard.GiveEveryRegister(window.Board, Dravelio, "Dravelio");
                window.FindBoard();
                window.Select(Dravelio);
                var tools = field<ToolStripMenuItem>("dravelioToolsToolStripMenuItem");
                Assert.That(tools.Available, Is.True);

                // A password one digit short is refused by the dialog; the full one goes to
                // the chip, which stays locked: the program reads that and refuses it.
                bool shortRefused = false;
                window.Answer("", dialog => shortRefused = enterPassword(dialog, "0123456789ABC", "0123456789ABCD"));
                tools.ShowDropDown();
                field<ToolStripMenuItem>("dravelioPasswordToolStripMenuItem").PerformClick();
                Assert.That(shortRefused, Is.True);
                Assert.That(window.Board.GetRegister(Dravelio, SimulatedBoard.Global, MfrPassword), Is.EqualTo(new byte[] { 0xCD, 0xAB, 0x89, 0x67, 0x45, 0x23, 0x01 }));
                Assert.That(window.Shown(), Has.Some.Contains("Invalid password"));

                // The right one: the chip unlocks as it takes it.
                window.Answer("", dialog =>
                {
                    window.Board.SetWord(Dravelio, 0, MfrInfoAll, 0x0000);
                    enterPassword(dialog, "00000000C0FFEE");
                });
                tools.ShowDropDown();
                field<ToolStripMenuItem>("dravelioPasswordToolStripMenuItem").PerformClick();
                Assert.That(window.Board.GetRegister(Dravelio, SimulatedBoard.Global, MfrPassword), Is.EqualTo(new byte[] { 0xEE, 0xFF, 0xC0, 0, 0, 0, 0 }));
                Assert.That(window.Shown(), Has.None.Contains("Invalid password"));

                // Write protection: VOUT_COMMAND (0x21) moved to the masked list sets bit 1 of byte 4.
                window.Answer("Dravelio masked commands", dialog =>
                {
                    ListBox unmasked = controls(dialog).OfType<ListBox>().First();
                    unmasked.SelectedItem = "VOUT_COMMAND (0x21)";
                    controls(dialog).OfType<Button>().Single(b => b.Text == ">").PerformClick();
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                field<ToolStripMenuItem>("dravelioEditCmdMaskToolStripMenuItem").PerformClick();
                Assert.That(window.Board.GetRegister(Dravelio, 0, MfrCmdMask)[4], Is.EqualTo(0x02));

                // Lock: the temporary lockout sequence, a byte at a time, to the lock fuse.
                window.Board.Sent(Dravelio);
                field<ToolStripMenuItem>("dravelioLockPasswordToolStripMenuItem").PerformClick();
                Assert.That(window.Board.Sent(Dravelio).Count(code => code == MfrLockFuse), Is.EqualTo(10));
                Assert.That(window.Board.GetRegister(Dravelio, SimulatedBoard.Global, MfrLockFuse), Is.EqualTo(new[] { (byte)'t' }));
            }
        }

        /// <summary>
        /// Types each hex password into the password dialog, then clicks Submit; true when Submit
        /// was disabled for all but the last, and enabled for it.
        /// </summary>
        private static bool enterPassword(Form dialog, params string[] passwords)
        {
            FieldInfo[] fields = dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            T part<T>(string name) => (T)fields.Single(f => f.Name == name).GetValue(dialog);
            bool refused = true;
            foreach (string password in passwords)
            {
                var box = part<MaskedTextBox>("txtPassword");
                box.Text = password;
                // Typing raises TextChanged; Mono's MaskedTextBox does not when Text is set.
                typeof(Control).GetMethod("OnTextChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { System.EventArgs.Empty });
                refused &= password == passwords.Last() || !part<Button>("btnSubmit").Enabled;
            }
            Button submit = part<Button>("btnSubmit");
            if (submit.Enabled)
                submit.PerformClick();
            else
                dialog.Close();
            return refused && submit.Enabled;
        }

        [Test]
        public void PastedNonHexPasswordIsRefusedOnSwitchingToAscii()
        {
            using (var window = new OnBoard(this))
            {
                window.Board.AddDravelio(Dravelio);
                window.Board.SetWord(Dravelio, 0, MfrInfoAll, 0x0001);    // advanced functions locked
                window.Board.SetRegister(Dravelio, SimulatedBoard.Global, MfrPassword, SimulatedBoard.Kind.Block, new byte[7]);
                OnBoard.GiveEveryRegister(window.Board, Dravelio, "Dravelio");
                window.FindBoard();
                window.Select(Dravelio);

                // Pasted text skips the hex key filter: "1G" is no hex pair, so switching to
                // ascii warns and the dialog stays in hex. The switch runs from the dialog's own
                // message loop, where the warning can be answered.
                bool? stillHex = null;
                window.Answer("", dialog =>
                {
                    if (stillHex != null)
                        return;
                    stillHex = false;
                    FieldInfo[] fields = dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                    T part<T>(string name) => (T)fields.Single(f => f.Name == name).GetValue(dialog);
                    dialog.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            part<MaskedTextBox>("txtPassword").Text = "1G";
                            part<RadioButton>("optAscii").Checked = true;
                            stillHex = part<RadioButton>("optHex").Checked;
                        }
                        finally
                        {
                            dialog.Close();
                        }
                    });
                });
                field<ToolStripMenuItem>("dravelioToolsToolStripMenuItem").ShowDropDown();
                field<ToolStripMenuItem>("dravelioPasswordToolStripMenuItem").PerformClick();
                Assert.That(stillHex, Is.True);
                Assert.That(window.Shown(), Has.Some.Contains("Please only use hex pairs"));
            }
        }

        [Test]
        public void RebootAndClearPeaksReachTheChips()
        {
            using (var window = new OnBoard(this))
            {
                const int mfrReset = 0xFD, mfrClearPeaks = 0xE3, restoreUserAll = 0x16;
                window.Board.SetRegister(Ltc3882, SimulatedBoard.Global, mfrReset, SimulatedBoard.Kind.SendByte, new byte[0]);
                window.Board.SetRegister(Ltc3882, SimulatedBoard.Global, mfrClearPeaks, SimulatedBoard.Kind.SendByte, new byte[0]);
                window.Board.Sent(Ltc2978);
                window.Board.Sent(Ltc3882);

                window.Run(Ltc2978, "RebootDradaViaand");
                Assert.That(window.Board.Sent(Ltc2978), Has.Member((ushort)restoreUserAll));
                Assert.That(window.Board.Sent(Ltc3882), Has.Member((ushort)mfrReset));

                window.Run(Ltc2978, "ClearPeaksFenvanixCommand");
                Assert.That(window.Board.Sent(Ltc3882), Has.Member((ushort)mfrClearPeaks));
                Assert.That(window.Board.Sent(Ltc2978), Has.No.Member((ushort)mfrClearPeaks));
                Assert.That(window.Shown(), Is.Empty);
            }
        }
    }
}
