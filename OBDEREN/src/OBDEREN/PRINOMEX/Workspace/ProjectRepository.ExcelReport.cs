/*
 * Exports a project's chips to a single-sheet legacy .xls workbook and saves it under the
 * project's filename, and also exposes loading settings back from an Excel file. The export builds
 * its named cell styles first, then writes a grouped three-row header through appendMergedColumn
 * while a running column counter places each group, then writes one data row per device page, and
 * finally sizes the columns, draws a frame and writes the file. Header cells take their looks from
 * the style dictionary, so CreateStyles must run before any header is written.
 */
namespace OBDEREN.PRINOMEX.Workspace
{
    using global::PRINOMEX.Persistence;
    using global::PRINOMEX.PropertyStuff;
    using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
    using NPOI.HPSF;
    using NPOI.HSSF.UserModel;
    using NPOI.HSSF.Util;
    using NPOI.SS.UserModel;
    using NPOI.SS.Util;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;

    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// Builds the whole workbook in memory and writes it once at the end. If the netlist path
        /// in the preferences is set and the file exists, it is parsed before any rows are written,
        /// so the page rows can use it; otherwise _netlistAnalayzer keeps whatever value it already
        /// had.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportProjectToExcelReportFile(PersistedProject persistedProject) 
        {
            var excel = new HSSFWorkbook();
            // Both collections are emptied at the start of each export, so nothing kept from an
            // earlier workbook is carried into this one.
            this.numberFormats.Clear();
            this.formatStyles.Clear();
            // Styles belong to the workbook that created them, so a new set is made for every new
            // HSSFWorkbook.
            this._styles = CreateStyles(excel);
            DocumentSummaryInformation information = PropertySetFactory.CreateDocumentSummaryInformation();
            information.Company =  ("OBDEREN GmBH, Example Str. 1, D-00000 Sampletown");
            excel.DocumentSummaryInformation = information;
            SummaryInformation information2 = PropertySetFactory.CreateSummaryInformation();
            information2.Subject =  ("PMBus Connector Pin Assignment");
            excel.SummaryInformation = information2;
            var sheetName = "Connector Pin Assignments";
            excel.CreateSheet(sheetName);

            if (!string.IsNullOrEmpty(AppPreferences.Instance.NetlistFile) && File.Exists(AppPreferences.Instance.NetlistFile)) {
                this._netlistAnalayzer = new NetListAnalyzer();
                this._netlistAnalayzer.ParseNetlistFile(AppPreferences.Instance.NetlistFile);
            }

            IRow dataRow;
            // Rows 0 to 2 hold the header, so data rows start at index 3.
            int rowIdx = 3;
            var sheet1 = ((HSSFSheet)excel.GetSheetAt(0));

            // Both flags are switched off on the sheet's settings before anything is written to
            // it.
            sheet1.AlternativeFormula = false;
            sheet1.AlternativeExpression = false;
            HSSFSheet sheet = (HSSFSheet)excel.GetSheetAt(0);
            // Keeps the first five columns (Devices through Net Name) and the three header rows
            // fixed, so scrolling starts at column 5, row 3.
            sheet.CreateFreezePane(5, 3, 5, 3);
            
            rowIdx = 3;
            // Row 1 is not created here; appendMergedColumn creates it when the first caption for
            // row 1 is written.
            dataRow = sheet.CreateRow(0);
            int curCol = 0;
            // fill top line
            appendMergedColumn(sheet, 0, 0, curCol, curCol + 5, ("PMBus Connector Pin Assignment"), this._styles[ "longTableHeader" ]);
            dataRow = sheet.CreateRow(2);
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Devices"), this._styles["longTableHeader"]);
            curCol++;
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Location"), this._styles["longTableHeader"]);
            curCol++;
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Refdes"), this._styles["longTableHeader"]);
            curCol++;
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Hierarch. Level"), this._styles["longTableHeader"]);
            curCol++;
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Net Name"), this._styles["longTableHeader"]);
            curCol++;
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Pin Number"), this._styles["longTableHeader"]);
            curCol++;
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Length"), this._styles["longTableHeader"]);
            curCol++;
            appendMergedColumn(sheet, 0, 2, curCol, curCol, ("Optional\n Function"), this._styles["longTableHeader"]);
            curCol++;
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Pin Settings"), this._styles["longTableHeader"]);
            curCol++;
            // Each group caption sits in row 0 and its sub-captions sit in rows 1 and 2. With nine
            // single columns before it (0 to 8), GPIO 1 covers columns 9 to 12, with SEL on 9 and
            // 10 and MUX on 11 and 12.
            appendMergedColumn(sheet, 0, 0, curCol, curCol + 3, ("PMBus-GPIO 1"), this._styles["longTableHeader"]); // merge 4 columns
            appendMergedColumn(sheet, 1, 2, curCol, curCol + 1, ("Selector\n(SEL)"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 2, curCol + 3, ("Mulitplexer\n(MUX)"), this._styles["longTableHeader"]);
            curCol += 4;

            // Continues from column 13, so GPIO 2 covers columns 13 to 16.
            appendMergedColumn(sheet, 0, 0, curCol, curCol + 3, ("PMBus-GPIO 2"), this._styles["longTableHeader"]); // merge 4 columns
            appendMergedColumn(sheet, 1, 2, curCol, curCol + 1, ("Selector\n(SEL)"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 2, curCol + 3, ("Mulitplexer\n(MUX)"), this._styles["longTableHeader"]);
            curCol += 4;

            appendMergedColumn(sheet, 0, 0, curCol, curCol + 1, ("Pin Function"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Non-PMBus"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 1, curCol + 1, ("Downstream"), this._styles["longTableHeader"]);
            curCol += 2;

            appendMergedColumn(sheet, 0, 0, curCol, curCol, ("Valid Col"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Connected Pins"), this._styles["longTableHeader"]);

            curCol++;
            // PagePlus
            appendMergedColumn(sheet, 0, 0, curCol, curCol + 3, ("PagePlus"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol, curCol + 1, ("Device"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 2, curCol + 3, ("Availability"), this._styles["longTableHeader"]);
            curCol += 4;

            // This group is five columns wide: Device takes one column, and Notes and Access
            // Enable take two columns each.
            appendMergedColumn(sheet, 0, 0, curCol, curCol + 4, ("Multi Vendor Access"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Device"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 1, curCol + 2, ("Notes"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 3, curCol + 4, ("Access Enable"), this._styles["longTableHeader"]);
            curCol += 5;

            appendMergedColumn(sheet, 0, 0, curCol, curCol + 2, ("On Off Configuration"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Value"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 1, curCol + 1, ("Mask"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 2, curCol + 2, ("Notes"), this._styles["longTableHeader"]);
            curCol += 3;

            appendMergedColumn(sheet, 0, 0, curCol, curCol + 2, ("Margin Configuration"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Manufacturer"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 1, curCol + 1, ("Part Number"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 2, curCol + 2, ("Notes"), this._styles["longTableHeader"]);
            curCol += 3;

            // This is the only group with three caption levels. "Fixed Settings" spans row 1 over
            // two columns, and row 2 splits it into Manufacturer and Part Number; Notes and
            // Dynamic Settings span rows 1 and 2.
            appendMergedColumn(sheet, 0, 0, curCol, curCol + 3, ("VOUT Step/Range Setting"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 1, curCol, curCol + 1, ("Fixed Settings"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 2, 2, curCol, curCol, ("Manufacturer"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 2, 2, curCol + 1, curCol + 1, ("Part Number"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 2, curCol + 2, ("Notes"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 3, curCol + 3, ("Dynamic Settings"), this._styles["longTableHeader"]);
            curCol += 4;

            appendMergedColumn(sheet, 0, 0, curCol, curCol + 3, ("Fault Response Configuration"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol, curCol, ("Reference"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 1, curCol + 1, ("Manufacturer"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 2, curCol + 2, ("Part Number"), this._styles["longTableHeader"]);
            appendMergedColumn(sheet, 1, 2, curCol + 3, curCol + 3, ("Notes"), this._styles["longTableHeader"]);
            curCol += 4;

            appendMergedColumn(sheet, 0, 2, curCol, curCol, ("User Data"), this._styles["longTableHeader"]);
            curCol++;

            // Worked through from column 0, the groups end with User Data at column 43. curCol is
            // then 44, so maxCol is 43 and the table is 44 columns wide.
            int maxCol = curCol - 1;


            // Each chip adds one row per entry in DevicePages, in hierarchy order. A chip with no
            // pages adds no rows. addPageColumns gets the page index and the page itself and fills
            // that row's cells.
            foreach (IChipStructurePersistence chip in persistedProject.Hierarchy.AllChips) {
                int rowStart = rowIdx;
                for (int page = 0; page < chip.DevicePages.Length; page++) {
                    dataRow = sheet.CreateRow(rowIdx); 
                    addPageColumns(excel, chip, page, chip.DevicePages[page], dataRow);
                    rowIdx++;
                }
                var region = new CellRangeAddress(rowStart, rowStart + chip.DevicePages.Length, 0, maxCol);
            }

            // Column widths are fitted after all rows are written, so they match the data as well
            // as the captions. The loop covers columns 0 through maxCol + 1.
            for (int i = 0; i <= maxCol + 1; i++) {
                sheet.AutoSizeColumn(i);
            }

            // rowIdx is one past the last row written, so the frame runs from the title row to the
            // last data row. With no chips it frames only header rows 0 to 2.
            CellRangeAddress  region2 = new CellRangeAddress(0, rowIdx-1, 0, maxCol);
            sheet.SetEnclosedBorderOfRegion(region2, BorderStyle.Thick, HSSFColor.Black.Index);

            // FileMode.Create replaces any existing file at the project's filename.
            FileStream file = new FileStream( persistedProject.Filename, FileMode.Create);
            excel.Write(file);
            file.Close();
        }

        /// <summary>
        /// Passes the path straight to importProjectSettingsFromExcel with no checks of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSettingsFromExcelFile(string excelFile) {
            importProjectSettingsFromExcel( excelFile);
        }


        /// <summary>
        /// Returns the styles keyed by name, and the caller looks them up by these exact keys. Each
        /// key is added once; a repeated key would make Dictionary.Add throw. Every style is
        /// created in wb, so it can only be used in cells of that workbook.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<string, ICellStyle> CreateStyles(IWorkbook wb) {
            var dicStyles = new Dictionary<string, ICellStyle>();

            ICellStyle style1;
            //Create new font and alter it.
            var font1 = wb.CreateFont();
            // This font is 18-point bold and is used only by the "highlight-red" style.
            font1.FontHeightInPoints = 18;
            font1.Boldweight = (Int16)FontBoldWeight.Bold;
            
            style1 = wb.CreateCellStyle();
            style1.Alignment = HorizontalAlignment.Center;
            style1.VerticalAlignment = VerticalAlignment.Center;
            style1.SetFont(font1);
            dicStyles.Add( "highlight-red", style1);

            //Create new font and alter it.
            var font2 = wb.CreateFont();
            font2.Color = IndexedColors.Black.Index;
            font2.Boldweight = (Int16)FontBoldWeight.Bold;
            
            // This is the style used by every header caption: bold black text, centred both ways
            // and wrapped.
            style1 = wb.CreateCellStyle();
            style1.Alignment = HorizontalAlignment.Center;
            style1.VerticalAlignment = VerticalAlignment.Center;
            style1.SetFont(font2);
            style1.WrapText = true;
            dicStyles.Add( "longTableHeader", style1);

            // Draws thin black borders on all four sides of the cell.
            style1 = wb.CreateCellStyle();
            style1.Alignment = HorizontalAlignment.Center;
            style1.WrapText = true;
          style1.BorderRight = BorderStyle.Thin;
            style1.RightBorderColor = IndexedColors.Black.Index;
            style1.BorderLeft = BorderStyle.Thin;
            style1.LeftBorderColor = IndexedColors.Black.Index;
            style1.BorderTop = BorderStyle.Thin;
            style1.TopBorderColor = IndexedColors.Black.Index;
            style1.BorderBottom = BorderStyle.Thin;
            style1.BottomBorderColor = IndexedColors.Black.Index;
            dicStyles.Add("bordercell", style1);

            style1 = wb.CreateCellStyle();
            style1.Alignment = HorizontalAlignment.Center;
            style1.VerticalAlignment = VerticalAlignment.Center;
            style1.FillForegroundColor = IndexedColors.Grey25Percent.Index;
            style1.FillPattern = FillPattern.SolidForeground;
            // The "@" format makes Excel show the cell content as text. The next style uses the
            // same format with a darker grey fill.
            style1.DataFormat = wb.CreateDataFormat().GetFormat("@");
            dicStyles.Add("@", style1);

            style1 = wb.CreateCellStyle();
            style1.Alignment = HorizontalAlignment.Center;
            style1.VerticalAlignment = VerticalAlignment.Center;
            style1.FillForegroundColor = IndexedColors.Grey40Percent.Index;
            style1.FillPattern = FillPattern.SolidForeground;
            style1.DataFormat = wb.CreateDataFormat().GetFormat("@");
            dicStyles.Add("doubleDataFormat", style1);

            return dicStyles;
        }

        /// <summary>
        /// Writes a caption into the top-left cell of a block of cells and merges the block when it
        /// covers more than one cell. Returns the written cell. The merge does not check for
        /// overlapping regions, so callers must keep their blocks apart; the header layout above
        /// does this. For example, (1, 2, 9, 10) merges rows 1 and 2 across columns 9 and 10 and
        /// writes the text at row 1, column 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICell appendMergedColumn(ISheet sheet, int startRow, int lastRow, int startCol, int lastCol, string textContents, ICellStyle style) {
            CellRangeAddress region = new CellRangeAddress(startRow, lastRow, startCol, lastCol);
            // A block of one cell (the same start and end row and column) is left unmerged.
            if ((startCol != lastCol) || (startRow != lastRow)) {
                sheet.AddMergedRegionUnsafe(region);
            }

            // The row is created only if it does not exist yet, so cells already placed in it are
            // kept.
            if (sheet.GetRow(startRow) == null)
                sheet.CreateRow(startRow);

            // Only the top-left cell of a merged block is displayed, so the value and style go
            // there.
            ICell cell = sheet.GetRow(startRow).CreateCell(startCol);
            cell.SetCellValue(textContents);
            //Apply the cell style to the item.
            cell.CellStyle.CloneStyleFrom(style);
            // CenterSelection centres the text across the selected cells, and WrapText lets the
            // "\n" in captions break the line.
            cell.CellStyle.Alignment = HorizontalAlignment.CenterSelection;
            cell.CellStyle.WrapText = true;
            cell.CellStyle.Alignment = HorizontalAlignment.CenterSelection;
            return cell;
        }

    }
}
