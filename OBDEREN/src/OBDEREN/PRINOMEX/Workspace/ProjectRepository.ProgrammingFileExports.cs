using System.Text.RegularExpressions;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.Records;
using Linear.Common;
using Linear.Common.Utilities;
using Linear.Common.Interfaces;
using System.Windows.Forms;
using System.IO;
using System;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.ApplicationBlocks.Updater;


namespace OBDEREN.PRINOMEX.Workspace
{
	public partial class ProjectRepository : IProjectRepository
	{
		#region programming only part
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ExportProjectToAllProgrammingFilesArchive(global::PRINOMEX.Persistence.PersistedProject p)
		{
			const string PascalBusFiles = "ZipBusFiles";

			string zipFilePath = p.Filename;

			// multiple system locations may point to the same chip - keep track of the files created for each project item
			var chipFilesInfoByProjectItem = new Dictionary<IProjectItem, ChipContentsInfo>();
			foreach (IProjectItem pi in p.Hierarchy.AllProjectItems)
			{
				if (pi.ChipInfo.HasNvm)
				{
					string picName = pi.NameWithoutAddress;
					if (pi.IsMultiChipAssembly)
					{
						var modelNames = new List<string>();
						foreach (IChip chip in pi.AllChips)
						{
							modelNames.Add(chip.NameWithoutAddress);
						}
						picName = String.Join(" + ", modelNames.ToArray());
					}
					chipFilesInfoByProjectItem.Add(pi, new ChipContentsInfo(pi.SevenBitAddressString, picName, pi.MfrRoootType.ToString().ToUpper(), 0u, 0u, "", "", ""));
				}
			}

			using (ZipOutputStream zos = new ZipOutputStream(File.Create(zipFilePath)))
			{
				zos.SetLevel(6);      // moderate level of compression

				// Base Folder to hold all recipe / hex files
				string baseFolder = Path.GetFileNameWithoutExtension(Path.GetFileName(zipFilePath));

				string recipeFilename = Path.ChangeExtension(Path.GetFileName(zipFilePath), ".CSV");
				string recipeFilePath = Path.Combine(PascalBusFiles, recipeFilename);

				string hexFileStoreFolder = string.Format(@"/{0}", baseFolder);
				string oemFilesFolder = string.Format("LorveRia_SeaBusFiles");
				string productionTextFilename = string.Format("LorveRia_SeaBusFiles.txt");
				string rawNvmHexFilename = string.Format("LorveRia_SeaBusFiles.hex");

				ExportProjectToProductionTextFile(p, zos, productionTextFilename, true, false, chipFilesInfoByProjectItem);

				MemoryStream pscstr = new MemoryStream();
				SaveProjectToStream(p, pscstr, false);                       // save the project file as a memory stream
				StringBuilder buildSerialInfo = new StringBuilder();  // string builder to concatenate and export serial information

				pscstr.Seek(0, SeekOrigin.Begin); // move the pointer to the head of the stream
				buildSerialInfo.AppendLine("Crc, Filename, Address\n");

				bool containsNonOemChips = false;
				bool containsRawNvmChips = false;
				foreach (IProjectItem pi in p.Hierarchy.AllProjectItems)
				{
					if (pi.ChipInfo.HasNvm && !pi.ChipInfo.OemFilesSupported)
					{
						containsNonOemChips = true;
					}
					if (!containsRawNvmChips && pi.MfrType == eMfrType.Obderen4287)
					{
						containsRawNvmChips = true;
					}
				}

				if (containsRawNvmChips)
				{
					exportProjectToRawNvmHexFileArchive(p, zos, rawNvmHexFilename, true, false, false, true, zipFilePath);
				}

				if (containsNonOemChips)
				{
					string readmeFilename = "ReadMe.txt";
					MemoryStream readmeStream = new MemoryStream();
					using (StreamWriter swReadme = new StreamWriter(readmeStream))
					{
						swReadme.WriteLine("Some devices in this project do not support OEM programming files.");
						swReadme.Flush();
						readmeStream.Seek(0, SeekOrigin.Begin);
						Linear.Common.Utilities.Utils.PutZipFileEntry(zos, readmeFilename, readmeStream);
					}
					hexFileStoreFolder = "(not created)";
				}

				// We need to add a note to the archive if any chips without in-system programming are present
				var nonSlaveChipNames = new List<string>();
				bool containsNonSlaveChips = false;
				foreach (IProjectItem pi in p.Hierarchy.AllProjectItems)
				{
					if (pi.ChipInfo.HasNvm && !pi.ChipInfo.SupportsInSystemProgramming)
					{
						containsNonSlaveChips = true;
						nonSlaveChipNames.Add(pi.NameWithAddress);
					}
				}

				if (containsNonSlaveChips)
				{
					string noteFilename = "Notes.txt";
					MemoryStream noteStream = new MemoryStream();
					using (StreamWriter swNote = new StreamWriter(noteStream))
					{
						string chipNames = String.Join("\r\n", nonSlaveChipNames.ToArray());
						swNote.WriteLine(String.Format("The following devices do not support in-system programming:\r\n{0}", chipNames));
						swNote.Flush();
						noteStream.Seek(0, SeekOrigin.Begin);
						Linear.Common.Utilities.Utils.PutZipFileEntry(zos, noteFilename, noteStream);
					}
				}

				buildSerialInfo.AppendFormat("{0}, {1}\r\n", recipeFilePath, hexFileStoreFolder);
				Linear.Common.Utilities.Utils.PutZipFileEntry(zos, recipeFilePath, pscstr); // put the saved project into the archive

				var trackingInfo = new StringBuilder();
				MemoryStream manifestStream = new MemoryStream();
				MemoryStream serialInfoStream = new MemoryStream();
				var chipsByConfigId = new Dictionary<uint, List<IChipStructurePersistence>>();
				var tableHeaders = new List<string>(new string[] { "Device", "Config Id", "CRC32", "File" });
				var tableRows = new List<List<string>>();

				foreach (IChipStructurePersistence chip in p.Hierarchy.AllChips)
				{
					if (chip.ChipInfo.HasNvm)
					{
						uint configId = p.ConfigState.ComputeChipUserConfigIdCrc(chip, true);
						if (!chipsByConfigId.ContainsKey(configId))
						{
							chipsByConfigId.Add(configId, new List<IChipStructurePersistence>());
						}
						chipsByConfigId[configId].Add(chip);

						string chipLabel = String.Format("{0} @ 0x{1:X2}", chip.NameWithoutAddress, chip.Address.SevenBitAddress);
						trackingInfo.AppendFormat("{0}\r\n", chipLabel);
						trackingInfo.AppendFormat("Config Id: 0x{0:X8}\r\n", configId);
						int pageIndex = 0;
						string sectionLabel = "Pages";
						trackingInfo.AppendFormat("{0}:\r\n", sectionLabel);
						trackingInfo.AppendFormat("\r\n");
						trackingInfo.AppendFormat("Device,Index,Name\r\n");
						trackingInfo.AppendFormat("----------------\r\n");
						foreach (IPageStructurePersistence page in chip.DevicePages)
						{
							trackingInfo.AppendFormat("{0},{1},{2}\r\n", chip.NameWithoutAddress, pageIndex, page.Name);
							pageIndex++;
						}
					}
				}

				int uniqueConfigCount = chipsByConfigId.Count;
				using (StreamWriter swManifest = new StreamWriter(manifestStream))
				{
					swManifest.WriteLine("Programming archive for {0} ({1} unique configurations)", Path.GetFileName(p.Filename), uniqueConfigCount);
					swManifest.WriteLine("Created by LorveRia");
					addInternalTrackingInformation(swManifest, p, uniqueConfigCount, trackingInfo.ToString());
					swManifest.WriteLine();
					swManifest.WriteLine("================================================================");
					swManifest.WriteLine("INSTRUCTIONS");
					swManifest.WriteLine("================================================================");
					swManifest.WriteLine();
					swManifest.Write(String.Format("This archive holds the programming files for {0} unique device configuration(s).\r\n", uniqueConfigCount));
					swManifest.Write(String.Format("Each device with non-volatile memory is listed in the table below.\r\n"));
					swManifest.Write(String.Format("The Device column shows the device name and its bus address(es).\r\n"));
					swManifest.Write(String.Format("The Config Id column identifies the user configuration of each device.\r\n"));
					swManifest.Write(String.Format("The CRC32 column is the checksum of the data to be programmed.\r\n"));
					swManifest.Write(String.Format("The MD5 row is the hash of the programming file in the archive.\r\n"));
					swManifest.Write(String.Format("The File column gives the location of the programming file in the archive.\r\n"));
					swManifest.Write(String.Format("Devices that share a Config Id can be programmed with the same file.\r\n"));
					swManifest.Write(String.Format("Program each device at the bus address shown in the table.\r\n"));
					swManifest.Write(String.Format("Verify the CRC32 after programming.\r\n"));
					swManifest.Write(String.Format("The saved project is included so the configuration can be reviewed.\r\n"));
					swManifest.Write(String.Format("Open the saved project to change the configuration.\r\n"));
					swManifest.Write(String.Format("Export a new archive after any change to the configuration.\r\n"));
					swManifest.Write(String.Format("Do not edit the programming files by hand.\r\n"));
					swManifest.Write(String.Format("Programming files are in Intel hex format.\r\n"));
					swManifest.Write(String.Format("The contents file lists the checksums of all devices.\r\n"));
					swManifest.Write(String.Format("Keep this archive together with the production records.\r\n"));
					swManifest.Write(String.Format("Devices without OEM file support use the combined programming file.\r\n"));
					swManifest.Write(String.Format("See the notes in this archive for devices that need special handling.\r\n"));
					swManifest.Write(String.Format("Contact your support representative with any questions.\r\n"));
					swManifest.Write(String.Format("\r\n"));

					foreach (IProjectItem pi in p.Hierarchy.AllProjectItems)
					{
						if (pi.ChipInfo.HasNvm)
						{
							var chipAddresses = new List<string>();
							foreach (IChip chip in pi.AllChips)
							{
								chipAddresses.Add(String.Format("0x{0:X2}", chip.Address.SevenBitAddress));
							}
							string addresses = String.Join("_", chipAddresses.ToArray());
							string oemFolder = Regex.Replace(oemFilesFolder, @"\s+", "");
							string oemZipFileName = "";
							long dpCrc32 = 0;
							byte[] oemStreamMd5Hash;
							MemoryStream oemStream = new MemoryStream();
							string sharedHexFilename = "See combined programming file";

							using (StreamWriter swOem = new StreamWriter(oemStream))
							{
								if (!pi.ChipInfo.OemFilesSupported)
								{
									chipFilesInfoByProjectItem[pi].OemZipFilePath = sharedHexFilename;
								}
								else
								{
									ExportProjectToOEMProgrammingHexStream(p, pi, swOem);
									swOem.Flush();
									oemStream.Seek(0, SeekOrigin.Begin);
									byte[] hexFileBytes = oemStream.ToArray();
									oemStream.Seek(0, SeekOrigin.Begin);
									byte[] nvmData;
									using (StreamReader hexReader = new StreamReader(new MemoryStream(hexFileBytes)))
									{
										nvmData = new IntelHex386Format(hexReader) { StartingAddress = 0, OuputLineLength = 32 }.Data.Clone() as byte[];
									}
									var crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
									crc.Update(nvmData);
									dpCrc32 = crc.Value;
								}
								chipFilesInfoByProjectItem[pi].DpCrc32 = (uint)dpCrc32;

								var configIds = new List<string>();
								foreach (IChip chip in pi.AllChips)
								{
									uint chipId = p.ConfigState.ComputeChipUserConfigIdCrc(chip, true);
									configIds.Add(String.Format("0x{0:X8}", chipId));
								}
								chipFilesInfoByProjectItem[pi].ConfigId = String.Join(" + ", configIds.ToArray());

								if (pi.ChipInfo.OemFilesSupported)
								{
									oemZipFileName = String.Format("{0}_{1}_{2}_{3:X8}.hex", getStrModelNumber(pi), pi.NameWithoutAddress, addresses, dpCrc32);
									string oemZipFilePath = Path.Combine(oemFolder, oemZipFileName);
									chipFilesInfoByProjectItem[pi].OemZipFilePath = oemZipFilePath;
									MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
									oemStreamMd5Hash = md5.ComputeHash(oemStream);
									oemStream.Seek(0, SeekOrigin.Begin);
									Linear.Common.Utilities.Utils.PutZipFileEntry(zos, oemZipFilePath, oemStream);
								}
								else
								{
									chipFilesInfoByProjectItem[pi].OemZipFilePath = sharedHexFilename;
									oemZipFileName = sharedHexFilename;
									oemStreamMd5Hash = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
								}
							}

							string hexZipFilePath = Path.Combine(oemFolder, oemZipFileName);
							if (!pi.ChipInfo.OemFilesSupported)
							{
								hexZipFilePath = sharedHexFilename;
							}

							var chipConfigIds = new List<string>();
							foreach (IChip chip in pi.AllChips)
							{
								uint chipId = p.ConfigState.ComputeChipUserConfigIdCrc(chip, true);
								chipConfigIds.Add(String.Format("0x{0:X8}", chipId));
							}

							string deviceLabel = String.Format("{0} ({1})", pi.NameWithoutAddress, addresses);
							var md5Text = new StringBuilder();
							for (int i = 0; i < oemStreamMd5Hash.Length; i++)
							{
								md5Text.Append(oemStreamMd5Hash[i].ToString("X2"));
							}
							string configIdText = String.Join("_", chipConfigIds.ToArray());

							tableRows.Add(new List<string>(new string[] { deviceLabel, configIdText, String.Format("0x{0:X8}", dpCrc32), String.Format("{0}", hexZipFilePath) }));
							tableRows.Add(new List<string>(new string[] { "", "", String.Format("MD5: {0}", md5Text.ToString()), "" }));
							tableRows.Add(new List<string>(new string[] { "", "", "", "" }));
						}
					}

					if (containsNonOemChips)
					{
						swManifest.WriteLine("Some devices do not support OEM programming files, see ReadMe.txt.");
					}

					AsciiTextTable table = AsciiTextTable.Create(tableHeaders, tableRows);
					swManifest.Write(table.ToString());
					swManifest.WriteLine();
					swManifest.Flush();
					manifestStream.Seek(0, SeekOrigin.Begin);
					Linear.Common.Utilities.Utils.PutZipFileEntry(zos, Path.Combine(oemFilesFolder, "Manifest.txt"), manifestStream);

					if (!containsNonOemChips)
					{
						MemoryStream ictStream = new MemoryStream();
						using (StreamWriter swIct = new StreamWriter(ictStream))
						{
							Linear.Common.ObjectFactory.GetInstance<IProjectRepository>().ExportProjectToICTProgrammingHexStream(p, swIct);
							swIct.Flush();
							ictStream.Seek(0, SeekOrigin.Begin);
							Linear.Common.Utilities.Utils.PutZipFileEntry(zos, hexFileStoreFolder, ictStream);
						}
					}
				}

				using (StreamWriter swTxtFile = new StreamWriter(serialInfoStream))
				{
					foreach (ChipContentsInfo pcInfo in chipFilesInfoByProjectItem.Values)
					{
						buildSerialInfo.AppendFormat("{0},{1},{2},{3},{4},{5}\r\n", pcInfo.Name, pcInfo.ModelNum, pcInfo.SevenBitAddr, pcInfo.SlCrc, pcInfo.DpCrc32, pcInfo.ConfigId);
						buildSerialInfo.AppendFormat("{0},\r\n", pcInfo.SlZipFilePath);
						buildSerialInfo.AppendFormat("{0},\r\n", pcInfo.OemZipFilePath);
					}
					buildSerialInfo.AppendFormat("END\r\n");
					swTxtFile.Write(buildSerialInfo.ToString());
					swTxtFile.Flush();
					serialInfoStream.Seek(0, SeekOrigin.Begin);
					Linear.Common.Utilities.Utils.PutZipFileEntry(zos, "SerialInfo.CSV", serialInfoStream);
				}
				zos.Finish();
				zos.Close();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ExportProjectToProgrammingRecipeFile(global::PRINOMEX.Persistence.PersistedProject p)
		{
			using (StreamWriter sw = new StreamWriter(p.Filename, false))
			{
				writeProgrammingRecipeFileHeader(sw, AppPreferences.Instance.SingleSupportedMfrType);
				writeChipProgrammingRecipeInfo(sw, p.Hierarchy.AllChips[0], p);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RecordHeader GetEventRecord(eEventId id)
		{
			return new RecordEvent((ushort)id);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		RecordHeader GetSerialNumberRecord()
		{
			return new RecordVariableMetaData(1, new byte[] { 0x00, 0x00 });
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public IEnumerable<RecordHeader> GetSystemBaseAddressRecords(IPersistedProjectHierarchy hierarchy, IProjectItem projectItem, bool isICTFile)
		{
			List<byte> bytesForPec = new List<byte>();
			bytesForPec.Add(PmBusCommandCode.MfrAlgoSelect6);
			bytesForPec.Add((byte)(isICTFile ? 0x02 : 0x03));
			if ((isICTFile) || (hierarchy.AllProjectItems.Count() == 1))
			{
				// only output one record.
				yield return new RecordVariableMetaData((ushort)RecordUserVariable.BusArchitectureRecord, new byte[] { (projectItem != null ? projectItem.AllChips.First().Address : hierarchy.AllChips.First().Address).SevenBitAddress, 0x03 });
			}
			else
			{
				yield return new RecordVariableMetaData((ushort)RecordUserVariable.UnknownArchitectureRecord, new byte[] { 0xFF, 0xFF });
				// output a chip location description per chip
				foreach (IChipStructurePersistence chip in hierarchy.AllChips)
				{
					var subchip = chip;
					if (null != subchip)
					{
						if (subchip.DevicePages.Length > 1)
						{
							yield return this.GetSystemBaseAddressMetaRecord(subchip.Address.SevenBitAddress);
						}
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RecordHeader GetSystemBaseAddressMetaRecord(byte baseAddress)
		{
			List<byte> bytesForPec = new List<byte>();
			bytesForPec.Add(0xB6);
			bytesForPec.Add(0xE6);
			bytesForPec.Add(baseAddress);
			byte bPec = PECCalc.Instance.GetTxPEC(bytesForPec.ToArray());
			return new RecordVariableMetaData(0, new byte[] { baseAddress, bPec });
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ExportProjectToICTProgrammingHexFile(global::PRINOMEX.Persistence.PersistedProject p)
		{
			using (StreamWriter sw = new StreamWriter(p.Filename))
			{
				ExportProjectToICTProgrammingHexFile(p, sw, true, null);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ExportProjectToOEMProgrammingHexStream(PersistedProject p, IProjectItem projectItem, StreamWriter sw)
		{
			ExportProjectToICTProgrammingHexFile(p, sw, false, projectItem);
		}

		#endregion
	}
}
