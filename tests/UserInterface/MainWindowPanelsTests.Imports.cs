using System.IO;
using System.Linq;
using System.Windows.Forms;
using Linear.Common;
using Linear.Common.Interfaces;
using global::PRINOMEX.PropertyStuff;
using NPOI.HSSF.UserModel;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// File -> Import -> .ltprod onto the focused chip, File -> Load Settings from Excel, and a saved
    /// project with a FENVANIX opened back.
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

        // A sheet of column names, two heading rows, then a row for each page of the module, the
        // last one included: address U<n>, page, and the settings' cells in the order the import reads them.
        [Test]
        public void ExcelSettingsSetEachRowsPageUpToTheLastRow()
        {
            withSavedProject(folder =>
            {
                IChip module = addChip(eMfrType.Ltm4676A);
                string file = Path.Combine(folder, "settings.xls");
                var workbook = new HSSFWorkbook();
                var sheet = workbook.CreateSheet();
                for (int r = 0; r < 5; r++)
                {
                    string[] cells = { "U" + module.GetUNumber(), "", "", "0x060", (r - 3).ToString(), "", "1.0", "", "", "5%", "", "10%", "", "-5%", "", "-10%", "", "", "", "",
                        "5%", "", "-5%", "Y", "", "-7%", "", "-8%", (r - 0.5).ToString(), "2", "10", "", "2", "50", "5.5", "6", "", "" };
                    var row = sheet.CreateRow(r);
                    for (int j = 0; j < cells.Length; j++)
                        row.CreateCell(j).SetCellValue(r == 0 ? "column " + j : r < 3 ? "" : cells[j]);
                }
                using (var stream = File.Create(file))
                    workbook.Write(stream);

                answering(() => click("fileLoadSettingsFromExcelToolStripMenuItem"), file);
                var bags = ObjectFactory.GetInstance<IPagePropertyRegistry>();
                Assert.That(module.DevicePages.Select(p => bags.GetPageBag(p.PageRef).GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal), Is.EqualTo(new[] { 2.5f, 3.5f }));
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
