/*
 * Builds a production zip from a persisted project: an optional copy of the project, one
 * register-write text file for each project item that has NVM, and a summary file
 * "parsableFile.00" listing device definitions. Items with NVM are grouped by a computed CRC, so
 * items with equal CRCs share one device definition in the summary, though each item still gets
 * its own file. Each per-item file is filled by walking the item's chips, then each chip's
 * writable values: global commands are written once and paged commands once per page. Each output
 * line takes its protocol token from getProtocolString and its hex payload from hexValueString.
 * The public overload creates the zip at the project's own filename and calls the private overload
 * with an empty subdirectory and no contents map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;
using ICSharpCode.SharpZipLib.Zip;
using System.Text.RegularExpressions;
namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {   

        /// <summary>
        /// Here flat puts every item's file directly under subdirName instead of a per-item folder,
        /// and writeProj adds a copy of the project. When contentsInfo is non-null it must already
        /// hold a key for every exported item, because the Dictionary indexer read below throws
        /// KeyNotFoundException for a missing key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportProjectToProductionTextFile(PersistedProject p, ZipOutputStream zipStream, string subdirName, bool flat, bool writeProj, Dictionary < IProjectItem, ChipContentsInfo > contentsInfo)
        {
            // Write the production data to the zip, computing
            //  CRC for each chip.

            // Write a copy of the project into the zip.

            if (writeProj)
            {
                // The project is saved to memory and rewound so PutZipFileEntry reads it from the
                // start. For a project "a.zip" and an empty subdirName, the entry becomes
                // "projects/a.ltpp4", because Path.Combine("", "projects") yields "projects".
                MemoryStream projectMs = new MemoryStream();
                SaveProjectToStream(p, projectMs, false);
                projectMs.Seek(0, SeekOrigin.Begin);
                string filename = Path.ChangeExtension(Path.GetFileName(p.Filename), ".ltpp4");
                string succinctName = Path.Combine(Path.Combine(subdirName, "projects"), filename);
                Utils.PutZipFileEntry(zipStream, succinctName, projectMs);

            }


            // Collects one line per item, chip and page, and hands them to
            // addInternalTrackingInformation as a single string.
            StringBuilder chipInfoStrBld = new StringBuilder();

            // writes production lt3880 file.
            MemoryStream ms = new MemoryStream();

            // Maps each CRC to the items that produced it. Each key becomes one numbered device
            // definition, and each list names the items sharing that configuration.
            Dictionary<uint, List<IProjectItem>> crcValues = new Dictionary<uint, List<IProjectItem>>();

            foreach (IProjectItem item in p.Hierarchy.AllProjectItems)
            {
                // Items without NVM are skipped entirely: they get no CRC, no tracking line and no
                // production file.
                if (item.ChipInfo.HasNvm)
                {
                    // The same CRC is computed again later when contentsInfo is filled.
                    uint crc = computeProjectItemCrc(item, p);
                    if (!crcValues.ContainsKey(crc))
                    {
                        crcValues.Add(crc, new List<IProjectItem>());
                    }

                    crcValues[crc].Add(item);

                    // The CRC is written in lowercase hex without padding, so 0x1A2B appears as
                    // crc="0x1a2b".
                    chipInfoStrBld.AppendFormat(string.Format("       <item name=\"{0}\" addr=\"{1}\" crc=\"0x{2:x}\" />\r\n",
                        item.NameWithoutAddress, item.SevenBitAddressString, crc));

                    // A multi-chip assembly lists each chip and then that chip's pages, one level
                    // deeper. A plain item lists its own pages directly.
                    if (item.IsMultiChipAssembly)
                    {
                        foreach (IChip chip in item.AllChips)
                        {
                            chipInfoStrBld.AppendFormat(string.Format("         <item name=\"        chipNum\" addr=\"{0}\" crc=\"{1}\" />\r\n", chip.GetUNumber(), chip.Name));

                            // Page numbering restarts at 0 for every chip.
                            int pageIndex = 0;
                            foreach (IPageStructurePersistence p1 in chip.DevicePages)
                            {
                                chipInfoStrBld.AppendFormat(string.Format("           <item name=\"                pageStarting\" addr=\"{0}\" crc=\"{1}\" />\r\n",
                                    pageIndex, p1.Name));
                                pageIndex++;
                            }
                        }
                    }
                    else
                    {
                        int pageIndex = 0;
                        foreach (IPageStructurePersistence p1 in item.DevicePages)
                        {
                            chipInfoStrBld.AppendFormat(string.Format("         <item name=\"        pageStarting\" addr=\"{0}\" crc=\"{1}\" />\r\n",
                                pageIndex, p1.Name));
                            pageIndex++;
                        }
                    }
                }
            }

            // Counts distinct CRCs, not items: two items with equal CRCs count as one device
            // definition.
            int numChips = crcValues.Count;
            // Disposing this writer also closes ms, so the summary must be added to the zip before
            // the using block ends, as it is at its end.
            using (var sw = new StreamWriter(ms))
            {
                sw.WriteLine("_LTPP4_PmbfullHeader,{0}", Path.GetFileName(p.Filename));
                sw.WriteLine("------------------------------------------------------------");
                // Receives the distinct-CRC count and the collected item, chip and page lines.
                addInternalTrackingInformation(sw, p, numChips, chipInfoStrBld.ToString());
                sw.WriteLine();

                sw.WriteLine("------------------------------------------------------------");
                sw.WriteLine("--  Default Section");
                sw.WriteLine("------------------------------------------------------------");
                sw.WriteLine("_LTPP4_AvilcRegWriteDefault");
                sw.Write(cWritableRegister.StrToolOpenItem + ",");
                sw.Write(cWritableRegister.StrAvilcProject + ",");
                sw.WriteLine();
                sw.WriteLine();
                sw.Write(cWritableRegister.StrToolOpenItem + ",");
                sw.Write(cWritableRegister.StrOpenItemType + ",");
                sw.Write(cWritableRegister.StrOpenItemFilename + ",");

                sw.WriteLine();
                sw.WriteLine();
                sw.WriteLine("------------------------------------------------------------");
                sw.WriteLine("--  Device and configuration definitions");
                sw.WriteLine("------------------------------------------------------------");
                sw.WriteLine();

                // The count line is completed by the ",  D2x" suffix on the next write, and a
                // second bare count line follows it.
                sw.Write(String.Format("_LTPP4_DeviceDefinitionCount, {0}", numChips));
                sw.WriteLine(String.Format(",  D2x"));
                sw.WriteLine("_LTPP4_DeviceDefinitionCount,");

                sw.WriteLine("------------------------------------------------------------");
                // Definition 0 is a fixed entry stamped with the running application's product
                // version. CRC groups are therefore numbered from 1.
                sw.WriteLine("_LTPP4_DeviceDefinition,0,95,1234, LorveRia.exe, V , {0}", System.Windows.Forms.Application.ProductVersion);
                sw.WriteLine();
                sw.WriteLine();

                int deviceIndex = 1;
                foreach (KeyValuePair < uint, List < IProjectItem >> entry in crcValues)
                {
                    // A CRC of 0x1a2b gives the suffix "_crc_1a2b", which is reused in the comment
                    // line below.
                    string nameSuffix = string.Format("_crc_{0:x}", entry.Key);
                    sw.WriteLine(String.Format("_LTPP4_DeviceDefinition,{0},{1}", deviceIndex, nameSuffix));
                    sw.WriteLine("------------------------------------------------------------");
                    deviceIndex += 1;

                    // This is the same list as entry.Value. Its first element also feeds
                    // writeProductionHeader for every file in the group.
                    List < IProjectItem > projectItems = crcValues[entry.Key];
                    List < string > chipNames = new List < string > ();
                    foreach (IProjectItem item in projectItems)
                    {
                        string chipName = item.NameWithAddress;
                        chipNames.Add(chipName);
                    }
                    // The comma-joined names with addresses of all items in the group. They appear
                    // in the summary comment and in each file's header.
                    string addr = string.Join(",", chipNames.ToArray());
                    sw.WriteLine(String.Format("--  Device Definition for {0}", addr));
                    sw.WriteLine(String.Format("--  Configuration {0}", nameSuffix));

                    // Keeps the zip path of the first item in the group. Only that path is written
                    // as the group's _LTPP4_DeviceFilename, although every item's file is added to
                    // the zip.
                    string singleChipZipName = null;

                    foreach (IProjectItem projectItem in entry.Value)
                    {
                        // Grouped items already passed this check during grouping, so it re-tests
                        // the same condition.
                        if (projectItem.ChipInfo.HasNvm)
                        {
                            string mfrTypeStr = strModelNumber(projectItem.ChipInfo.MfrType);
                            // For a Lucky device with checksum 0x1A2B this gives
                            // "FENVANIX_default_crc_1a2b.lt3880".
                            string protocolFilenameRaw = string.Format("{0}_default_crc_{1:x}.lt3880",
                                mfrTypeStr, entry.Key);
                            string projectFilename = projectItem.NameWithAddress;
                            // There are three layouts: flat uses subdirName alone, a non-empty
                            // subdirName gives subdirName/NameWithAddress, and an empty one gives
                            // NameWithAddress.
                            if (flat)
                            {
                                projectFilename = subdirName;
                            }
                            else if (!string.IsNullOrEmpty(subdirName))
                            {
                                projectFilename = Path.Combine(subdirName, projectFilename);
                            }
                            // Asterisks are stripped from the directory part only. For example, a
                            // directory "dev*1" becomes "dev1", and the file name is then
                            // appended.
                            string succinctName1 = Path.Combine(Regex.Replace(projectFilename, @"\*", ""), protocolFilenameRaw);

                            if (singleChipZipName == null)
                            {
                                singleChipZipName = succinctName1;
                            }

                            MemoryStream ms2 = new MemoryStream();

                            // Disposing sw2 closes ms2, so the zip entry is written inside this
                            // block.
                            using (StreamWriter sw2 = new StreamWriter(ms2))
                            {
                                // The header always uses the group's first item and the model
                                // string of the application's single supported type, not this
                                // item's own type.
                                writeProductionHeader(projectItems[0], p, sw2, addr, strModelNumber(AppPreferences.Instance.SingleSupportedMfrType));

                                // For single-chip items chipIndex stays -1, which makes
                                // writeRegProductionData leave out the trailing chip column. Chips
                                // of an assembly are numbered 0, 1, 2 and so on.
                                int chipIndex = -1;
                                if (projectItem.IsMultiChipAssembly)
                                {
                                    chipIndex = 0;
                                }
                                foreach (IChip chip in projectItem.AllChips)
                                {
                                    writeChipProductionData(sw2, new ChipStructurePersistence(chip), p, chipIndex);
                                    chipIndex++;
                                }

                                // The buffered text must reach ms2 before the rewind, or the entry
                                // would be truncated.
                                sw2.Flush();
                                ms2.Seek(0, SeekOrigin.Begin);
                                Utils.PutZipFileEntry(zipStream, succinctName1, ms2);

                                // Records for the caller the CRC and the zip path of the file just
                                // written for this item.
                                if (contentsInfo != null)
                                {
                                    uint crc1 = computeProjectItemCrc(projectItem, p);
                                    contentsInfo[projectItem].SlCrc = crc1;
                                    contentsInfo[projectItem].SlZipFilePath = succinctName1;
                                }
                            }

                        }
                    }
                    sw.WriteLine(String.Format("_LTPP4_DeviceFilename, {0}", singleChipZipName));
                    sw.WriteLine();
                }

                // Flushes the summary before the rewind so the whole text is stored in the zip.
                sw.Flush();
                ms.Seek(0, SeekOrigin.Begin);

                // With subdirName "x" the summary lands at "x/parsableFile.00". Without one it
                // sits at the zip root.
                string succinctName = "parsableFile.00";
                if (!string.IsNullOrEmpty(subdirName))
                {
                    succinctName = Path.Combine(subdirName, succinctName);
                }
                Utils.PutZipFileEntry(zipStream, succinctName, ms);
            }
        }

        /// <summary>
        /// The zip replaces the project file itself: File.Create truncates the file at p.Filename.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExportProjectToProductionTextFile(PersistedProject p)
        {
            string filename = Path.GetFileNameWithoutExtension(p.Filename);
            var dirname = Path.Combine(Path.GetDirectoryName(p.Filename), filename);

            using (ZipOutputStream zipStream = new ZipOutputStream(File.Create(p.Filename)))
            {
                // SharpZipLib takes compression levels from 0 to 9. Level 6 is a middle setting.
                zipStream.SetLevel(6);

                ExportProjectToProductionTextFile(p, zipStream, "", false, true, null);

                // Finish writes the zip central directory, and Close then closes the underlying
                // file stream before the using block disposes it again.
                zipStream.Finish();
                zipStream.Close();
            }
        }

        /// <summary>
        /// Returns the uppercased enum name, for example "OBDEREN3882PRE", unless a case below
        /// overrides it. Obderen3885CyberShuttle gives "OBDEREN3885", not its full uppercased name.
        /// XmlDefinedDevice throws. A value with no enum name makes GetName return null, and
        /// ToUpper then throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string strModelNumber(eMfrType mfrType)
        {
            string retVal = Enum.GetName(typeof(eMfrType), mfrType).ToUpper();
            switch (mfrType)
            {

                case eMfrType.Lucky:
                    retVal = "FENVANIX";
                    break;

                case eMfrType.Obderen3882Pre:
                    retVal = "OBDEREN3882_PRELIMINARY";
                    break;

                case eMfrType.Obderen3885CyberShuttle:
                    retVal = "OBDEREN3885";
                    break;

                case eMfrType.XmlDefinedDevice:
                    throw new Exception();

            }
            return retVal;
        }

        /// <summary>
        /// Unlike strModelNumber, the getStrModelNumber overloads apply no overrides: Lucky yields
        /// "LUCKY" here but "FENVANIX" there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getStrModelNumber(IProjectItem projectItem)
        {
            return getStrModelNumber(projectItem.ChipInfo.MfrType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getStrModelNumber(IChipStructurePersistence chip)
        {
            return getStrModelNumber(chip.ChipInfo.MfrType);
        }

        /// <summary>
        /// Both other overloads end here with the manufacturer type of the item or chip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getStrModelNumber(eMfrType typs)
        {
            return Enum.GetName(typeof(eMfrType), typs).ToUpper();
        }

        // Write general chip data
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeChipProductionData(StreamWriter sw, IChipStructurePersistence chip, PersistedProject p, int chipId)
        {
            // Reads only the chip's first system bag. Values flagged as not included in the LtProd
            // file are traced and skipped, and every other value is passed on.
            System.Collections.Generic.IList<FieldValuePair> currentValues = p.ConfigState.GetSystemBags(chip.ChipId)[0].SortedCurrentWritableValues.ToList();

            foreach (FieldValuePair fvp in currentValues)
            {
                if (!fvp.IsIncludedInLtProdFile)
                {
                    Trace.WriteLine(string.Format("Skipping {0} because value isn't included in LtProd file", fvp.FieldInformation.Name));
                    continue;
                }
                writeProductionData(sw, chip, p, fvp, chipId);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeProductionData(StreamWriter sw, IChipStructurePersistence chip, PersistedProject p, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair fvp, int chipId)
        {
            // A global command is written once with page -1. A paged command gives one line for
            // each device page of the chip.
            if (fvp.PmbusCommand.Global == true)
            {
                writeGlobalRegisterProductionData(sw, fvp, chip, chipId);
            }
            else
            {
                foreach (IPageStructurePersistence page in chip.DevicePages)
                {
                    // The value written for each page comes from that page's own bag, found by
                    // field name. The incoming fvp only supplies that name.
                    OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair pagedFVP =
                        p.ConfigState.GetBag(page.PageRef).GetFieldValue(fvp.FieldInformation.Name);
                    writePagedRegisterProductionData(sw, pagedFVP, chip, page, chipId);
                }
            }
        }

        // Write general chip data
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writePagedChipProductionData(StreamWriter sw, IPageStructurePersistence page, IChipStructurePersistence chip, PersistedProject p, int chipId)
        {
            // Writes the non-global, writable values of a single page's bag.
            System.Collections.Generic.IList<FieldValuePair> currentValues = p.ConfigState.GetBag(page.PageRef).SortedCurrentWritableValues.ToList();

            foreach (FieldValuePair fvp in currentValues)
            {
                if (!fvp.PmbusCommand.Global && !fvp.IsReadOnly)
                {
                    writePagedRegisterProductionData(sw, fvp, chip, page, chipId);
                }
            }
        }

        // Write general chip data
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeGlobalChipProductionData(StreamWriter sw, IChipStructurePersistence chip, PersistedProject p, int chipId)
        {
            // Writes the global, writable values from the chip's first system bag.
            System.Collections.Generic.IList<FieldValuePair> currentValues = p.ConfigState.GetSystemBags(chip.ChipId)[0].SortedCurrentWritableValues.ToList();

            foreach (FieldValuePair fvp in currentValues)
            {
                if (fvp.PmbusCommand.Global && !fvp.IsReadOnly)
                {
                    writeGlobalRegisterProductionData(sw, fvp, chip, chipId);
                }
            }
        }

        /// <summary>
        /// Writes a chip's global values first and then each page's values. It selects by
        /// ShouldSaveToProjectFile and writes through writeReg, whose columns differ from the
        /// production format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeChipData(StreamWriter sw, IChipStructurePersistence chip, PersistedProject p)
        {
            writeGlobalChipData(sw, chip, p);
            foreach (IPageStructurePersistence page in chip.DevicePages)
            {
                writePagedChipData(sw, page, chip, p);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writePagedChipData(StreamWriter sw, IPageStructurePersistence page, IChipStructurePersistence chip, PersistedProject p)
        {
            // Selects the non-global values that are marked for saving to the project file.
            System.Collections.Generic.IList<FieldValuePair> currentValues = p.ConfigState.GetBag(page.PageRef).SortedCurrentWritableValues.ToList();

            foreach (FieldValuePair fvp in currentValues)
            {
                if (!fvp.PmbusCommand.Global)
                {
                    if (fvp.ShouldSaveToProjectFile)
                    {
                        writePagedRegister(sw, fvp, chip, page);
                    }
                }
            }
        }

        // Write general chip data
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeGlobalChipData(StreamWriter sw, IChipStructurePersistence chip, PersistedProject p)
        {
            // Selects the global values that are marked for saving to the project file.
            System.Collections.Generic.IList<FieldValuePair> currentValues = p.ConfigState.GetSystemBags(chip.ChipId)[0].SortedCurrentWritableValues.ToList();

            foreach (FieldValuePair fvp in currentValues)
            {
                if (fvp.PmbusCommand.Global)
                {
                    if (fvp.ShouldSaveToProjectFile)
                    {
                        writeGlobalRegister(sw, fvp, chip);
                    }

                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writePagedRegister(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip, IPageStructurePersistence page)
        {
            // A paged register carries its real page number. Global registers pass -1 instead.
            writeReg(sw, fvp, chip.Address.SevenBitAddress, page.PageRef.PageNum);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writePagedRegisterProductionData(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip, IPageStructurePersistence page, int chipId)
        {
            writeRegProductionData(sw, fvp, chip.Address.SevenBitAddress, page.PageRef.PageNum, chipId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeRegProductionData(StreamWriter sw, FieldValuePair fvp, byte sevenBitAddress, int pageNum, int chipId)
        {
            // Builds a line of the form protocol,0xCC,hex,name[!PAGE:n][,extras][,chip]. For a
            // command 5 on page 1 with no extras and chip -1, this gives
            // "<protocol>,0x05,<hex>,NAME!PAGE:1".
            string protocolString = getProtocolString(fvp);
            string valueString = fvp.CurrentValue.ConvertToUIType(fvp.PmbusCommand, fvp.WorkingModes).ToString();
            string hexValueString = this.hexValueString(fvp);

            // Map to ltprod command names where known.

            LtProdCommandInfo inf = global::PRINOMEX.Domain.Protocols.PmBus.CustomCommandRegistry.Instance[fvp.WorkingModes.MfrAndRev].LtProdMappings.GetCommandInfo(fvp.PmbusCommand.Command);

            // Uses the field's name by default and switches to the LtProd command name when the
            // registry has a mapping for this command.
            string commandName = fvp.FieldInformation.Name;
            if (inf != null)
            {
                commandName = inf.LtProdCommandName;
            }
            // Global commands get no page suffix, so the -1 page of globals never appears in this
            // column.
            string comment = commandName + (fvp.PmbusCommand.Global ? "" : "!PAGE:" + pageNum.ToString());

            // The leading comma is added only when extras exist, so no empty column is produced.
            List<string> extraFields = fvp.ExtraLtProdFields;
            string extraFieldsStr = string.Join(",", extraFields.ToArray());
            if (!string.IsNullOrEmpty(extraFieldsStr))
            {
                extraFieldsStr = "," + extraFieldsStr;
            }

            // chipId -1 marks a single-chip item and drops the final chip column. Assembly chips
            // get their index appended.
            if (chipId != -1)
            {
                sw.WriteLine(string.Format("{0},0x{1:x02},{2},{3}{4},{5}",
                    protocolString, fvp.PmbusCommand.Command, hexValueString, comment, extraFieldsStr, chipId));
            }
            else
            {
                sw.WriteLine(string.Format("{0},0x{1:x02},{2},{3}{4}",
                    protocolString, fvp.PmbusCommand.Command, hexValueString, comment, extraFieldsStr));
            }

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeReg(StreamWriter sw, FieldValuePair fvp, byte sevenBitAddress, int pageNum)
        {
            // Writes address, page, protocol, command, hex value and command name, followed by two
            // empty columns. A 7-bit address of 0x4F prints as "0x4f", and global registers show
            // page -1 literally.
            string protocolString = getProtocolString(fvp);
            string valueString = fvp.CurrentValue.ConvertToUIType(fvp.PmbusCommand, fvp.WorkingModes, true).ToString();
            string hexValueString = this.hexValueString(fvp);

            sw.WriteLine(string.Format("0x{0:x02},{1},{2},0x{3:x02},{4},{5},{6},{7}",
                sevenBitAddress, pageNum, protocolString, fvp.PmbusCommand.Command, hexValueString, fvp.PmbusCommand.Name, "", ""));
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string hexValueString(OBDEREN.PRINOMEX.Domain.Protocols.PmBus.FieldValuePair fvp)
        {
            string hexValueString = string.Empty;
            // Block and string values are written as a length byte followed by each byte, all in
            // two-digit hex with trailing spaces. Bytes {0x41, 0x0A} give "02 41 0a ".
            if (fvp.CurrentValue.DataType == OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.ByteBlockRead ||
                fvp.CurrentValue.DataType == OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.String)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0:x2} ", fvp.CurrentValue.ByteBlockValue.Length);
                foreach (byte b in fvp.CurrentValue.ByteBlockValue)
                {
                    sb.AppendFormat("{0:x2} ", b);
                }
                hexValueString = sb.ToString();
            }
            else
            {
                // Other types use the value's own hex text, and any "0x" inside it is removed on
                // return.
                hexValueString = fvp.CurrentValue.HexValueString;
            }

            // Remove the 0x prefixes
            return hexValueString.Replace("0x", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeGlobalRegister(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip)
        {
            writeReg(sw, fvp, chip.Address.SevenBitAddress, -1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeGlobalRegisterProductionData(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip, int chipId)
        {
            writeRegProductionData(sw, fvp, chip.Address.SevenBitAddress, -1, chipId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getProtocolString(FieldValuePair fvp)
        {
            string protocolString = string.Empty;
            // Checked in priority order: the SMBAlertMask command type gives "WSM", then a 24-bit
            // EE value gives the block token, and otherwise the token depends on the data type.
            if (fvp.PmbusCommand.CommandType == OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.eCommandType.SMBAlertMAsk)
            {
                protocolString = "WSM";
            }
            else
            {
                if (fvp.PmbusCommand.Is7182EE24BitValue(fvp.PmbusCommand, fvp.WorkingModes.MfrType))
                {
                    protocolString = cWritableRegister.StrWriteBlockReg;
                }
                else
                {
                    switch (fvp.DataType)
                    {
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.String:
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.ByteBlockRead:
                            {
                                protocolString = cWritableRegister.StrWriteBlockReg;
                                break;
                            }
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.FixedByteBlock:
                            {
                                protocolString = cWritableRegister.StrWriteFixedSizeBlockReg;
                                break;
                            }
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.LinearFloat5_11:
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.LinearFloat16:
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.IEEEHalfFloat:
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.Direct:
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.PmBusDirect:
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.FixedExponentLinear11:
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.Word:
                            {
                                protocolString = cWritableRegister.StrWriteWordReg;
                                break;
                            }
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.Byte:
                        case OBDEREN.PRINOMEX.Domain.Protocols.PmBus.PmBusDataValue.eDataType.DirectByte:
                            {
                                protocolString = cWritableRegister.StrWriteByteReg;
                                break;
                            }
                        // Types not listed above fall back to the generic register-write token.
                        default:
                            {
                                protocolString = cWritableRegister.StrWriteReg;
                                break;
                            }
                    }
                }
            }

            return protocolString;
        }
    }
}
