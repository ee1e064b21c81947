/*
 * Builds chip-programming output from a persisted project. It produces PMBus record lists that
 * read back an LTP88xx's stored values and then re-protect the chip. It also produces a text
 * script of I2C send and verify lines that program a chip's chip-level and per-page EEPROM values,
 * store and restore them, then verify them. The script writers go through two overload chains,
 * appendRecipeRegWrite and appendRecipeRegVerify, each ending in one method that picks the byte or
 * word form from the command's data size. TestProjectValidity checks a project file's XML and sets
 * shared AppPreferences for the device type and revision it finds, and the getZipFileItemFilename
 * overloads build archive entry paths from a chip's model, name, address and CRC.
 */
using System;
using System.Linq;
using System.Drawing.Design;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;

using global::PRINOMEX;
using global::PRINOMEX.Persistence;
using global::PRINOMEX.PropertyStuff;

using Linear.common.mh;
using Linear.common.mh.LabInterfaces.Records;
using Linear.common.mh.LabInterfaces.Records.ExtendedCommand;
using Linear.Common.ProjectConfig.V3;

using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;

using ICSharpCode.SharpZipLib.Zip;

using Version = System.Version;
using System.Text.RegularExpressions;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// Appends read-and-compare records for one LTP88xx chip: an ack poll, a STATUS_CML check,
        /// then one expected-value read per command from getLtp88xxCommands that has a value in the
        /// chip's page-0 bag. Expected values come from each field's CurrentValue, so the records
        /// compare the device against the project's current settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendLtp88xxVerifyRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip)
        {
            byte addr = chip.Address.SevenBitAddress;

            // To add to the comparison:
            //      get ltp8800's command list
            ushort[] commands = getLtp88xxCommands();

            // grab PropertyBag, for accessing static values
            PagePropertyBag bag = p.ConfigState.GetBag(new PageRef(chip.ChipId, 0));

            // ack polling -  RecordHeader
            recordManager.AddRecord(pollAck(addr));
            // The STATUS_CML read is added before any value reads, passing 0 and 0x10 as its last
            // two arguments.
            recordManager.AddRecord(new RecordPMBusReadByteExpectedMaskNoPEC(addr, CltPmbusCommand.STATUS_CML.CommandByte, 0, 0x10));

            

            // For all the commands it contains:
            //      Construct a RecordPMBusReadXXX with:
            //          first the address
            //          second the command
            //          third the value - from the PropertyBag, for accessing static values from MainUc
            //      append that to recs
            foreach (ushort currCommand in commands)
            {
                // Commands with no field value in the page-0 bag add no record, so the check
                // covers only values the project holds.
                if (bag.HasFieldValue(currCommand))
                {
                    FieldValuePair fvp = bag.GetFieldValue(currCommand);
                    // The record type follows the command's data size; a size other than 1 or 2
                    // adds no record for that command.
                    if (fvp.PmbusCommand.NumDataBytes == 1)
                    {
                        // Codes above 0x8000 use the extended-command record, which takes the full
                        // 16-bit code; other codes are cast to a single command byte.
                        if (currCommand > 0x8000)
                        {
                            // it is an extended command
                            recordManager.AddRecord(new RecordPMBusReadByteExpectedNoPECExtendedCommand(addr, currCommand, fvp.CurrentValue.ByteValue));
                        }
                        else
                        {
                            recordManager.AddRecord(new RecordPMBusReadByteExpectedNoPEC(addr, (byte)currCommand, fvp.CurrentValue.ByteValue));
                        }
                    }
                    else if (fvp.PmbusCommand.NumDataBytes == 2)
                    {
                        if (currCommand > 0x8000)
                        {
                            recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPECExtendedCommand(addr, currCommand, fvp.CurrentValue.WordValue.EntireWord));
                        }
                        else
                        {
                            recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPEC(addr, (byte)currCommand, fvp.CurrentValue.WordValue.EntireWord));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the records run after verification: clear write protection, send CLEAR_FAULTS,
        /// then write WRITE_PROTECT with 0x80. Order matters: CLEAR_FAULTS is sent while protection
        /// is 0, and the final write re-protects the chip last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendLtp88xxPostVerificationCleanupRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip)
        {
            byte addr = chip.Address.SevenBitAddress;
            recordManager.AddRecord(new RecordPMBusWriteByte(addr, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));
            recordManager.AddRecord(new RecordPMBusSendByte(addr, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
            // the end
            recordManager.AddRecord(new RecordPMBusWriteByte(addr, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0x80));
        }
        /// <summary>
        /// Writes the programming script for one chip in two passes. The write pass unprotects the
        /// chip, sets MFR_CONFIG_ALL on 2978-equivalent chips, writes global EEPROM values and
        /// then, page by page, each page's non-global EEPROM values after selecting that page. It
        /// then stores to EEPROM, pauses for the user, restores, pauses again, and the verify pass
        /// emits verify lines for the same values in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void writeChipProgrammingRecipeInfo(StreamWriter sw, IChipStructurePersistence chip, PersistedProject p)
        {
            byte addr = chip.Address.SevenBitAddress;
            // Element 0 of the system bags holds the chip-level commands, and this one bag is used
            // for both the write and verify passes.
            PagePropertyBag chipLevelBag = p.ConfigState.GetSystemBags(chip.ChipId)[0]; // the system bag is the bag for the chip level commands

            // unprotect the chip
            sw.WriteLine(string.Format("I2cSendByte(0x{0:X}, 0x10, 0x00);    # WRITE_PROTECT     write all the chip", addr));
            // The WRITE_PROTECT field supplies only the command here; its value is forced to 0
            // rather than taken from the project.
            appendRecipeRegWrite(sw, chipLevelBag.GetFieldValue(CltPmbusCommand.WRITE_PROTECT.Name), chip, 0);

            // setup MFR_CONFIG_ALL for only writing to PAGE 0 (the specific values written to registers in pages 0-15 will then apply to all pages, unless modified by writes to pages 0 through 15 when MFR_CONFIG_ALL.sharing is set to 0)
            // MFR_CONFIG_ALL - WRITE_REG_ALL on,; WRITE_REG_PAGE_1 off - subsequent writes to PAGE 0 will then apply to all PAGES, until MFR_CONFIG_ALL.sharing == 0
            if (chip.ChipInfo.Is2978Equivalent)
            {
                // The literal 51 is written as the value, overriding the project's MFR_CONFIG_ALL
                // setting.
                appendRecipeRegWrite(sw, chipLevelBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Name), chip, val: 51);
            }

            sw.WriteLine(string.Format("# Device 0x{0:X} - WRITING Chip level commands....", addr));
            #region Chip-Level
            // iterate through the sorted list of values written to EEPROM, write to unit
            foreach (FieldValuePair fvp in chipLevelBag.SortedCurrentWritableValues)
            {
                // Only global commands stored in EEPROM are written from the chip-level bag; the
                // page loops take the non-global ones, so each value is emitted once.
                if (fvp.PmbusCommand.Global && fvp.IsStoredInEEPROM)
                {
                    appendRecipeRegWrite(sw, fvp, chip);
                }
            }
            #endregion

            foreach (IPageStructurePersistence splicedOutPage in chip.DevicePages)
            {
                PagePropertyBag pageBag = p.ConfigState.GetBag(splicedOutPage.PageRef);
                // A PAGE write precedes each page's values, because the following I2C lines carry
                // no page number of their own.
                appendRecipeRegWrite(sw, CltPmbusCommand.PAGE, chip, (ushort)splicedOutPage.PageRef.PageNum);
                foreach (FieldValuePair fvp in pageBag.SortedCurrentWritableValues)
                {
                    if (!fvp.PmbusCommand.Global && fvp.IsStoredInEEPROM)
                    {
                        bool shouldWrite = true;
                        if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN))
                        {
                            // MFR_DAC values are left out when the DAC mode is disconnected or 0;
                            // the verify pass applies the same test, so skipped values are not
                            // verified either.
                            if (fvp.WorkingModes.DacMode == CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected || fvp.WorkingModes.DacMode == 0)
                            {
                                shouldWrite = false;
                            }
                        }

                        if (shouldWrite)
                        {
                            appendRecipeRegWrite(sw, fvp, chip);
                        }
                    }
                }
            }

            // STORE_USER_ALL
            sw.WriteLine(string.Format("I2cSendByte(0x{0:X}, 0x{1:X}, 0x00); iDelay(20);", chip.Address.SevenBitAddress, CltPmbusCommand.STORE_USER_ALL.CommandByte));
            // Pause for user confirmation
            sw.WriteLine(string.Format("iUserInputYN(\"Ready to verify? Click YES\", {1});", chip.Address.SevenBitAddress, 0));

            // RESTORE_USER_ALL
            sw.WriteLine(string.Format("I2cSendByte(0x{0:X}, 0x{1:X}, 0x00); iDelay(20);", chip.Address.SevenBitAddress, CltPmbusCommand.RESTORE_USER_ALL.CommandByte));
            // Pause for user confirmation
            sw.WriteLine(string.Format("iUserInputYN(\"Ready to verify? Click YES\", {1});", chip.Address.SevenBitAddress, 0));
            // Chip Level verify
            foreach (FieldValuePair fvp in chipLevelBag.SortedCurrentWritableValues)
            {
                if (fvp.PmbusCommand.Global && fvp.IsStoredInEEPROM)
                {
                    appendRecipeRegVerify(sw, fvp, chip);
                }
            }
            // Page Level verify
            foreach (IPageStructurePersistence splicedOutPage in chip.DevicePages)
            {
                PagePropertyBag pageBag = p.ConfigState.GetBag(splicedOutPage.PageRef);
                // The page must be selected again before reading, so this pass emits a PAGE write,
                // not a verify.
                appendRecipeRegWrite(sw, CltPmbusCommand.PAGE, chip, (ushort)splicedOutPage.PageRef.PageNum);
                foreach (FieldValuePair fvp in pageBag.SortedCurrentWritableValues)
                {
                    if (!fvp.PmbusCommand.Global && fvp.IsStoredInEEPROM)
                    {
                        bool shouldWrite = true;
                        if (fvp.PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN))
                        {
                            if (fvp.WorkingModes.DacMode == CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected || fvp.WorkingModes.DacMode == 0)
                            {
                                shouldWrite = false;
                            }
                        }
                        if (shouldWrite)
                        {
                            appendRecipeRegVerify(sw, fvp, chip);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Verifies against the field's current value with a full mask: 0xFFFF for 2-byte commands,
        /// otherwise 0xFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendRecipeRegVerify(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip)
        {
            appendRecipeRegVerify(sw, fvp, chip, (ushort)(fvp.PmbusCommand.NumDataBytes == 2 ? 0xFFFF : 0xFF));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendRecipeRegVerify(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip, ushort mask)
        {
            // The current value is cast to ushort, so only its low 16 bits reach the script.
            appendRecipeRegVerify(sw, fvp, chip, (ushort)fvp.CurrentValue.ValueAsInt32, mask);
        }
        /// <summary>
        /// Emits one I2cVerifyWord or I2cVerifyByte line with address, command code, expected value
        /// and mask, all in hex. For example, address 0x5C, command 0x21, value 0x1234 and mask
        /// 0xFFFF give I2cVerifyWord(0x5C, 0x21, 0x1234, 0xFFFF);.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendRecipeRegVerify(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip, ushort val, ushort mask)
        {
            if (fvp.PmbusCommand.NumDataBytes == 2)
            {
                sw.WriteLine(string.Format("I2cVerifyWord(0x{0:X}, 0x{1:X}, 0x{2:X}, 0x{3:X});", chip.Address.SevenBitAddress, fvp.PmbusCommand.Command, val, mask));
            }
            else if (fvp.PmbusCommand.NumDataBytes == 1)
            {
                sw.WriteLine(string.Format("I2cVerifyByte(0x{0:X}, 0x{1:X}, 0x{2:X}, 0x{3:X});", chip.Address.SevenBitAddress, fvp.PmbusCommand.Command, val, mask));
            }
            else
            {
                // A data size other than 1 or 2 throws, stopping the whole script rather than
                // leaving that value out silently.
                throw new NotSupportedException();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendRecipeRegWrite(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip)
        {
            // Writes the field's current value, truncated to 16 bits by the ushort cast.
            appendRecipeRegWrite(sw, fvp, chip, (ushort)fvp.CurrentValue.ValueAsInt32);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendRecipeRegWrite(StreamWriter sw, FieldValuePair fvp, IChipStructurePersistence chip, ushort val)
        {
            appendRecipeRegWrite(sw, fvp.PmbusCommand, chip, val);
        }
        /// <summary>
        /// Ends both write chains: emits an I2cSendWord or I2cSendByte line followed by a 20 delay.
        /// The trailing comment repeats the address in decimal, because {0} has no X, so address
        /// 0x5C ends in "# 92".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendRecipeRegWrite(StreamWriter sw, CltPmbusCommand cmd, IChipStructurePersistence chip, ushort val)
        {
            if (cmd.NumDataBytes == 2)
            {
                // The value is not masked to the data size, so a byte command given a value above
                // 0xFF prints all of its digits.
                sw.WriteLine(string.Format("I2cSendWord(0x{0:X}, 0x{1:X}, 0x{2:X}); iDelay(20);    # {0}", chip.Address.SevenBitAddress, cmd.Command, val));
            }
            else if (cmd.NumDataBytes == 1)
            {
                sw.WriteLine(string.Format("I2cSendByte(0x{0:X}, 0x{1:X}, 0x{2:X}); iDelay(20);    # {0}", chip.Address.SevenBitAddress, cmd.Command, val));
            }
            else
            {
                // As with verification, sizes other than 1 or 2 throw NotSupportedException.
                throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Returns true only when the file parses as XML and either holds a CrystalWorkspace of
        /// model version 2.0 or later or has a ProjectConfig root. Failures are shown in a message
        /// box; message is set only for read or parse errors. Validation also sets AppPreferences
        /// device and revision values as a side effect, and a bad version string, an unknown model
        /// name or an unexpected revision throws instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TestProjectValidity(string filename, ref string message)
        {
            bool isValid = false;

            bool passedXMLValidation = false;
            bool versionAndModelFound = false;

            // Read and parse errors leave passedXMLValidation false and put their text in message.
            // passedXMLValidation is set only after LoadXml returns.
            XmlDocument xd = new XmlDocument();
            try
            {
                string content = File.ReadAllText(filename);
                xd.LoadXml(content);

                passedXMLValidation = true;
            }
            catch (IOException e) { message = e.Message; }
            catch (UnauthorizedAccessException e) { message = e.Message; }
            catch (XmlException e) { message = e.Message; }
            // After a failed load the document is empty, so both root checks fail and the
            // parse-error box is shown.
            XmlNode root = xd.SelectSingleNode("CrystalWorkspace");
            if (root != null)
            {
                // The version must be at least 2.0; older workspaces fall through with
                // versionAndModelFound false and get the "Version 2.0+" error.
                Version modelVersion = new Version(root.SelectSingleNode("modelVersion").Value);
                if (modelVersion >= new Version("2.0"))
                {
                    XmlNode managerState = root.SelectSingleNode("managerState");
                    if (managerState != null)
                    {
                        XmlNode thisModelNumber = managerState.SelectSingleNode("ModelNumber");
                        XmlNode thisModelRev = managerState.SelectSingleNode("DeviceRevision");

                        string fixedModelNumber = ModelNumber.FixModelNumber(thisModelNumber.Value);

                        eMfrType mfrFromModelNumber = MfrType.GetMfrType(fixedModelNumber);
                        // A nonzero manufacturer type sets the shared SingleSupportedMfrType
                        // before the revision is checked, so the setting remains even if a later
                        // step throws.
                        if (mfrFromModelNumber != 0)
                        {
                            AppPreferences.Instance.SingleSupportedMfrType = mfrFromModelNumber;
                            Version thisModelVersion = new Version(thisModelRev.Value);

                            // For these device families the revision must exactly equal 1.0, 1.1,
                            // 1.2 or 2.0. Version equality compares all four parts, so "1.1"
                            // matches new Version(1,1) but "1.1.0" does not, because its build is
                            // 0 rather than -1, and it reaches the throw.
                            if (mfrFromModelNumber == eMfrType.Fenvanix
                                || mfrFromModelNumber == eMfrType.Obderen2978
                                || mfrFromModelNumber == eMfrType.Ltm2987
                                || mfrFromModelNumber == eMfrType.Obderen2980
                                || mfrFromModelNumber == eMfrType.Obderen2980_24
                                || mfrFromModelNumber == eMfrType.Obderen2979
                                || mfrFromModelNumber == eMfrType.Obderen2974
                                || mfrFromModelNumber == eMfrType.Obderen2975
                                || mfrFromModelNumber == eMfrType.Ltm4673
                                || ChipInfo.MfrIsDerivedFrom2972(mfrFromModelNumber)
                                || mfrFromModelNumber == eMfrType.Obderen2977
                            )
                            {
                                // Each revision sets only some preferences; for example, "1.2"
                                // sets only the 2974 revision and leaves the others as they were.
                                if (thisModelVersion == new Version(1,0))
                                {
                                    AppPreferences.Instance.SingleSupportedFenvanixRev = eFenvanixRev.FenvanixRev2_0;
                                    AppPreferences.Instance.SingleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev1_0;
                                    AppPreferences.Instance.SingleSupportedObderen2974Rev = eObderen2974Rev.Rev1_0;
                                }
                                else if (thisModelVersion == new Version(1,1))
                                {
                                    AppPreferences.Instance.SingleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev1_1;
                                    AppPreferences.Instance.SingleSupportedObderen2974Rev = eObderen2974Rev.Rev1_1;
                                }
                                else if (thisModelVersion == new Version(1, 2))
                                {
                                    AppPreferences.Instance.SingleSupportedObderen2974Rev = eObderen2974Rev.Rev1_2;
                                }
                                else if (thisModelVersion == new Version(2,0))
                                {
                                    AppPreferences.Instance.SingleSupportedFenvanixRev = eFenvanixRev.FenvanixRev2_0;
                                    AppPreferences.Instance.SingleSupportedObderen2978Rev = eObderen2978Rev.Obderen2978Rev2_0;
                                }
                                else
                                {
                                    // This exception is not caught here, so it reaches the caller
                                    // of TestProjectValidity.
                                    throw new Exception("Sanity Check #1590");
                                }
                            }
                            versionAndModelFound = true;
                        }

                        if (managerState != null)
                        {
                            if (thisModelNumber != null)
                            {
                                // Enum.Parse throws ArgumentException when the fixed model number
                                // is not an eModelNumber name, so a model that reaches this point
                                // is accepted only if it names a known value.
                                eModelNumber thisEModelNumber = (eModelNumber)Enum.Parse(typeof(eModelNumber), fixedModelNumber);
                                versionAndModelFound = true;
                            }
                        }
                    }
                    else
                    {
                        // A 2.0+ workspace without managerState is accepted with no model or
                        // revision checks.
                        versionAndModelFound = true;
                    }
                }
            }
            else if (xd.SelectSingleNode(Linear.Common.ProjectConfig.V3.Tags.ProjectConfig) != null)
            {
                // A project file as SaveProject writes it; ProjectConfig.ReadXml checks its format version.
                versionAndModelFound = true;
            }
            

            // The two failures get different boxes: an unreadable or malformed file gets the RTF
            // format message, and a readable file without an accepted version gets the version
            // error.
            if (passedXMLValidation)
            {
                if (versionAndModelFound)
                {
                    isValid = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("ERROR! Please load Version 2.0+ project file only!");
                }
            }
            else
            {
                Linear.Common.CustomRtfMessageBox.Show(@"{\rtf1\ansi\b invalid file format please make sure the project file selected is valid.}", "Open Project File");
            }

            return isValid;
        }
        /// <summary>
        /// Names an archive entry for a project item, using its own NameWithAddress as the name
        /// part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string getZipFileItemFilename(IProjectItem projectItem, uint crc, bool flat, string extension, string subdirName)
        {
            string modelNumber = strModelNumber(projectItem.ChipInfo.MfrType);
            return getZipFileItemFilename(modelNumber, projectItem.NameWithAddress, crc, flat, extension, subdirName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected string getZipFileItemFilename(IChipStructurePersistence chip, uint crc, bool flat, string extension, string subdirName)
        {
            string modelNumber = strModelNumber(chip.ChipInfo.MfrType);

            // Builds the name part as "<name> at 0x<address>", with the 7-bit address in uppercase
            // hex.
            string nameWithAddress = string.Format("{0} at 0x{1:X}", chip.NameWithoutAddress, chip.Address.SevenBitAddress, modelNumber);
            return getZipFileItemFilename(modelNumber, nameWithAddress, crc, flat, extension, subdirName);
        }
        /// <summary>
        /// Builds an entry path ending in a segment ".&lt;model&gt;.&lt;crc&gt;.&lt;extension&gt;",
        /// with the CRC in decimal. For example, subdir "hex", name "U1 (a) at 0x5C", model M, CRC
        /// 305 and extension "hex" give, on Windows, "hex\U1 a at 0x5C\.M.305.hex".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getZipFileItemFilename(string modelNumber, string nameWithAddress, uint crc, bool flat, string extension, string subdirName)
        {
            string newExtension = string.Format(".{0}.{1}.{2}", modelNumber, crc, extension);

            string pathAndFileBeforeCleanup = nameWithAddress;
            // With flat set, the subdirectory replaces the chip name entirely, so every chip with
            // the same model, CRC and extension gets the same path.
            if (flat)
            {
                pathAndFileBeforeCleanup = subdirName;
            }
            else
            {
                if (!string.IsNullOrEmpty(subdirName))
                {
                    pathAndFileBeforeCleanup = Path.Combine(subdirName, pathAndFileBeforeCleanup);
                }
            }

            // Parentheses and commas are stripped only from the directory part; the model and
            // extension segment is added afterwards and left unchanged.
            string regexCleansedPath = Regex.Replace(pathAndFileBeforeCleanup, @"[(),]", "");

            // The extension segment is combined as a separate path element, so the chip name
            // becomes a directory rather than a file-name prefix.
            string returnValue = Path.Combine(regexCleansedPath, newExtension);

            return returnValue;
        }
    }
}
