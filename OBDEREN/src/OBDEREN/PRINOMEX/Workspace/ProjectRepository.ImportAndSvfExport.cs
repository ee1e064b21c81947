/*
 * Imports project settings from a spreadsheet and from line-based text files, and exports a
 * project as a zip of per-chip SVF text files. The spreadsheet path loads the first sheet into a
 * DataTable, maps each row to a chip page, and then writes parsed and scaled values into that
 * page's property bag. Text lines become TextLineInfo records, which are grouped by address into
 * ChipConfig objects, while LtprodLineInfo records are written straight into the page bags of
 * existing chips. The export walks every chip and writes its global values, then a PAGE selection
 * followed by the paged values for each page, and finally WRITE_PROTECT, each as one sdr line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Linear.Common;
using Linear.Common.ProjectConfig.V3;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Linear.Common.Protocols;
using Linear.Common.Utilities;
using ICSharpCode.SharpZipLib.Zip;

namespace OBDEREN.PRINOMEX.Workspace
{
    /// <summary>
    /// Handles the serialization and deserialization of projects in and out of various forms.
    /// </summary>
    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// Copies the first sheet of a workbook, read through NPOI's HSSFWorkbook, into a DataTable
        /// of strings. Column names come from the cells of row 0. Every row from FirstRowNum to
        /// LastRowNum becomes a DataRow, including the heading row itself, so callers must skip
        /// those leading rows. Cells that are missing are left as DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DataTable xlsxToDT(string fileName)
        {

            DataTable dtTable = new DataTable();

            //xlsx to data table 
            HSSFWorkbook hssfwb;
            // The file is opened with FileShare.ReadWrite so a sheet that another program holds
            // open can still be read. The stream is closed right after the constructor, so the
            // workbook must already hold its whole content by then.
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                hssfwb = new HSSFWorkbook(file);
            }

            ISheet sheet = hssfwb.GetSheetAt(0);
            IRow headerRow = sheet.GetRow(0); //It is GetRow, not Rows, not HeaderRow, it's GetRow(0)
            // LastCellNum is one past the last cell index, so the bound is exclusive. The header's
            // width also decides how many cells of each later row are read.
            int cellCount = headerRow.LastCellNum;
            for (int j = headerRow.FirstCellNum; j < cellCount; j++)
            {
                DataColumn column = new DataColumn(headerRow.GetCell(j).StringCellValue);
                //NPOI counts rows from index 0
                dtTable.Columns.Add(column);
            }

            int rowCount = sheet.LastRowNum;
            // This bound is inclusive because LastRowNum is the index of the last row, not a
            // count.
            for (int i = sheet.FirstRowNum; i <= rowCount; i++)
            {
                IRow row = sheet.GetRow(i);
                DataRow dataRow = dtTable.NewRow();
                // Cells beyond the header's width are ignored. Each cell is stored as its ToString
                // text, and the caller parses numbers from that text again.
                for (int j = row.FirstCellNum; j < cellCount; j++)
                {
                    if (row.GetCell(j) != null)
                        dataRow[j] = row.GetCell(j).ToString();
                }
                dtTable.Rows.Add(dataRow);
            }

            sheet = null;
            return dtTable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Linear.Common.ProjectConfig.V3.ProjectConfig importRev10TextFile(StreamReader sr)
        {
            // Skips the first line, then reads past the // comment lines beneath it. The first
            // line that is not a comment is also consumed here, so parseTextLines starts on the
            // line after it.
            sr.ReadLine();

            //find the first non-comment (below the headings)
            String line;
            do
            {
                line = sr.ReadLine();

            } while (line.StartsWith("//"));

            var parsedLines = parseTextLines(sr);

            var projectConfig = convertTextLinesToProjectConfig(parsedLines);

            return projectConfig;
        }


        /// <summary>
        /// Applies output voltage, timing, input voltage and power-good settings from a spreadsheet
        /// to the pages of chips already in the project hierarchy. Rows 0 to 2 of the table are
        /// skipped. Each later row names a chip in column 0 and a page number in column 4, with
        /// setting values from column 5 on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void importProjectSettingsFromExcel(string excelFile)
        {

            var dtTable = xlsxToDT(excelFile);
            var state = ObjectFactory.GetInstance<IProjectConfigState>();
            var tmpHier = ObjectFactory.GetInstance<IProjectHierarchy>();

            Dictionary<int, IDevicePage> EntryPagePair = new Dictionary<int, IDevicePage>();
            // The first pass resolves every row to its device page before any bag is touched, so a
            // bad chip number or page index throws before any setting has changed.
            for (var i = 3; i < dtTable.Rows.Count; i++)
            {
                DataRow dr = dtTable.Rows[i];
                var DeviceAddress = dr.ItemArray[0].ToString();
                var CMDMODEL_CONFIG = dr.ItemArray[3].ToString();
                var pagenumber = Int32.Parse(dr.ItemArray[4].ToString());
                var cmdbyte = Convert.ToUInt16(CMDMODEL_CONFIG.Substring(3), 16);

                string backup = DeviceAddress;
                if (DeviceAddress.Contains("."))
                {
                    // Example: the cell X12.2 is kept in backup as X12.2, cut to X12 here, then
                    // Substring(1) gives chip number 12. The first character is dropped whatever
                    // it is.
                    DeviceAddress = DeviceAddress.Substring(0, DeviceAddress.IndexOf("."));
                }

                var deviceaddress = Int32.Parse(DeviceAddress.Substring(1));

                var mychip = tmpHier.GetChipByNumber(deviceaddress);
                // For a multi-chip assembly, a .2 suffix selects the second chip of the group. Any
                // other suffix keeps the chip returned by number.
                if (mychip.GetChipInfo.IsMultiChipAssembly && backup.EndsWith(".2"))
                {
                    mychip = tmpHier.GetChipGroup(mychip).Chips[1];
                }

                // Keyed by row index so the second pass finds the page for the same row. The page
                // number indexes DevicePages directly, so an out-of-range page throws here.
                EntryPagePair.Add(i, mychip.DevicePages[pagenumber]);
            }

            for (var i = 3; i < dtTable.Rows.Count; i++)
            {
                DataRow dr = dtTable.Rows[i];


                // Values are read by position starting at column 5, so this order must match the
                // sheet's column layout exactly. Inserting or moving a column shifts every later
                // value.
                int col = 5;
                var v_OUTPUT_VOLTAGE_SETTING = dr.ItemArray[col++].ToString();
                var v_VOUT_COMMAND = dr.ItemArray[col++].ToString();
                var v_VOUT_SCALE_LOOP = dr.ItemArray[col++].ToString();
                var v_MIN_VOUT = dr.ItemArray[col++].ToString();
                var v_VOUT_OV_WARN_LIMIT = dr.ItemArray[col++].ToString();
                var v_VOUT_OV_FAULT_RESPONSE = dr.ItemArray[col++].ToString();
                var v_VOUT_OV_FAULT_LIMIT = dr.ItemArray[col++].ToString();
                var v_VOUT_OV_FAULT_RESPONSE_DELAY_TIME = dr.ItemArray[col++].ToString();
                var v_VOUT_UV_WARN_LIMIT = dr.ItemArray[col++].ToString();
                var v_VOUT_UV_FAULT_RESPONSE = dr.ItemArray[col++].ToString();
                var v_VOUT_UV_FAULT_LIMIT = dr.ItemArray[col++].ToString();
                var v_VOUT_UV_FAULT_RESPONSE_DELAY_TIME = dr.ItemArray[col++].ToString();
                var v_VOUT_DROOP = dr.ItemArray[col++].ToString();
                var v_VOUT_TRANSITION_RATE = dr.ItemArray[col++].ToString();
                var v_VOUT_MARGIN_HIGH_VALUE = dr.ItemArray[col++].ToString();
                var v_VOUT_MARGIN_HIGH = dr.ItemArray[col++].ToString();
                var v_VOUT_MARGIN_LOW_VALUE = dr.ItemArray[col++].ToString();
                var v_VOUT_MARGIN_LOW = dr.ItemArray[col++].ToString();
                var v_PWRGD_EN_Bit = dr.ItemArray[col++].ToString();
                var v_POWER_GOOD_ON_VALUE = dr.ItemArray[col++].ToString();
                var v_POWER_GOOD_ON = dr.ItemArray[col++].ToString();
                var v_POWER_GOOD_OFF_VALUE = dr.ItemArray[col++].ToString();
                var v_POWER_GOOD_OFF = dr.ItemArray[col++].ToString();

                var v_TON_DELAY = dr.ItemArray[col++].ToString();
                var v_TON_RISE = dr.ItemArray[col++].ToString();
                var v_TON_MAX_FAULT_LIMIT = dr.ItemArray[col++].ToString();
                var v_TON_MAX_FAULT_RESPONSE = dr.ItemArray[col++].ToString();
                var v_TOFF_FALL = dr.ItemArray[col++].ToString();
                var v_TOFF_MAX_WARN_LIMIT = dr.ItemArray[col++].ToString();


                var v_VIN_OFF = dr.ItemArray[col++].ToString();
                var v_VIN_ON = dr.ItemArray[col++].ToString();
                var v_IOUT_OC_FAULT_LIMIT = dr.ItemArray[col++].ToString();
                var v_IOUT_OC_FAULT_RESPONSE = dr.ItemArray[col++].ToString();

                var mydevicePage = EntryPagePair[i];
                var mybag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(mydevicePage.PageRef);

                //v_VOUT_COMMAND
                var v_VOUT_COMMAND_VAL = float.Parse(v_VOUT_COMMAND);
                // VOUT_COMMAND is stored first because its number is the base for every percentage
                // limit below.
                mybag.GetFieldValue(CltPmbusCommand.VOUT_COMMAND.Name).FloatVal = v_VOUT_COMMAND_VAL;


                //VOUT_OV_FAULT_LIMIT
                var tmp = parsePercentFloat(v_VOUT_OV_FAULT_LIMIT, v_VOUT_COMMAND_VAL);
                // Limits are written as percentages of the nominal output. With VOUT_COMMAND 1.2
                // and a cell of 10%, the limit is 1.32; with -10% it is 1.08.
                mybag.GetFieldValue(CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name).FloatVal = tmp;

                //VOUT_OV_WARN_LIMIT
                tmp = parsePercentFloat(v_VOUT_OV_WARN_LIMIT, v_VOUT_COMMAND_VAL);
                mybag.GetFieldValue(CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name).FloatVal = tmp;

                //VOUT_MARGIN_HIGH
                tmp = parsePercentFloat(v_VOUT_MARGIN_HIGH, v_VOUT_COMMAND_VAL);
                mybag.GetFieldValue(CltPmbusCommand.VOUT_MARGIN_HIGH.Name).FloatVal = tmp;

                //VOUT_MARGIN_LOW
                tmp = parsePercentFloat(v_VOUT_MARGIN_LOW, v_VOUT_COMMAND_VAL);
                mybag.GetFieldValue(CltPmbusCommand.VOUT_MARGIN_LOW.Name).FloatVal = tmp;

                //VOUT_UV_FAULT_LIMIT
                tmp = parsePercentFloat(v_VOUT_UV_FAULT_LIMIT, v_VOUT_COMMAND_VAL);
                mybag.GetFieldValue(CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name).FloatVal = tmp;

                //VOUT_UV_WARN_LIMIT
                tmp = parsePercentFloat(v_VOUT_UV_WARN_LIMIT, v_VOUT_COMMAND_VAL);
                mybag.GetFieldValue(CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name).FloatVal = tmp;
                // POWER_GOOD_ON, POWER_GOOD_OFF, TOFF_FALL and TOFF_MAX_WARN_LIMIT are written
                // only when the page bag has that field. The other fields are fetched without a
                // check.
                if (mybag.HasFieldValue(CltPmbusCommand.POWER_GOOD_ON.Name))
                {
                    //POWER_GOOD_ON
                    tmp = parsePercentFloat(v_POWER_GOOD_ON, v_VOUT_COMMAND_VAL);
                    mybag.GetFieldValue(CltPmbusCommand.POWER_GOOD_ON.Name).FloatVal = tmp;
                }
                if (mybag.HasFieldValue(CltPmbusCommand.POWER_GOOD_OFF.Name))
                {
                    //POWER_GOOD_OFF
                    tmp = parsePercentFloat(v_POWER_GOOD_OFF, v_VOUT_COMMAND_VAL);
                    mybag.GetFieldValue(CltPmbusCommand.POWER_GOOD_OFF.Name).FloatVal = tmp;
                }

                //TON_DELAY
                tmp = parseFloat(v_TON_DELAY);
                // Timing cells must be plain numbers. parseFloat only removes trailing spaces, so
                // a unit suffix in the cell makes float.Parse throw.
                mybag.GetFieldValue(CltPmbusCommand.TON_DELAY.Name).FloatVal = tmp;

                //TON_RISE
                tmp = parseFloat(v_TON_RISE);
                mybag.GetFieldValue(CltPmbusCommand.TON_RISE.Name).FloatVal = tmp;

                //TON_MAX_FAULT_LIMIT
                tmp = parseFloat(v_TON_MAX_FAULT_LIMIT);
                mybag.GetFieldValue(CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name).FloatVal = tmp;

                if (mybag.HasFieldValue(CltPmbusCommand.TOFF_FALL.Name))
                {
                    //TOFF_FALL
                    tmp = parseFloat(v_TOFF_FALL);
                    mybag.GetFieldValue(CltPmbusCommand.TOFF_FALL.Name).FloatVal = tmp;
                }
                if (mybag.HasFieldValue(CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Name))
                {
                    //v_TOFF_MAX_WARN_LIMIT
                    tmp = parseFloat(v_TOFF_MAX_WARN_LIMIT);
                    mybag.GetFieldValue(CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Name).FloatVal = tmp;
                }
                // VIN_ON and VIN_OFF are normally written to the chip-level bag. When that bag
                // contains the paged VIN_OFF field, both values go into the page bag instead.
                var chipBag = ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(mydevicePage.Chip);
                if (chipBag.HasFieldValue(CltPmbusCommand.VIN_OFF_PAGED.Name))
                {
                    chipBag = mybag;//VIN_OFF should be paged.
                }
                //VIN_ON
                tmp = parseFloat(v_VIN_ON);
                chipBag.GetFieldValue(CltPmbusCommand.VIN_ON.Command).FloatVal = tmp;
                //v_VIN_OFF
                tmp = parseFloat(v_VIN_OFF);
                chipBag.GetFieldValue(CltPmbusCommand.VIN_OFF.Command).FloatVal = tmp;
                //PWRGD_EN Bit
                //use this approach to keep the 'base' setting(other bits would preserved as is)
                if (mybag.HasFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978.Name) ||
                    mybag.HasFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974.Name) ||
                    mybag.HasFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972.Name))
                {
                    FieldValuePair fvp = null;
                    // When more than one variant field exists, the OBDEREN2974 one is preferred,
                    // then OBDEREN2978, then OBDEREN2972.
                    if (mybag.HasFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974.Name))
                    {
                        fvp = mybag.GetFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2974.Name);
                    }
                    else if (mybag.HasFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978.Name))
                    {
                        fvp = mybag.GetFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2978.Name);
                    }
                    else if (mybag.HasFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972.Name))
                    {
                        fvp = mybag.GetFieldValue(CltPmbusCommand.MFR_PWRGD_EN_OBDEREN2972.Name);
                    }
                    // Only the bit for this row's page is changed; every other bit keeps its
                    // current value.
                    var bytesVal = fvp.CurrentValue.RawUShortVal;

                    // Example: page 2 gives pbit 0x0004. A current value of 0x0003 becomes 0x0007
                    // for Y and stays 0x0003 otherwise, since the bit is cleared first. Only the
                    // exact text Y, after trimming, sets the bit, so y or Yes clear it.
                    var pbit = (ushort)(1 << mybag.PageRef.PageNum);
                    bytesVal &= (ushort)(~pbit);//clear the bit
                    var pEn_val = v_PWRGD_EN_Bit.Trim();
                    if (pEn_val == "Y")
                    {
                        bytesVal |= (pbit);//set the bit
                    }
                    fvp.CurrentValue.RawUShortVal = bytesVal;

                }
            }
        }



        /// <summary>
        /// Parses a plain number after removing trailing spaces. float.Parse itself accepts leading
        /// spaces and uses the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static float parseFloat(string strFloat)
        {
            return float.Parse(strFloat.TrimEnd(' '));
        }

        /// <summary>
        /// Turns a signed percentage offset into an absolute value. The cell "5 %" with nominal 3.3
        /// trims to 5 and gives 105 / 100 × 3.3 = 3.465. The sign is kept, so "-5%" gives 3.135.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static float parsePercentFloat(string ovFaultPercent, float fVoutNom)
        {
            var output = float.Parse(ovFaultPercent.TrimEnd('%', ' '));
            return (float)((100f + output) / 100.0 * fVoutNom);
        }





        /// <summary>
        /// Groups parsed text lines into one ChipConfig per run of consecutive lines with the same
        /// address. Lines with Page -1 become global register values. Each run of lines with an
        /// unchanged page becomes the next PageConfig, numbered in order of appearance rather than
        /// by the page value in the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Linear.Common.ProjectConfig.V3.ProjectConfig convertTextLinesToProjectConfig(
            List<TextLineInfo> lines)
        {
            var retVal = new Linear.Common.ProjectConfig.V3.ProjectConfig(false);
            var chipConfigList = new List<ChipConfig>();
            var pageConfig = new List<List<RegValue>>();
            var globalConfigCommands = new List<RegValue>();
            var pageCommands = new List<RegValue>();

            // Address 255 stands for both "no chip yet" and "past the end". A real line with
            // address 255 therefore would not start a new chip.
            var inProgressLineInfo = new TextLineInfo { Addr = 255 };
            ChipConfig currentCfg = null;

            int idx = 0;
            var chipCounter = 0;
            do
            {

                // Past the last line, an address no line has (255, as above) flushes the last chip.
                var nextLine = idx < lines.Count ? lines[idx] : new TextLineInfo { Addr = 255 };
                // Consecutive lines with the same address form one chip. A chip is flushed when
                // the address changes, and so after the last line.
                if (nextLine.Addr != inProgressLineInfo.Addr)
                {
                    // Example: lines at address 0x40 with pages -1, 0, 0, 1, followed by a line at
                    // 0x41, give chip 0x40 one global value, PageConfigs[0] with two values and
                    // PageConfigs[1] with one. The open page list is always added, so a chip with
                    // only global lines still gets one empty page.
                    if (currentCfg != null)
                    {
                        pageConfig.Add(pageCommands);
                        currentCfg.GlobalConfig.RegValues = globalConfigCommands.ToArray();
                        currentCfg.PageConfigs = new PageConfig[pageConfig.Count];
                        for (int i = 0; i < pageConfig.Count; i++)
                        {
                            currentCfg.PageConfigs[i] = new PageConfig();
                            currentCfg.PageConfigs[i].RegValues = pageConfig[i].ToArray();
                            // Names read like System 000 Page 001, taken from the chip's order in
                            // the file and the page's order within that chip.
                            currentCfg.PageConfigs[i].PageName = $"System {chipCounter:000} Page {i:000}";
                        }
                        chipConfigList.Add(currentCfg);
                        chipCounter++;
                    }
                    // The sentinel step ends the loop here once the last chip is flushed. The
                    // do-while bound of lines.Count is there only so this flush runs.
                    if (idx == lines.Count)
                        break;

                    // Every new chip takes its model number and silicon revision from the
                    // application preferences, not from the file.
                    currentCfg = new ChipConfig();
                    globalConfigCommands = new List<RegValue>();
                    pageCommands = new List<RegValue>();
                    pageConfig = new List<List<RegValue>>();
                    currentCfg.ModelNumber = global::PRINOMEX.ConverterPageBagToV3.getModelNumber(
                        global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrAndRev.MfrType);
                    currentCfg.SiliconRev = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DefaultChipInfo.SiliconRev;
                    inProgressLineInfo = nextLine;
                }
                else if (nextLine.Page != inProgressLineInfo.Page)
                {//page has changed, add it.
                    // Leaving the global section adds no page, since global lines never go into
                    // pageCommands.
                    if (inProgressLineInfo.Page != -1)
                    {
                        pageConfig.Add(pageCommands);
                        pageCommands = new List<RegValue>();
                    }
                    inProgressLineInfo = nextLine;
                }

                // Set on every line. Within one chip all lines share the same address, so this
                // ends up as the chip's address.
                currentCfg.SevenBitAddress = nextLine.Addr;

                var regVal = new RegValue();

                regVal.CmdId = nextLine.CmdId;
                // Block writes carry their bytes in BlockData and are stored as a byte array. All
                // other protocols store the numeric Data.
                if (nextLine.WriteProtocol == eWriteProtocol.WK ||
                    nextLine.WriteProtocol == eWriteProtocol.WX)
                {
                    regVal.IsByteArray = true;
                    regVal.ByteArray = nextLine.BlockData;
                }
                else
                {
                    regVal.Value = nextLine.Data;
                }
                if (nextLine.Page == -1)
                {
                    globalConfigCommands.Add(regVal);
                }
                else
                {
                    pageCommands.Add(regVal);
                }
                idx++;
            } while (idx <= lines.Count);

            //If file parsed but only a "System comment line" add something
            if ((idx == lines.Count) && (chipConfigList.Count == 0))
            {

                chipConfigList.Add(currentCfg);
                if ((currentCfg.PageConfigs == null) && (pageConfig.Count == 0))
                {
                    currentCfg.PageConfigs = new PageConfig[] { };
                }
            }

            retVal.ChipConfigs = chipConfigList.ToArray();
            return retVal;
        }

        /// <summary>
        /// Writes each parsed line's value into the matching field of an existing chip's page bag.
        /// ChipId picks the chip by its index in the given chips list. Page picks the page bag, and
        /// -1 uses the first page's bag. Lines with the WSM protocol are passed over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void importLtprodLinesToChipConfig(List<LtprodLineInfo> lines,
            List<IChip> chips)
        {
            LtprodLineInfo inProgressLineInfo = new LtprodLineInfo();

            int idx = 0;
            var psReg = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var pageBagForChips = new List<List<PagePropertyBag>>();
            // Collects the page bags once per chip so the loop below can look them up by chip
            // index and page index.
            foreach (var chip in chips)
            {
                var pg = new List<PagePropertyBag>();
                foreach (var devicePage in chip.DevicePages)
                {
                    pg.Add(psReg.GetPageBag(devicePage.PageRef));
                }
                pageBagForChips.Add(pg);
            }
            do
            {
                var nextLine = lines[idx];
                var pageIndx = nextLine.Page == -1 ? 0 : nextLine.Page;
                if (nextLine.WriteProtocol != eWriteProtocol.WSM)
                {
                    //lookup the field and stick the value in.

                    var fv = pageBagForChips[nextLine.ChipId][pageIndx].GetFieldValue(nextLine.CmdId);
                    if (nextLine.WriteProtocol == eWriteProtocol.WK ||
                        nextLine.WriteProtocol == eWriteProtocol.WX)
                    {
                        // For a string field, block data is stored as text decoded with the
                        // system's default encoding. For any other field type, the bytes are
                        // stored as they are.
                        if (fv.CurrentValue.DataType == PmBusDataValue.eDataType.String)
                        {
                            //first try to make a string out of it.
                            fv.CurrentValue.StringValue = System.Text.Encoding.Default.GetString(nextLine.BlockData);
                        }
                        else
                        {
                            fv.CurrentValue.ByteBlockValue = nextLine.BlockData;
                        }
                    }
                    else
                    {
                        fv.CurrentValue.SetInternalValue(nextLine.Data);
                    }

                    fv.ResetChanged();
                }

                idx++;
            } while (idx < lines.Count);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<TextLineInfo> parseTextLines(StreamReader sr)
        {
            var textLines = new List<TextLineInfo>();
            //read the rest of the lines
            for (String line = sr.ReadLine(); line != null; line = sr.ReadLine())
            {
                // Comment lines and whitespace-only lines are dropped. Every other line is parsed
                // by the TextLineInfo constructor.
                if (line.StartsWith("//") || string.IsNullOrEmpty(line.Trim()))
                    continue;

                textLines.Add(new TextLineInfo(line));
            }
            return textLines;
        }

        /// <summary>
        /// Calls the two-argument form with AllowSlashes set to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string KosherPath(string InputPath)
        {
            return KosherPath(InputPath, true);
        }

        /// <summary>
        /// Returns a "safe" version of the input string with illegal path characters replaced by spaces
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string KosherPath(string InputPath, bool AllowSlashes)
        {
            // Each unwanted character is replaced by one space, so the result keeps the input's
            // length and every character keeps its index. After each replacement, the search
            // restarts from StartSearch.
            string ReturnValue = InputPath;
            int StartSearch = ReturnValue.LastIndexOf(@":" + 1);
            if (StartSearch == -1)
                StartSearch = 0;

            //find and remove any characters not acceptable in a filepath
            int TempPosition = ReturnValue.IndexOfAny(Path.InvalidPathChars, StartSearch);
            while (TempPosition != -1)
            {
                ReturnValue = ReturnValue.Substring(0, TempPosition) + @" " + ReturnValue.Substring(TempPosition + 1);
                TempPosition = ReturnValue.IndexOfAny(Path.InvalidPathChars, StartSearch);
            }

            // A second pass does the same replacement for the characters in IllegalChars.
            TempPosition = ReturnValue.IndexOfAny(IllegalChars, StartSearch);
            while (TempPosition != -1)
            {
                ReturnValue = ReturnValue.Substring(0, TempPosition) + @" " + ReturnValue.Substring(TempPosition + 1);
                TempPosition = ReturnValue.IndexOfAny(IllegalChars, StartSearch);
            }

            return ReturnValue;
        }


        /// <summary>
        /// Writes the project as a zip file at p.Filename, with one SVF entry per chip. Each entry
        /// is built in memory and added through Utils.PutZipFileEntry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportProjectToSvfFileArchive(PersistedProject p)
        {
            var filename = Path.GetFileNameWithoutExtension(p.Filename);
            var dir = Path.Combine(Path.GetDirectoryName(p.Filename), filename);
            // File.Create replaces any existing file at p.Filename.
            using (var entryStream = File.Create(p.Filename))
            using (var zipStream = new ZipOutputStream(entryStream))
            {
                // Deflate level 6 on SharpZipLib's scale of 0 to 9.
                zipStream.SetLevel(6);

                foreach (var chip in p.Hierarchy.AllChips)
                {
                    var bigDirName = KosherPath(chip.NameWithoutAddress);
                    var dirNameNoAddress = $"{chip.Address.SevenBitAddress}-{bigDirName}";
                    var filenameNoAddress = $"{chip.Address.SevenBitAddress} {bigDirName}.svf";

                    // Removes every -U followed by digits from both names. Example: address 92 and
                    // name Core-U5 give directory 92-Core-U5 and file 92 Core-U5.svf, so the entry
                    // is stored as 92 Core.svf under 92-Core.
                    var dirNameStrip = Regex.Replace(dirNameNoAddress, @"-U\d+", "");
                    filenameNoAddress = Regex.Replace(filenameNoAddress, @"-U\d+", "");

                    var fqFilename = Path.Combine(dirNameStrip, filenameNoAddress);
                    using (var chipSvfPayload = new MemoryStream())
                    using (var sw = new StreamWriter(chipSvfPayload))
                    {
                        writeChipSvfData(sw, chip, p);
                        // The writer is flushed and the stream rewound before the entry is added.
                        // Otherwise the SVF text could still sit in the writer's buffer, and the
                        // stream position would be at its end.
                        sw.Flush();
                        chipSvfPayload.Seek(0, SeekOrigin.Begin);
                        Utils.PutZipFileEntry(zipStream, fqFilename, chipSvfPayload);
                    }
                }
                // Finish writes the zip's central directory, which the archive needs before it can
                // be opened.
                zipStream.Finish();
                zipStream.Close();
            }
        }

        /// <summary>
        /// Writes one chip's SVF lines in the order the device receives them. First come the chip's
        /// global EEPROM values from its first system bag. Then, for each device page, a PAGE write
        /// is followed by that page's non-global EEPROM values. WRITE_PROTECT comes last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeChipSvfData(StreamWriter sw, 
            IChipStructurePersistence chip, 
            PersistedProject p)
        {
            var crBag = p.ConfigState.GetSystemBags(chip.ChipId)[0];
            // WRITE_PROTECT is skipped in this loop so that it is written only once, after
            // everything else.
            foreach (var fieldValuePair in crBag.SortedCurrentWritableValues)
            {//do the global level values first
                if (fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.WRITE_PROTECT))
                    continue;//never write WPRT
                if (fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE1_OBDEREN2978))
                    continue;//gen only

                if (fieldValuePair.IsStoredInEEPROM)
                {
                    if (fieldValuePair.PmbusCommand.Global)
                    {
                        writeSvfData(sw, fieldValuePair, chip);
                    }
                }
                else
                {
                    Trace.WriteLine($"{fieldValuePair.FieldInformation.Name} is not EEPROM");
                }
            }
            foreach (var page in chip.DevicePages)
            {
                writeSvfPageWrite(page.PageRef.PageNum, sw);
                // The first system bag's sorted values only supply the list of commands. The value
                // written comes from the current page's bag, looked up by field name, so each page
                // gets its own settings.
                foreach (var fieldValuePair in crBag.SortedCurrentWritableValues)
                {//do the Per Page values next
                    if (fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE1_OBDEREN2978))
                        continue;//gen only

                    // The DAC value is written only when the DAC mode is manual hard connect or
                    // manual soft connect. In any other mode it is left out for every page.
                    if ((fieldValuePair.PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN)
                        ) && ((fieldValuePair.WorkingModes.DacMode != CltObderen2978MfrConfigDataValue.eDacMode.DacManualHardConnect)
                        && (fieldValuePair.WorkingModes.DacMode != CltObderen2978MfrConfigDataValue.eDacMode.DacManualSoftConnect)))
                    {
                        continue; //skip for certain DAC modes..
                    }
                    if (fieldValuePair.IsStoredInEEPROM)
                    {
                        if (!fieldValuePair.PmbusCommand.Global)
                        {
                            var x = p.ConfigState.GetBag(page.PageRef).GetFieldValue(fieldValuePair.FieldInformation.Name);
                            writeSvfData(sw, x, chip);
                        }
                    }
                    else
                    {
                        // Non-EEPROM fields are traced once per page, so the same name can appear
                        // several times in the trace output.
                        Trace.WriteLine($"{fieldValuePair.FieldInformation.Name} is not EEPROM");
                    }
                }
            }
            //WRITE_PROTECT must be the last thing written.
            //go and find it
            if (crBag.HasFieldValue(CltPmbusCommand.WRITE_PROTECT.Name))
            {
                // Under PMBus, a set WRITE_PROTECT can make the device refuse later writes.
                // Emitting it after every other command keeps it from blocking them.
                var writeProtFv = crBag.GetFieldValue(CltPmbusCommand.WRITE_PROTECT.Command);
                writeSvfData(sw, writeProtFv, chip);
            }
        }



        /// <summary>
        /// Emits one SVF sdr line. The line holds the command code, the value's raw bits with a
        /// width of NumDataBytes × 8 from binaryString, and an MCU_COMMAND note. The note names the
        /// field, its target (global or page N) and its hex value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeSvfData(StreamWriter writer, FieldValuePair pair,
            IChipStructurePersistence persistence)
        {
            // A paged value is labelled with the page held in its own WorkingModes, not with the
            // page loop of the caller.
            var pg = pair.PmbusCommand.Global ? "global" : $"page {pair.WorkingModes.PageRef.PageNum}";
            var data = i2cString(pair);
            var pgmlin = $"-comment = \"writing {pair.CurrentValue.HexValueString} to {data}\"";
            var cmdlin = $"MCU_COMMAND -issue -command_name = {pair.FieldInformation.Name} -at_address {pg} {pgmlin}";
            var bits = binaryString(pair.CurrentValue.RawUShortVal, pair.PmbusCommand.NumDataBytes * 8);
            var svfCmdCode = $"(CMD:{pair.PmbusCommand.Command})";
            writer.WriteLine($"sdr {svfCmdCode} tdi({bits}) {cmdlin};");
        }

        /// <summary>
        /// Emits the sdr line that selects a page, using command code 0x00, which is the PMBus PAGE
        /// command, with the page number in 8 bits. Example: page 2 gives (CMD:0x00) and the
        /// comment data Addr:0000,02.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeSvfPageWrite(int pageNum, StreamWriter sw)
        {
            var i2cPgm = $@"{0:0000},{pageNum:00}";
            var data = $"Addr:{i2cPgm}";
            var cmdlin = $@"MCU_COMMAND -issue -command_name = PAGE -at_address global -comment = ""Write PMBus Page to:{pageNum}({data}),""";
            var bits = binaryString((ushort)pageNum, 8);
            var svfCmdCode = string.Format("(CMD:0x{0:X2})", 0);
            sw.WriteLine($"sdr {svfCmdCode} tdi({bits}) {cmdlin};");
        }
    }
}
