using System.IO;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// File -> Import -> .ltprod onto the focused chip, and a saved project with a FENVANIX opened back.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        [Test]
        public void LtprodFileImportsOntoTheFocusedChipAlone()
        {
            withSavedProject(folder =>
            {
                IChip first2978 = onlyChip(eMfrType.Obderen2978), second2978 = addChip(eMfrType.Obderen2978), module = addChip(eMfrType.Ltm4676A);
                float before = tonDelay(second2978).FloatVal;
                string ltprod = Path.Combine(folder, "settings.ltprod");
                File.WriteAllLines(ltprod, new[] { "LTPROD", "Sized by hand", "", "PAGE,WRITE_PROTOCOL,COMMAND,DATA", "P0,WW,0x60,0xCA80" });
                tree.SelectedNode = pageNode(module);
                Application.DoEvents();
                answering(() => click("ltprodFileToolStripMenuItem"), ltprod);
                Assert.That(tonDelay(module).FloatVal, Is.EqualTo(5f));
                Assert.That(tonDelay(first2978).FloatVal, Is.EqualTo(7.5f));
                Assert.That(tonDelay(second2978).FloatVal, Is.EqualTo(before));
            });
        }

        [Test]
        public void ASavedProjectWithAFenvanixOpensWithNoMessage()
        {
            withSavedProject(folder =>
            {
                onlyChip(eMfrType.Fenvanix);
                string saved = Path.Combine(folder, "fenvanix.obderen");
                answering(() => click("saveToolStripMenuItem"), saved);
                _shown.Clear();
                answering(() => click("openToolStripMenuItem"), saved);
                Assert.That(chip.MfrAndRev.MfrType, Is.EqualTo(eMfrType.Fenvanix));
                Assert.That(_shown, Is.Empty);
            });
        }
    }
}
