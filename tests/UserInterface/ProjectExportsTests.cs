using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Castle.DynamicProxy;
using ICSharpCode.SharpZipLib.Zip;
using Linear.Common;
using Linear.Common.Interfaces;
using NPOI.SS.UserModel;
using NUnit.Framework;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.Tests.UserInterface
{
    /// <summary>
    /// Copy and paste between the chips of the tree, Compare, the File menu's exports and imports and
    /// its project file migration, in the main window offline.
    /// </summary>
    public partial class MainWindowPanelsTests
    {
        private FieldValuePair tonDelay(IChip of)
        {
            return ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(of.DevicePages[0].PageRef).GetFieldValue(CltPmbusCommand.TON_DELAY.Name);
        }

        private TreeNode pageNode(IChip of)
        {
            return allNodes(tree.Nodes).OfType<DevicePageNode>().First(n => n.Subject.Chip == of);
        }

        // The window's project in a temporary folder, reopened after the job, and the folder deleted.
        private void withSavedProject(Action<string> job)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                answering(() => click("saveToolStripMenuItem"), Path.Combine(folder, "original.obderen"));
                job(folder);
            }
            finally
            {
                answering(() => click("openToolStripMenuItem"), Path.Combine(folder, "original.obderen"));
                ((ApplicationController)_shell.Controller).SelectFirstDevicePage();
                Application.DoEvents();
                Directory.Delete(folder, true);
            }
        }

        // A chip of the type in place of the window's chip, its TON_DELAY edited to 7.5 ms (0xCBC0).
        private IChip onlyChip(eMfrType type)
        {
            IChip start = chip, added = addChip(type);
            answering(() => toolCommand<DeleteCommand>(nodeOf(start)));
            tonDelay(added).FloatVal = 7.5f;
            return added;
        }

        // The text of a file, or of every file in it when it is a zip archive.
        private static string contents(string file)
        {
            if (File.ReadAllText(file).StartsWith(":"))
                return File.ReadAllText(file);
            using (var zip = new ZipFile(file))
                return string.Concat(zip.Cast<ZipEntry>().Where(e => e.IsFile).Select(e => new StreamReader(zip.GetInputStream(e)).ReadToEnd()));
        }

        private class DialogsShown : IInterceptor
        {
            public readonly List<object> Screens = new List<object>();

            public void Intercept(IInvocation invocation)
            {
                Screens.Add(invocation.Arguments[0]);
                invocation.Proceed();
            }
        }

        [Test]
        public void PageSettingsPastedOntoTheOtherChipFromTheTreeShowAsDifferencesInCompare()
        {
            IChip source = addChip(eMfrType.Ltm4676A), target = addChip(eMfrType.Obderen2978);
            string saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".obderen"), targetName = target.Name;
            answering(() => click("saveToolStripMenuItem"), saved);
            tonDelay(source).FloatVal = 7.5f;

            answering(() => toolCommand<CopyCommand>(pageNode(source)));
            answering(() => toolCommand<PasteCommand>(pageNode(target)));
            Assert.That(tonDelay(target).FloatVal, Is.EqualTo(7.5f));

            // The differences are listed in the dialog the launcher shows.
            var launcher = ObjectFactory.GetInstance<IDialogLauncher>();
            var shown = new DialogsShown();
            StructureMap.ObjectFactory.InjectStub(typeof(IDialogLauncher), new ProxyGenerator().CreateInterfaceProxyWithTarget(launcher, shown));
            try
            {
                answering(() => click("compareToProjectFileToolStripMenuItem"), saved);
            }
            finally
            {
                StructureMap.ObjectFactory.InjectStub(typeof(IDialogLauncher), launcher);
                answering(() => toolCommand<DeleteCommand>(nodeOf(source)));
                answering(() => toolCommand<DeleteCommand>(nodeOf(target)));
                File.Delete(saved);
            }
            var rows = controls(shown.Screens.OfType<CltVerifyErrorsDialog>().Single()).OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .Select(r => string.Join("|", r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
            Assert.That(rows, Has.Some.Matches<string>(r => r.StartsWith(targetName + "|[TON_DELAY]") && r.Contains("7.5")));
        }

        [Test]
        public void FileExportsHoldTheEditedValueAndTextAndLtprodFilesImportBack()
        {
            withSavedProject(folder =>
            {
                IChip module = onlyChip(eMfrType.Ltm4676A);
                foreach (var export in new[] { "exportToSVFFileArchiveToolStripMenuItem:svf.zip", "packageProjectForBPMMicroProgrammerToolStripMenuItem:bpm.mpflt",
                    "exportToICTProgrammingHexFileMenuItem:ict.generichex", "exportToRawNvmHexFileMenuItem:nvm.zip", "exportAllProgrammingFilesToolStripMenuItem:all.zip" })
                {
                    string file = Path.Combine(folder, export.Split(':')[1]);
                    answering(() => click(export.Split(':')[0]), file);
                    Assert.That(contents(file), Does.Contain("CBC0").IgnoreCase, file);
                }
                string report = Path.Combine(folder, "report.xls");
                answering(() => click("exportExcelReportToolStripMenuItem"), report);
                using (IWorkbook workbook = WorkbookFactory.Create(report))
                {
                    Assert.That(Enumerable.Range(0, workbook.NumberOfSheets).SelectMany(s => workbook.GetSheetAt(s).Cast<IRow>()).SelectMany(r => r.Cells)
                        .Where(c => c.CellType == CellType.Numeric).Select(c => c.NumericCellValue), Has.Member(7.5));
                    // No cell of the header is in two merged regions.
                    var merged = workbook.GetSheetAt(0).MergedRegions;
                    Assert.That(merged.Where((a, i) => merged.Skip(i + 1).Any(b => a.Intersects(b))).Select(a => a.FormatAsString()), Is.Empty);
                }

                string text = Path.Combine(folder, "text.txt"), ltprod = Path.Combine(folder, "settings.ltprod");
                answering(() => click("exportTextToolStripMenuItem"), text);
                tonDelay(module).FloatVal = 1f;
                answering(() => click("textFileToolStripMenuItem"), text);
                IChip imported = hierarchy.AllChips.Single();
                Assert.That(tonDelay(imported).FloatVal, Is.EqualTo(7.5f));

                File.WriteAllLines(ltprod, new[] { "LTPROD", "Sized by hand", "", "PAGE,WRITE_PROTOCOL,COMMAND,DATA", "P0,WW,0x60,0xCA80" });
                ((ApplicationController)_shell.Controller).SelectFirstDevicePage();
                answering(() => click("ltprodFileToolStripMenuItem"), ltprod);
                Assert.That(tonDelay(imported).FloatVal, Is.EqualTo(5f));
            });
        }

        [Test]
        public void ExcelReportListsTheUnmaskedFaultResponsesOfA2974sAndA2972sPage()
        {
            withSavedProject(folder =>
            {
                IChip chip2974 = onlyChip(eMfrType.Obderen2974), chip2972 = addChip(eMfrType.Obderen2972);
                // Page 0 set in its FAULTB1 response register alone, not in FAULTB0's nor in FAULTB1's propagation.
                foreach (IChip of in new[] { chip2974, chip2972 })
                {
                    var bag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(of.DevicePages[0].PageRef);
                    bag.GetFieldValue(CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974.CommandByte).CurrentValue.RawUShortVal = 0x00;
                    bag.GetFieldValue(CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974.CommandByte).CurrentValue.RawUShortVal = 0x01;
                    bag.GetFieldValue(CltPmbusCommand.MFR_FAULTB1_PROPAGATE_OBDEREN2974.CommandByte).CurrentValue.RawUShortVal = 0x00;
                }
                string report = Path.Combine(folder, "report.xls");
                answering(() => click("exportExcelReportToolStripMenuItem"), report);
                using (IWorkbook workbook = WorkbookFactory.Create(report))
                {
                    // Each chip's first row is its page 0.
                    foreach (string type in new[] { "OBDEREN2974", "OBDEREN2972" })
                    {
                        IRow page0 = workbook.GetSheetAt(0).Cast<IRow>().First(r => r.RowNum >= 3 && r.GetCell(2).StringCellValue == type);
                        Assert.That(page0.Cells.Where(c => c.CellType == CellType.String).Select(c => c.StringCellValue), Has.Member("MFR_FAULTB1_RESPONSE_" + type), type);
                    }
                }
            });
        }

        [Test]
        public void A2978sEditedValueGoesToTheRecipeFileAndStaysThroughTheMigrationTo2977BesideAFenvanix()
        {
            withSavedProject(folder =>
            {
                IChip chip2978 = onlyChip(eMfrType.Obderen2978);
                // The Board Bring-Up Tool reads the status of every chip on each change the migration makes.
                IChip fenvanix = addChip(eMfrType.Fenvanix);
                tonDelay(fenvanix).FloatVal = 7.5f;
                string recipe = Path.Combine(folder, "recipe.txt");
                answering(() => click("exportToPrgFileToolStripMenuItem"), recipe);
                Assert.That(File.ReadAllText(recipe), Does.Contain(string.Format("I2cSendWord(0x{0:X}, 0x60, 0xCBC0)", chip2978.Address.SevenBitAddress)));

                click("utilityConvertOBDEREN2978ToOBDEREN2977ToolStripMenuItem");
                Assert.That(chip2978.MfrAndRev.MfrType, Is.EqualTo(eMfrType.Obderen2977));
                Assert.That(tonDelay(chip2978).FloatVal, Is.EqualTo(7.5f));

                click("utilityConvertFENVANIXToOBDEREN3887ToolStripMenuItem");
                Assert.That(fenvanix.MfrAndRev.MfrType, Is.EqualTo(eMfrType.Obderen3887));
                Assert.That(tonDelay(fenvanix).FloatVal, Is.EqualTo(7.5f));
            });
        }
    }
}
