/*
 * Builds one spreadsheet row of columns for a single device page, and writes a chip's non-volatile
 * memory image as an Intel hex text stream. addPageColumns reads values from the page's property
 * bag, and from the chip's page-0 bag, then emits cells left to right through the appendColumnCell
 * overloads. Those overloads share a column index passed by ref, so the order of calls alone fixes
 * the column layout. Numeric cells get a number-format style from getNumberFormatStyle, which
 * caches formats and styles in two dictionaries keyed by the format string.
 * exportChipToRawNvmHexStream takes its data either live from the device over SMBus or from the
 * project's stored block data.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain;
using Linear.Common;
using global::PRINOMEX.PropertyStuff;
using Linear.common.mh.LabInterfaces;
using NPOI.SS.UserModel;
using global::PRINOMEX.Persistence;
using NPOI.HSSF.UserModel;
using System.Runtime.CompilerServices;
using Linear.Common.ProjectConfig.V3;

namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// Appends every column for one page to row, starting at column 0, so row should be empty
        /// on entry. A property that the page lacks becomes an "N/A" text cell rather than a gap,
        /// which keeps later columns aligned. Limit columns that come in pairs hold the absolute
        /// value first, then its deviation from VOUT_COMMAND.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addPageColumns(HSSFWorkbook hssfworkbook, IChipStructurePersistence chip, int page, IPageStructurePersistence devicePage, IRow row)
        {
            int col = 0;
            // Bag for page 0 of the same chip, separate from the current page's bag. It is passed
            // to IsInPgoodMask as the second source of power-good data.
            PropertyStuff.PagePropertyBag pageBag = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(new PageRef(chip.ChipId, 0));

            appendColumnCell(row, chip.NameWithoutAddress, ref col);         // OBDEREN3887
            appendColumnCell(row, chip.CustomerReferenceDesignator, ref col);// U1+
            appendColumnCell(row, chip.ChipInfo.MfrType.ToString().ToUpper(), ref col);// OBDEREN2974
            // The seven-bit address is written as two uppercase hex digits, for example 0x05 or
            // 0x5C.
            appendColumnCell(row, string.Format("0x{0:X2}", chip.Address.SevenBitAddress), ref col); // I2C Address (7 bit hex)
            // Uses the int overload, so the page number becomes a numeric cell, not text.
            appendColumnCell(row, devicePage.PageRef.PageNum, ref col);      // 0
            appendColumnCell(row, devicePage.Name, ref col);                 // 3V3_V1
            PropertyStuff.PagePropertyBag pageBag1 = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetPageBag(devicePage.PageRef);
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.000");// target Vout
            string net = "";
            // The net lookup runs only when the netlist parsed and the chip type supports it;
            // otherwise the column holds an empty string.
            if (_netlistAnalayzer.ParseSuccess && chip.ChipInfo.NetlistAnalysisSupported)
            {
                try
                {
                    // vSenseDevicePin throws NotImplementedException for any type other than
                    // Obderen3887. The catch turns that, or any lookup failure, into "<unknown>"
                    // so the row is still written.
                    int pin = vSenseDevicePin(chip, devicePage.PageRef.PageNum);
                    net = _netlistAnalayzer.FindTopmostNetName(chip.CustomerReferenceDesignator, pin);
                }
                catch (Exception)
                {
                    net = "<unknown>";
                }
            }
            appendColumnCell(row, net, ref col); 
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name, ref col, "0.000");//"+00.987";
            // The ratio overload writes val/reference − 1. A warn limit of 3.4 against a
            // VOUT_COMMAND of 3.3 gives 0.0303, which the "0.0%" format shows as 3.0%.
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_OV_WARN_LIMIT.Name, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.0%");//"+03.4%";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name, ref col, "0.000");//"+00.987";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_OV_FAULT_LIMIT.Name, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.0%");//"+03.4%";

            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name, ref col, "0.000");//"+00.987";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_UV_WARN_LIMIT.Name, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.0%");//"+03.4%";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name, ref col, "0.000");//"+00.987";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_UV_FAULT_LIMIT.Name, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.0%");//"+03.4%";

            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.IOUT_OC_WARN_LIMIT.Name, ref col, "0.000");//"+00.987";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.IOUT_OC_FAULT_LIMIT.Name, ref col, "0.000");//"+00.987";
            
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.IOUT_UC_FAULT_LIMIT.Name, ref col, "0.000");//"+00.987";

            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_MARGIN_HIGH.Name, ref col, "0.000");//"+00.987";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_MARGIN_HIGH.Name, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.0%");//"+03.4%";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_MARGIN_LOW.Name, ref col, "0.000");// "+00.987";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.VOUT_MARGIN_LOW.Name, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.0%");//"+03.4%";
            bool isInPgoodMask = false, isInPgood=false; 
            // Both flags start false and are filled through ref. The first says whether the page
            // takes part in the power-good mask at all, and the second gives its state.
            pageBag1.IsInPgoodMask(ref isInPgoodMask, ref isInPgood, pageBag);
            // Three-way result: "N/A" when the mask doesn't apply, otherwise "YES" or "NO" from
            // the second flag.
            string inMask = (isInPgoodMask ? (isInPgood ? "YES" : "NO") : "N/A");
            appendColumnCell(row, inMask, ref col); // yes|no|n/a

            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.POWER_GOOD_ON.Name, ref col, "0.000");//"+00.987";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.POWER_GOOD_ON.Name, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.0%");//"+03.4%";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.POWER_GOOD_OFF.Name, ref col, "0.000");//"+00.987";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.POWER_GOOD_OFF.Name, CltPmbusCommand.VOUT_COMMAND.Name, ref col, "0.0%");//"+03.4%";

            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.TON_DELAY.Name, ref col, "0.0");//"+012.3";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.TON_RISE.Name, ref col, "0.0");//" 006.7";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.TON_MAX_FAULT_LIMIT.Name, ref col, "0.0");//" 012.3";

            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.TOFF_DELAY.Name, ref col, "0.0");//"+012.3";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.TOFF_FALL.Name, ref col, "0.0");//" 006.7";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, CltPmbusCommand.TOFF_MAX_WARN_LIMIT.Name, ref col, "0.0");//" 012.3";

            // Prefers the paged VIN_OFF value when the page has one and falls back to the
            // chip-wide VIN_OFF. If neither exists, the cell reads "N/A".
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, pageBag1.HasFieldValue(CltPmbusCommand.VIN_OFF_PAGED.Name) ? CltPmbusCommand.VIN_OFF_PAGED.Name : CltPmbusCommand.VIN_OFF.Name, ref col, "0.0");//"+012.2";
            appendColumnCellIfExists(hssfworkbook, row, pageBag1, pageBag1.HasFieldValue(CltPmbusCommand.VIN_ON_PAGED.Name) ? CltPmbusCommand.VIN_ON_PAGED.Name : CltPmbusCommand.VIN_ON.Name, ref col, "0.0");//" 035.2";

            // Stays "N/A" for chips that are neither 388x nor 297x, and for a 297x page that
            // doesn't respond to both control and operation.
            string unMaskedseqOn = "N/A";
            if (chip.ChipInfo.Is388x)
            {
                // On 388x chips the sequencing input is named directly after the page number, so
                // page 2 gives "GPIO2".
                unMaskedseqOn = string.Format("GPIO{0}", pageBag1.PageRef.PageNum);
            }
            else if (chip.ChipInfo.Is297x)
            {
                // These 297x reads assume the fields exist. GetFieldValue is called without a
                // HasFieldValue check, unlike the ON_OFF_CONFIG read further down.
                CltOnOffConfigDataValue onOffConfig = pageBag1.GetFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Command).CurrentValue.OnOffConfigValue;
                bool respondsToControl = onOffConfig.RespectControlAndOperation && onOffConfig.RespectControlPin;

                ushort miscConfiguration = pageBag1.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.RawUShortVal;

                // check All Rails aux mode to see if it is all the same or per rail configurable
                ushort miscConfigurationAll = pageBag1.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Command).CurrentValue.RawUShortVal;

                // rail that we are looking at
                int railNum = 0;
                // On 8-page chips a single bit picks rail 0 or 1. Otherwise a two-bit field is
                // shifted down, so a value of 0x2000 gives rail 2. The masks keep railNum within
                // 0–3, so the default case below isn't reached with these inputs.
                if (chip.DevicePages.Length == 8)
                {
                    railNum = (miscConfiguration & 0x100)==0?0:1;
                }
                else
                {
                    railNum = (miscConfiguration & 0x3000)>> 12;
                }

                bool usePrimaryEnable = true;
                // Each rail number tests its own bit in the all-rails configuration word. For
                // example, rail 2 tests 0x0100, and if that bit is set usePrimaryEnable is true.
                switch (railNum)
                {
                    case 0:
                        usePrimaryEnable = (miscConfigurationAll & 0x0010)!=0;
                        break;
                    case 1:
                        usePrimaryEnable = (miscConfigurationAll & 0x0020) != 0;
                        break;
                    case 2:
                        usePrimaryEnable = (miscConfigurationAll & 0x0100) != 0;
                        break;
                    case 3:
                        usePrimaryEnable = (miscConfigurationAll & 0x0200) != 0;
                        break;
                    default:
                        throw new NotImplementedException();
                }
                if (respondsToControl)
                {
                    // Produces either "Use_Primary_Feedback_Enable" or
                    // "Use_Primary_Feedback_Disable", depending on usePrimaryEnable.
                    unMaskedseqOn = string.Format("Use_Primary_Feedback_{1}", railNum, usePrimaryEnable?"Enable":"Disable");
                }
            }
            appendColumnCell(row, unMaskedseqOn, ref col); 

            
            // read all the fault responses that I care about (any fault response involved in this unmasked GPIO)
            string unmaskedFaultResponse = "N/A";
            if (chip.ChipInfo.Is388x)
            {
                // Any non-zero raw value in this register counts as an active fault response on
                // the page's GPIO, and the column gets "GPIO" plus the page number.
                if (pageBag1.GetFieldValue(CltPmbusCommand.MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X.Command).CurrentValue.RawUShortVal != 0)
                {
                    unmaskedFaultResponse = string.Format("GPIO{0}", pageBag1.PageRef.PageNum);
                }
            }
            else if (chip.ChipInfo.Is297x)
            {
                List<string> lst = new List<string>();
                // Two fault-response registers are checked per page, and i selects the first or
                // the second.
                for(int i=0;i<2;++i)
                {
                    byte cmdB = CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978.CommandByte;
                    string name = string.Empty;
                    // On 8-page chips, pages 0–3 use the B0x pair and pages 4–7 use the B1x pair.
                    // For page counts other than 8, 4 or 2, cmdB keeps its B00 default and name
                    // stays empty.
                    if (chip.DevicePages.Length == 8)
                    {
                        if (pageBag1.PageRef.PageNum < 4)
                        {
                            cmdB = (i == 0) ? CltPmbusCommand.MFR_FAULTB00_RESPONSE_OBDEREN2978.CommandByte : CltPmbusCommand.MFR_FAULTB01_RESPONSE_OBDEREN2978.CommandByte;
                            name = string.Format("MFR_FAULTB0{0}_RESPONSE_OBDEREN2978", i);
                        }
                        else
                        {
                            cmdB = (i == 0) ? CltPmbusCommand.MFR_FAULTB10_RESPONSE_OBDEREN2978.CommandByte : CltPmbusCommand.MFR_FAULTB11_RESPONSE_OBDEREN2978.CommandByte;
                            name = string.Format("MFR_FAULTB1{0}_RESPONSE_OBDEREN2978", i);
                        }
                    }
                    else if (chip.DevicePages.Length == 4)
                    {
                        // OBDEREN2974
                        cmdB = (i == 0) ? CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2974.CommandByte : CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2974.CommandByte;
                        name = string.Format("MFR_FAULTB{0}_RESPONSE_OBDEREN2974", i);
                    }
                    else if (chip.DevicePages.Length == 2)
                    {
                        // OBDEREN2972
                        cmdB = (i == 0) ? CltPmbusCommand.MFR_FAULTB0_RESPONSE_OBDEREN2972.CommandByte : CltPmbusCommand.MFR_FAULTB1_RESPONSE_OBDEREN2972.CommandByte;
                        name = string.Format("MFR_FAULTB{0}_RESPONSE_OBDEREN2972", i);
                    }

                    // make sure that the fault response (for the current rail) isn't masked, and add it to the list
                    if ((pageBag1.GetFieldValue(cmdB).CurrentValue.RawUShortVal & (1 << (pageBag1.PageRef.PageNum % 4))) != 0)
                    {
                        lst.Add(name);
                    }
                }

                if (lst.Count>0)
                {
                    // Names of the unmasked registers are joined with commas. If both bits are set
                    // on page 0 of an 8-page chip, the cell lists B00 and B01.
                    unmaskedFaultResponse = String.Join(",",lst.ToArray());
                }
            }
            appendColumnCell(row, unmaskedFaultResponse, ref col); 


            // These five values default to "N/A" and are replaced only when the matching command
            // is present in the page bag.
            bool onOffConfigExists = pageBag1.HasFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Name);
            string immediateOffConfig = "N/A";
            string respondsToPinOff = "N/A";
            string respondsToOpCmd = "N/A";
            string respondsToVoutEnable = "N/A";
            string operation = "N/A";
            if (onOffConfigExists)
            {
                CltOnOffConfigDataValue data = pageBag1.GetFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Name).CurrentValue.OnOffConfigValue;
                // Each flag becomes "YES" or "NO" through gitBitValueString.
                immediateOffConfig = gitBitValueString(data.ImmediateOff);
                respondsToPinOff = gitBitValueString(data.RespectControlPin);
                respondsToOpCmd = gitBitValueString(data.RespectOperationCommand);
                respondsToVoutEnable = gitBitValueString(data.RespectControlAndOperation);
            }

            bool hasOp = pageBag1.HasFieldValue(CltPmbusCommand.OPERATION.Name);
            if (hasOp)
            {
                operation = pageBag1.GetFieldValue(CltPmbusCommand.OPERATION.Name).CurrentValue.OperationValue.ToString();
            }

            // The write order (immediate off, operation command, control pin,
            // control-and-operation, operation) differs from the order the values were read in
            // above. Changing it moves columns.
            appendColumnCell(row, immediateOffConfig, ref col);
            appendColumnCell(row, respondsToOpCmd, ref col);
            appendColumnCell(row, respondsToPinOff, ref col);
            appendColumnCell(row, respondsToVoutEnable, ref col);
            appendColumnCell(row, operation, ref col);
            // Ends the row with an empty trailing cell.
            appendColumnCell(row, "", ref col); 

        }

        /// <summary>
        /// Maps a page to the device pin used for the voltage-sense net lookup. Only Obderen3887 is
        /// mapped: page 0 gives pin 1 and any other page gives pin 27. Every other type throws, and
        /// the caller catches that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int vSenseDevicePin(IChipStructurePersistence chip, int pageNum)
        {
            switch (chip.MfrType)
            {
                case eMfrType.Obderen3887:
                    return pageNum == 0 ? 1 : 27;
                default:
                    throw new NotImplementedException();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string gitBitValueString(bool respectControlAndOperation)
        {
            return respectControlAndOperation ? "YES" : "NO";
        }

        /// <summary>
        /// Writes the named property as a float with the given number format, or the text "N/A" if
        /// the bag has no value for it. Either way exactly one column is consumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICell appendColumnCellIfExists(HSSFWorkbook hssfworkbook, IRow row, PropertyStuff.PagePropertyBag pageBag, string name, ref int col, string numberFormat)
        {
            if (pageBag.HasFieldValue(name))
            {
                return appendColumnCell(hssfworkbook, row, pageBag.GetFieldValue(name).FloatVal, ref col, numberFormat);
            }
            
            return appendColumnCell(row, "N/A", ref col);
        }

        /// <summary>
        /// Writes val/reference − 1, so a result of 0 means equal to the reference. The division
        /// runs only when both fields exist. A zero reference gives a float infinity or NaN rather
        /// than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICell appendColumnCellIfExists(HSSFWorkbook hssfworkbook, IRow row, PropertyStuff.PagePropertyBag pageBag, string name, string referenceName, ref int col, string numberFormat)
        {
            if (pageBag.HasFieldValue(name) && pageBag.HasFieldValue(referenceName))
            {
                float val = pageBag.GetFieldValue(name).FloatVal;
                float reference = pageBag.GetFieldValue(referenceName).FloatVal;
                return appendColumnCell(hssfworkbook, row, (val / reference) - 1, ref col, numberFormat);
            }

            return appendColumnCell(row, "N/A", ref col);
        }

        /// <summary>
        /// Text cell with no style; passing null skips the style-cloning branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICell appendColumnCell(IRow row, string cellText, ref int col)
        {
            return appendColumnCell(row, cellText, ref col, null);
        }

        #region excel formatting functions suck
        /// <summary>
        /// Creates the cell at the current column, then advances col by one through the
        /// post-increment. Every overload goes through this pattern, which keeps successive calls
        /// in adjacent columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICell appendColumnCell(IRow row, string cellText, ref int col, ICellStyle style)
        {
            ICell cell = row.CreateCell(col++);
            if (null != style)
            {
                // Copies the given style's settings into the cell's existing style object; it
                // doesn't assign the given object itself.
                cell.CellStyle.CloneStyleFrom(style);
            }
            // Null and empty text are both stored as an empty string.
            cell.SetCellValue(string.IsNullOrEmpty(cellText) ? "" : cellText);
            return cell;
        }

        /// <summary>
        /// Numeric cell with no number format, used for integers such as the page number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICell appendColumnCell(IRow row, int cellValue, ref int col)
        {
            ICell cell = row.CreateCell(col++);
            cell.SetCellValue(cellValue);
            return cell;
        }

        /// <summary>
        /// Builds the format from a count of decimals, so 3 gives "0.000". A negative count throws
        /// from the string constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICell appendColumnCell(IWorkbook workbook, IRow row, float cellValue, ref int col, int numDecimalPlaces)
        {
            string numberFormat = string.Format("0.{0}", new string('0', numDecimalPlaces));
            return appendColumnCell(workbook, row, cellValue, ref col, numberFormat);
        }

        /// <summary>
        /// Creates the cell through the text overload so that col advances in one place. It then
        /// replaces the value with the float and assigns the shared cached style for the format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICell appendColumnCell(IWorkbook workbook, IRow row, float cellValue, ref int col, string numberFormat)
        {
            //number format
            ICell cell = appendColumnCell(row, "", ref col);
            cell.SetCellValue(cellValue);
            cell.CellStyle = getNumberFormatStyle(workbook, numberFormat);

            return cell;
        }

        /// <summary>
        /// Caches formats and styles in numberFormats and formatStyles, keyed only by the format
        /// string. Each distinct format therefore gets one style object on first use, instead of a
        /// new style for every cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICellStyle getNumberFormatStyle(IWorkbook workbook, string numberFormat)
        {
            // add number format to the workbook (ie excel) if we haven't seen it yet
            if (!numberFormats.ContainsKey(numberFormat))
            {
                // Registers the format string with the workbook and keeps the short format index
                // it returns.
                short xlsNumberFormatCode = workbook.CreateDataFormat().GetFormat(numberFormat);
                numberFormats.Add(numberFormat, xlsNumberFormatCode);
            }

            // add a style (with number format) to the workbook if we haven't seen it yet
            if (!formatStyles.ContainsKey(numberFormat))
            {
                ICellStyle style = workbook.CreateCellStyle();
                // The style is built from the cached format index, so the first cache above must
                // be filled before this one.
                style.DataFormat = numberFormats[numberFormat];

                formatStyles.Add(numberFormat, style);
            }

            // return the requested one
            return formatStyles[numberFormat];
        }
        #endregion excel formating functions suck

        /// <summary>
        /// Writes the chip's NVM contents to sw as Intel hex. When getFromHW is true, the data is
        /// read from the device itself; otherwise it comes from getBlockData for the project's
        /// chip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void exportChipToRawNvmHexStream(PersistedProject persistedProject, IChipStructurePersistence chip, StreamWriter sw, bool getFromHW)
        {
            var realChip = ObjectFactory.GetInstance<IProjectHierarchy>().GetChip(chip.ChipId);

            // SMBus helper built on the chip's own transport. It must be connected before the
            // block read and is disconnected in the finally block.
            ISmBusUtil smbus = new global::PRINOMEX.MySmBusUtil(realChip.Transport.SmBusTransport);
            NvmBlockProgramming bp;
            IntelHex386Format ihf;
            if (getFromHW)
            {
                try
                {
                    // The bus connects first, then the chip. The finally block disconnects them in
                    // reverse order, even if the read throws.
                    smbus.Connect();
                    ((IPmbusChip)realChip).Connect();
                    bp = new NvmBlockProgramming(Linear.Common.Interfaces.ConvertInterface.ISmBusUtil_To_IPMBusMaster1p2.Create(smbus), chip.Address.SevenBitAddress, false, true);
                    // The trace writes the packing code and each data word in hex, one line per
                    // word, as a record of what was read.
                    ushort[] raw = bp.Data;
                    ushort packingCode = bp.PackingCode;
                    Trace.WriteLine("----GENERATED data file---");
                    Trace.WriteLine(string.Format("packingCode:{0:X}", packingCode));
                    Trace.WriteLine(string.Format("data.length:{0:d}", raw.Length));
                    for (int i = 0; i < raw.Length; ++i)
                    {
                        Trace.WriteLine(string.Format("data[{0:d}] = {1:X}", i, raw[i]));
                    }

                }
                finally
                {
                    realChip.Disconnect();
                    smbus.Disconnect();
                }
            }
            else
            {
                bp = getBlockData(chip);
                if(AppPreferences.Instance.EmulateBulkProgrammingError)
                {
                    // With the preference on, word 10 of the block is bitwise inverted, for
                    // example 0x1234 becomes 0xEDCB, so the exported image deliberately differs.
                    // The block must have more than 10 words.
                    bp.Data[10] = (ushort)~bp.Data[10];
                }
            }

            // Obderen4287 passes the ushort words straight to the hex writer with a fixed size and
            // 16 data bytes per line. Every other type is first converted to bytes and written
            // from address 0 with 32 bytes per line.
            if (chip.MfrType == eMfrType.Obderen4287)
            {
                ihf = new IntelHex386Format(32256, bp.Data, true);
                ihf.OuputLineLength = 16;
            }
            else
            {
                byte[] binFile = ushortToByteArray(bp.Data);
                ihf = new IntelHex386Format(binFile.Length);

                ihf.Data = binFile;
                ihf.StartingAddress = 0;
                ihf.OuputLineLength = 32;
            }
            ihf.WriteFile(sw);
        }

        /// <summary>
        /// Reads all text lines from the reader first, then converts the parsed lines into a
        /// ProjectConfig in a second step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProjectConfig importRev11TextFile(StreamReader sr)
        {
            List<TextLineInfo> lines = parseTextLines(sr);
            return convertTextLinesToProjectConfig(lines);
        }
    }
}
