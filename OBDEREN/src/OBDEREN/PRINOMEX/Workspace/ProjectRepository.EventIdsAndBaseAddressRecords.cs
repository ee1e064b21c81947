/*
 * Declares the event ids, metadata ids and persisted-project version numbers used by
 * ProjectRepository. It also defines a lazily evaluated sequence that decides which system base
 * address records a project produces. The caller sets that sequence's public fields before
 * enumerating it, and it yields at most two records. LtprodLineInfo parses one comma-separated
 * text line, finding each column by its header name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols;
using Linear.Common;
using System.Text.RegularExpressions;
using Linear.common.mh.LabInterfaces.Records;
using Newtonsoft.Json;
using Linear.Common.Protocols;
using Linear.Common.Interfaces;

namespace OBDEREN.PRINOMEX.Workspace
{
	public partial class ProjectRepository : IProjectRepository
	{
		#region Events
		public enum eEventId
		{
			BEFORE_BEGIN = 0,
			SYSTEM_BEFORE_PROGRAM = 1,
			SYSTEM_BEFORE_VERIFY = 2,
			AFTER_DONE = 3,
			SYSTEM_AFTER_VERIFY = 4,
			BEFORE_INSYSTEM_PROGRAMMING_BEGIN = 0x10, // 16 decimal
			INSYSTEM_CHIP_BEFORE_PROGRAM, // 17
			/// <summary>
			/// Implicit numbering continues from 17, giving 18, 19 and 20 for the next three
			/// members.
			/// </summary>
			INSYSTEM_CHIP_BEFORE_VERIFY,
			INSYSTEM_CHIP_AFTER_VERIFY,
			INSYSTEM_CHIP_AFTER_PROGRAM,
		}
		#endregion

		public enum eMetaDataId
		{
			SYSTEM_BASE_ADDRESS = 0,
			SERIAL_NUMBER_HOLDER = 1,
		}

		public enum ePersistedProjectVersion
		{
			V1 = 0x4000,
			V2 = 0x4001,
			V3 = 0x4002,
		}

		/// <summary>
		/// Nothing runs until enumeration, so the fields are read at that moment, not when they are
		/// assigned.
		/// </summary>
		private sealed class SystemBaseAddressRecords : IEnumerable<RecordHeader>
		{
			public bool isICTFile;
			public IProjectItem projectItem;
			public ProjectRepository repository;
			public IPersistedProjectHierarchy hierarchy;

			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<RecordHeader>)this).GetEnumerator();
			}
			IEnumerator<RecordHeader> IEnumerable<RecordHeader>.GetEnumerator()
			{
				// A multi-chip assembly outside an ICT file yields one record with a fixed address
				// and nothing more.
				if ((isICTFile == false) && (projectItem != null) && projectItem.IsMultiChipAssembly)
				{
					yield return this.repository.GetSystemBaseAddressMetaRecord(0x5C);
					yield break;
				}

				// A file that is neither ICT nor multi-chip yields no records.
				if (!this.isICTFile)
				{
					yield break;
				}

				byte? managerBaseAddress = this.hierarchy.GetCommonBaseAddress(true);
				byte? controllerBaseAddress = this.hierarchy.GetCommonBaseAddress(false);

				bool anyManagers = this.hierarchy.AnyBaseProgrammableManagers;
				bool anyControllers = this.hierarchy.AnyBaseProgrammableControllers;

				bool hasManagerAddress = managerBaseAddress.HasValue;
				bool hasControllerAddress = controllerBaseAddress.HasValue;

				// A single shared record is used only when each device kind present has an
				// address. When both kinds are present, the two addresses must also be equal. If
				// there are neither managers nor controllers, this stays false.
				bool useCommonAddress = false;
				bool managersOnly = anyManagers && !anyControllers;
				bool controllersOnly = anyControllers && !anyManagers;

				if (managersOnly)
				{
					useCommonAddress = hasManagerAddress;
				}
				else if (controllersOnly)
				{
					useCommonAddress = hasControllerAddress;
				}
				else if (anyManagers && anyControllers)
				{
					useCommonAddress = hasControllerAddress && hasManagerAddress && managerBaseAddress.Value == controllerBaseAddress.Value;
				}

				if (useCommonAddress)
				{
					byte baseAddress = 0;
					// Both addresses are equal when both kinds exist, so preferring the manager
					// value only matters for picking which nullable to read.
					if (anyManagers)
					{
						baseAddress = managerBaseAddress.Value;
					}
					else
					{
						baseAddress = controllerBaseAddress.Value;
					}
					yield return this.repository.GetSystemBaseAddressMetaRecord(baseAddress);
					yield break;
				}

				// Example: with manager 0x20 and controller 0x30, the common path is skipped. This
				// yields a meta record for 0x20, and the next block yields a write for 0x30.
				if ((anyManagers && hasManagerAddress) || (controllersOnly && hasControllerAddress))
				{
					yield return this.repository.GetSystemBaseAddressMetaRecord(managerBaseAddress.Value);
				}

				if (hasControllerAddress && hasManagerAddress)
				{
					// Writes the controller base address through the MFR_I2C_BASE_ADDRESS command
					// as a separate record.
					yield return this.repository.writeByteToWriteWordWithPec(0x5A, OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN.CommandByte, controllerBaseAddress.Value);
				}
			}
		}

		private partial class LtprodLineInfo : TextLineBase
		{
			/// <summary>
			/// Finds columns by header name. A required header that is missing gives index -1, and
			/// the array access throws. The split does not handle quoted commas.
			/// </summary>
			public LtprodLineInfo(string line, List<string> headerFields)
			{
				// Not anchored, so the first "P" followed by digits anywhere in the PAGE field
				// counts. "P3" gives page 3, and no match gives -1.
				regexPage = new Regex("P(\\d+)");

				string[] strArray = line.Split(',');
				Match match = regexPage.Match(strArray[headerFields.IndexOf("PAGE")]);
				if (match.Success)
				{
					Page = Convert.ToInt16(match.Groups[1].Value);
				}
				else
				{
					Page = -1;
				}
				// The text must name an eWriteProtocol member; otherwise Enum.Parse throws.
				WriteProtocol = (eWriteProtocol)Enum.Parse(typeof(eWriteProtocol), strArray[headerFields.IndexOf("WRITE_PROTOCOL")]);
				CmdId = Convert.ToUInt16(strArray[headerFields.IndexOf("COMMAND")], 16);
				// COMMAND and CHIP_ID are read as hex. A missing CHIP_ID column yields 0.
				ChipId = headerFields.Contains("CHIP_ID") ? Convert.ToByte(strArray[headerFields.IndexOf("CHIP_ID")], 16) : (byte)0;
				setDataFromString(strArray[headerFields.IndexOf("DATA")]);
			}
		}
	}
}
