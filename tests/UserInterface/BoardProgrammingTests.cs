using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Button = System.Windows.Forms.Button;

namespace OBDEREN.Tests.UserInterface
{
    public partial class MainWindowPanelsTests
    {
        /// <summary>
        /// Utility -> Programming Wizard on the board, with the project's Obderen2978 and Obderen3882:
        /// Program plays the project's ICT image (the 2978's settings written and stored, the 3882's
        /// NVM block erased and written) and verifies it; Verify passes, then fails once the
        /// project's image holds another value than a chip.
        /// </summary>
        [Test]
        public void ProgrammingWizardProgramsTheProjectAndAVerifyOfAnotherImageFails()
        {
            using (var window = new OnBoard(this))
            {
                window.Board.AddChip(0x5B, 1);                                   // the address all 2978s answer, where the image lifts write protection
                window.Board.SetRegister(0x5B, SimulatedBoard.Global, 0x10, 0x00);
                foreach (int chip in new[] { Ltc2978, Ltc3882 })                  // MFR_FAULT_LOG_CLEAR (0xEC), which the image sends each chip
                    window.Board.SetRegister(chip, SimulatedBoard.Global, 0xEC, SimulatedBoard.Kind.SendByte, new byte[0]);
                window.Board.SetNvm(Ltc3882, 0x4201, new ushort[0x73]);         // a 3882's NVM: its packing code, its size in words
                window.Answer("[345738]", "Yes");                                 // the programmer's warning (a hidden string)
                var states = new List<string>();
                var answers = (Dictionary<string, Action<Form>>)typeof(OnBoard).GetField("_answers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                answers["Device Programmer"] = form =>
                {
                    if (states.Count > 0)
                        return;
                    Func<string, string> press = button =>
                    {
                        controls(form).OfType<Button>().Single(b => b.Text == button).PerformClick();
                        return controls(form).OfType<Label>().Single().Text;
                    };
                    // An error here would stop the answering timer for good (Mono's), so it is kept.
                    try
                    {
                        window.SetWord(Ltc2978, 1, "VOUT_COMMAND", 0x2666);       // 1.2 V
                        window.SetWord(Ltc3882, 0, "VOUT_COMMAND", 0x1333);       // 1.2 V
                        states.Add(press("Program"));
                        states.Add(press("Verify"));
                        window.SetWord(Ltc2978, 1, "VOUT_COMMAND", 0x2800);
                        states.Add(press("Verify"));
                        window.SetWord(Ltc2978, 1, "VOUT_COMMAND", 0x2666);
                        window.SetWord(Ltc3882, 0, "VOUT_COMMAND", 0x1400);
                        states.Add(press("Verify"));
                    }
                    catch (Exception e)
                    {
                        states.Add(e.ToString());
                    }
                    form.Close();
                };

                click("programmingWizardToolStripMenuItem");

                Assert.That(window.Board.GetRegister(Ltc2978, 1, 0x21), Is.EqualTo(new byte[] { 0x66, 0x26 }));
                Assert.That(states.Take(2), Is.EqualTo(new[] { "Programmed and verified.", "Verified." }), string.Join("\n", states));
                StringAssert.Contains("read 0x2666", states[2]);
                // The 3882's block NVM, in bus order, holds its programmed VOUT_COMMAND; another one fails its verify.
                ushort packing;
                StringAssert.Contains("1333", string.Concat(window.Board.GetNvm(Ltc3882, out packing).Select(w => (w >> 8 | (w & 0xFF) << 8).ToString("X4"))));
                StringAssert.Contains("Comparison error on EE Data", states[3]);
            }
        }
    }
}
