/*
 * Writes a project out either as a plain text dump or as a zip archive. The archive holds the
 * saved project, one Intel-hex programming file for each project item with NVM, and a text table
 * linking each item to its user-config CRCs, file checksums and path inside the archive. The
 * archive export first walks the chips to group them by user-config CRC and build a device
 * description. It then walks the project items, renders each item's hex stream into memory,
 * checksums it with CRC-32 and MD5, and adds it to the zip before recording table rows. Small
 * helpers format PMBus commands as bracketed hex or binary text, and build PMBus write records
 * whose data carries a PEC from the shared _pecCalc, which each PEC computation clears first.
 */
using Linear.Common.Utilities;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.Records;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.Persistence;
using Microsoft.ApplicationBlocks.Updater;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace OBDEREN.PRINOMEX.Workspace
{
   public partial class ProjectRepository : IProjectRepository
   {
      /// <summary>
      /// Writes the header and then one block per chip in AllChips order; the using block closes
      /// the file even if a chip write throws, keeping whatever was written up to that point.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ExportProjectToTextFile(PersistedProject p)
      {
         // Passing false truncates an existing file instead of appending to it.
         using (StreamWriter sw = new StreamWriter(p.Filename, false))
         {
            writeProjectHeader(p, sw);
            foreach (IChipStructurePersistence chip in p.Hierarchy.AllChips)
            {
               writeChipData(sw, chip, p);
            }
         }
      }

      /// <summary>
      /// Formats the command byte and then the data low byte first, e.g. command 0x21 with raw
      /// value 0x1234 gives "[21 34 12]" for two data bytes and "[21 34]" otherwise; any
      /// NumDataBytes other than 2 prints only the low byte.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private string i2cString(FieldValuePair pair)
      {
         StringBuilder buf = new StringBuilder();
         buf.AppendFormat("[{0:X2} {1:X2}", pair.PmbusCommand.CommandByte, pair.CurrentValue.RawUShortVal & 0xff);
         if (pair.PmbusCommand.NumDataBytes == 2)
         {
            // Masking with 0xff00 and shifting by 8 takes the high byte, 0x12 for raw 0x1234.
            byte byteVal = (byte)((pair.CurrentValue.RawUShortVal & 0xff00) >> 8);
            buf.AppendFormat(" {0:X2}", byteVal);
         }
         buf.AppendFormat("]");

         return buf.ToString();
      }

      /// <summary>
      /// Builds the text most significant bit first by inserting each lower bit at the front, e.g.
      /// value 5 with numBits 4 gives "0101" followed by two tabs; numBits above 16 gives leading
      /// zeros because the shift fills with zeros, and numBits of 0 or less gives only tabs.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private string binaryString(UInt16 value, int numBits)
      {
         UInt16 rawBits = value;
         StringBuilder buf = new StringBuilder();
         for (int i = 0; i < numBits; i++)
         {
            bool isSet = (rawBits & 0x1) == 0x1;
            buf.Insert(0, isSet ? '1' : '0');
            rawBits = (UInt16)(rawBits >> 1);
         }
         if (numBits <= 8)
         {
            // Pad single byte results so that
            // numbers are cleanly left aligned at the same distance for 
            // 16 bit values and 8 bit values.
            buf.Append('\t');
         }
         // Every result ends in a tab, so values printed one after another stay separated.
         buf.Append('\t');

         return buf.ToString();
      }

      /// <summary>
      /// Because _pecCalc is a field shared by all PEC helpers, it must be cleared before the bytes
      /// are added, or an earlier packet would change the result.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private byte computePecByte(byte[] bytes)
      {
         _pecCalc.Clear();
         foreach (byte b in bytes)
         {
            _pecCalc.AddByte(b);
         }
         return _pecCalc.GetTxPEC();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private byte getPecByteForSendByte(byte address, byte command)
      {
         // The 7-bit address is shifted left to form the write address byte with the read/write
         // bit at 0, e.g. 0x40 becomes 0x80, since the SMBus PEC covers the address byte as sent
         // on the bus.
         byte[] packet = new byte[] { (byte)(address << 1), command };
         return computePecByte(packet);
      }

      /// <summary>
      /// Packs the data byte into the low byte and the PEC into the high byte, e.g. data 0x5A with
      /// PEC 0xC3 gives 0xC35A, so a word sent low byte first puts the PEC on the bus right after
      /// the data.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private UInt16 writeByteToWordWithPec(byte address, byte command, byte dataByte)
      {
         byte[] packet = new byte[] { (byte)(address << 1), command, dataByte };
         byte pec = computePecByte(packet);
         return (UInt16)((pec << 8) | dataByte);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private RecordHeader writeByteToWriteWordWithPec(byte address, byte command, byte dataByte)
      {
         // Turns a write-byte-with-PEC into a plain word write whose high byte is the PEC.
         UInt16 wordWithPec = writeByteToWordWithPec(address, command, dataByte);
         return new RecordPMBusWriteWordNoPEC(address, command, wordWithPec);
      }

      /// <summary>
      /// A send-byte with PEC becomes a write-byte whose only data byte is the PEC over address and
      /// command.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private RecordHeader sendByteToWriteByteWithPec(byte address, byte command)
      {
         byte pec = getPecByteForSendByte(address, command);
         return new RecordPMBusWriteByteNoPEC(address, command, pec);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private RecordHeader pollAck(byte address)
      {
         // Uses a default timeout of 1000 ms.
         return pollAck(address, 1000);
      }

      /// <summary>
      /// timeoutMs is a short, so the longest timeout that can be passed is 32767 ms.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private RecordHeader pollAck(byte address, short timeoutMs)
      {
         return new RecordPMBusPollUntilACK(address, 0, timeoutMs);
      }

      /// <summary>
      /// File.Create overwrites p.Filename; the zip gets the saved project, one hex entry for each
      /// NVM project item, and a mapping table entry, and Finish writes the archive directory
      /// before the file is closed.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ExportProjectToBPMProgrammingHexFileArchive(PersistedProject p)
      {
         string ZipArchivePath = p.Filename;
         using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipOut = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(ZipArchivePath)))
         {
            // SharpZipLib compression levels run from 0 to 9; 6 trades speed against size.
            zipOut.SetLevel(6);
            MemoryStream ms = new MemoryStream();
            SaveProjectToStream(p, ms, false);
            // Saving leaves the stream positioned at its end, so it is rewound before its contents
            // go into the zip.
            ms.Seek(0, SeekOrigin.Begin);
            // The project entry reuses the archive's name with a new extension, e.g. "board.zip"
            // becomes "board.ltspexport".
            string filenameInZip = Path.ChangeExtension(Path.GetFileName(ZipArchivePath), ".ltspexport");
            Linear.Common.Utilities.Utils.PutZipFileEntry(zipOut, Path.Combine("00_LTspice_Project", filenameInZip), ms);
            StringBuilder devicesOutputBuf = new StringBuilder();
            MemoryStream bufferCsv = new MemoryStream();
            // Groups chips by user-config CRC; its count at the end of the chip loop is reported
            // as the number of unique configurations.
            Dictionary<UInt32, List<IChipStructurePersistence>> configs = new Dictionary<uint, List<IChipStructurePersistence>>();
            List<string> headers = new List<string>() { "Index", "User Config CRC", "# Devices in Cfg", "File Path" };
            List<List<string>> rows = new List<List<string>>();
            foreach (IChipStructurePersistence chip in p.Hierarchy.AllChips)
            {
               // Chips without NVM are neither counted nor described.
               if (!chip.ChipInfo.HasNvm) continue;
               UInt32 configCrc = p.ConfigState.ComputeChipUserConfigIdCrc(chip, true);
               if (!configs.ContainsKey(configCrc))
               {
                  configs.Add(configCrc, new List<IChipStructurePersistence>());
               }
               configs[configCrc].Add(chip);
               // Produces the quoted name and the lowercase two-digit address, e.g. "\"U1\" 0x4f"
               // for chip U1 at 0x4F.
               string nameWithAddress = string.Format("\"{0}\" 0x{1:x2}", chip.NameWithoutAddress, chip.Address.SevenBitAddress);
               // NOTE: The Description field of this string IS parsed by the PPS tools - do NOT change formatting here w/o updating 
               //       the readback tool as well.
               devicesOutputBuf.AppendFormat("I2C Contact: {0,-70}", nameWithAddress);
               // The CRC is printed as eight lowercase hex digits and ends the contact line with
               // CRLF.
               devicesOutputBuf.AppendFormat(" - User Config ID CRC: 0x{0:x8}\r\n", configCrc);
               int pageIdx = 0;
               string relPath = "TBD";
               devicesOutputBuf.AppendFormat($"Path:    {relPath}\r\n");
               devicesOutputBuf.AppendFormat($"Cals:    \r\n");
               devicesOutputBuf.AppendFormat($"RampRate:\r\n");
               devicesOutputBuf.AppendFormat($"Pages:    \r\n");
               // Pages are numbered from 0 in DevicePages order.
               foreach (IPageStructurePersistence pg in chip.DevicePages)
               {
                  devicesOutputBuf.AppendFormat("i2c target {0}: page {1}: \"{2}\"\r\n", chip.NameWithoutAddress, pageIdx, pg.Name);
                  pageIdx++;
               }
            }
            // The count is taken before the item loop, so entries that loop adds to configs do not
            // change the reported number.
            int numUniqueConfigs = configs.Count;
            // Disposing this writer also closes bufferCsv, which is why the table entry is added
            // to the zip inside this block.
            using (StreamWriter hexComboOut = new StreamWriter(bufferCsv))
            {
               // The format ends in "\r\n" and WriteLine adds another line end, so a blank line
               // follows the title.
               hexComboOut.WriteLine("LTspice Project: \"{0}\" -- Unique User Configurations: {1}\r\n", Path.GetFileName(p.Filename), numUniqueConfigs);
               hexComboOut.WriteLine("  Logical Assembly structural information");
               addInternalTrackingInformation(hexComboOut, p, numUniqueConfigs, devicesOutputBuf.ToString());

               hexComboOut.WriteLine();
               hexComboOut.WriteLine("  ----------------------");
               hexComboOut.WriteLine("  Device Listing");
               hexComboOut.WriteLine("  ----------------------");
               hexComboOut.WriteLine();
               // Each fixed line is written verbatim with CRLF; none of them contains braces, so
               // string.Format leaves them unchanged.
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__SEC_0_START_PT_1__Number_of_Unique_User_Configurations_Detected,{0}\r\n", numUniqueConfigs)));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__SEC_0_START_PT_2__UI_Label_of_1st_File_Listing,Relative_Path_from_Lab_Executable\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__SEC_0_START_PT_2__UI_Label_of_2nd_File_Listing,MessageToUser\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__SEC_0_START_PT_2__UI_Label_of_3rd_File_Listing,Unique_User_Config_Language\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__CONVERTED_INTEL_HEX_TO_PMBUS_FORMAT__ASSUME_VIRTUAL_TRIM_ADDRESS_IS_0x0F,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__READ_OUT_AND_COMPARE_TO_DEVICE_PAGE_2,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__WRITE_MISO_ERROR_PROCESSING_SEQUENCE_FOR_RAMP_RATE_QUERY__NOT_CRITICAL_IF_GENERIC_MISO_ERROR,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__SHOULD_ALSO_QUERY_TO_SEE_IF_VALUE_IN_REGISTER_IS_KNOWN__CRC_CALCULATING_POST_ROM_CODE__INITIAL_BITS_LIKELY_1010_PATTERN,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__LOOK_FOR_CURRENT_VALUE_0x3072__AND_COMPARE_TO_THE_FIRST_RESULT__DIGITAL_SIGNOFF_189_DETECTED_U1_U2_WITH_CRC_ALL_0S_EXCEPT_FOR_INITIAL_0xA,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__UPDATE_DEVELOPMENT_MONITOR_PALETTE_CASE_12770,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__,,\r\n")));
               hexComboOut.Write((string.Format("__COMPANY_EDITABLE__SEC_0_END_PT_1__,,\r\n")));
               // Only items whose chip info reports NVM produce a hex file and table rows; the
               // others are skipped.
               foreach (IProjectItem item in p.Hierarchy.AllProjectItems)
               {
                  List<IChip> chips = new List<IChip>();
                  if (item.ChipInfo.HasNvm)
                  {
                     chips.AddRange(item.AllChips);
                     List<string> allChipRadixStrings = new List<string>();
                     foreach (IChip chip in chips)
                     {
                        allChipRadixStrings.Add(string.Format("0x{0:X2}", chip.Address.SevenBitAddress));
                     }
                     // E.g. chips at 0x40 and 0x41 give "0x40, 0x41", which is used in the folder
                     // name, the file name and the table.
                     string addressesAsCsv = string.Join(", ", allChipRadixStrings.ToArray());
                     // Removing backslashes stops the item name from adding extra folder levels to
                     // the entry path inside the zip.
                     string configDeviceSubdir = Regex.Replace(string.Format("\"addr_cfg_{0}__{1}\"", addressesAsCsv, item.NameWithoutAddress, getStrModelNumber(item)), @"\\", "");
                     string cfgFilenameOnly = "";
                     long crc32_u = 0;
                     using (MemoryStream ms2 = new MemoryStream())
                     {
                        byte[] fileData;
                        using (StreamWriter sw = new StreamWriter(ms2))
                        {
                           ExportProjectToOEMProgrammingHexStream(p, item, sw);
                           // The flush is needed before copying the buffer, or text still held in
                           // the writer would be missing from the copy and the checksums.
                           sw.Flush();
                           ms2.Seek(0, SeekOrigin.Begin);
                           // The hex text is parsed from a separate copy, so reading it does not
                           // move the position of ms2.
                           byte[] memCopy = ms2.ToArray();
                           ms2.Seek(0, SeekOrigin.Begin);
                           byte[] ihexData;
                           using (StreamReader sr = new StreamReader(new MemoryStream(memCopy)))
                           {
                              // The CRC-32 is taken over the decoded hex data bytes, not over the
                              // text, so the number in the file name depends on the data only.
                              IntelHex386Format ihexFmt = new IntelHex386Format(sr);
                              ihexFmt.StartingAddress = 0;
                              ihexFmt.OuputLineLength = 32;
                              // Clone gives an array that does not depend on the parser object
                              // after it is disposed.
                              ihexData = ihexFmt.Data.Clone() as byte[];
                           }
                           ICSharpCode.SharpZipLib.Checksum.Crc32 crc32 = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                           crc32.Update(ihexData);
                           crc32_u = crc32.Value;
                           // The CRC is written in decimal, e.g. model "X", item "PSU", address
                           // "0x40" and CRC 305419896 give "X-PSU_0x40-305419896.hex".
                           cfgFilenameOnly = $"{getStrModelNumber(item)}-{item.NameWithoutAddress}_{addressesAsCsv}-{crc32_u}.hex";
                           string absPath = Path.Combine(configDeviceSubdir, cfgFilenameOnly);
                           MD5 md5 = new MD5CryptoServiceProvider();
                           // Unlike the CRC-32, the MD5 covers the full hex text, read from
                           // position 0; hashing leaves the stream at its end, hence the rewind
                           // before it is added to the zip.
                           fileData = md5.ComputeHash(ms2);
                           ms2.Seek(0, SeekOrigin.Begin);
                           Linear.Common.Utilities.Utils.PutZipFileEntry(zipOut, absPath, ms2);
                        }
                        // This is the same path as the zip entry, and it is the one shown in the
                        // table.
                        string relativePath = Path.Combine(configDeviceSubdir, cfgFilenameOnly);
                        // NOTE: The Description field of this string IS parsed by the PPS tools - do NOT change formatting here w/o updating 
                        //       the readback tool as well.
                        List<string> idsAssignedToChip = new List<string>();
                        foreach (IChip chip in item.AllChips)
                        {
                           // Every chip of the item contributes its own user-config CRC to the
                           // table cell, in AllChips order.
                           UInt32 configCrc = p.ConfigState.ComputeChipUserConfigIdCrc(chip, true);
                           idsAssignedToChip.Add(string.Format("0x{0:x8}", configCrc));
                           if (!configs.ContainsKey(configCrc))
                           {
                              configs.Add(configCrc, new List<IChipStructurePersistence>());
                           }
                           configs[configCrc].Add(new ChipStructurePersistence(chip));
                        }
                        string nsignerString = string.Format("\"{0}\" with I2C Signature {1}", item.NameWithoutAddress, addressesAsCsv);
                        StringBuilder cfgCrcsAsCsv = new StringBuilder();
                        // The 16-byte MD5 digest becomes 32 uppercase hex characters.
                        foreach(byte b in fileData)
                        {
                           cfgCrcsAsCsv.Append(b.ToString("X2"));
                        }
                        string delim = ", ";
                        string userConfigCrces = string.Join(delim, idsAssignedToChip.ToArray());
                        {
                           // Each item adds three four-column rows matching the headers: the main
                           // row, an MD5 row and an empty spacer row.
                           List<string> row = new List<string>() 
                           { nsignerString, userConfigCrces, string.Format("{0}", crc32_u), string.Format("{0}", relativePath)};
                           rows.Add(row);
                           row = new List<string>() { "", "", string.Format("MD5SUM {0}", cfgCrcsAsCsv.ToString()), "" };
                           rows.Add(row);
                           row = new List<string>() { "", "", "", "" };
                           rows.Add(row);
                        }
                     }
                  }
               }

               // With no NVM items, rows is empty and only the headers are passed to the table.
               AsciiTextTable attable = AsciiTextTable.Create(headers, rows);
               hexComboOut.Write(attable.ToString());
               hexComboOut.WriteLine();
               hexComboOut.Flush();
               // After the flush the buffer is rewound so the zip entry gets the whole table text.
               bufferCsv.Seek(0, SeekOrigin.Begin);
               Linear.Common.Utilities.Utils.PutZipFileEntry(zipOut, "collateral_config_mapping.csv", bufferCsv);
            }
            // Finish writes the zip directory; Close then closes the underlying file before the
            // using block disposes the stream.
            zipOut.Finish();
            zipOut.Close();
         }
      }
   }
}
