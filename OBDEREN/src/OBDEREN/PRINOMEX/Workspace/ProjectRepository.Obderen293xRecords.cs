/*
 * Builds ordered lists of PMBus records in a RecordManager that program or verify device
 * configuration taken from a persisted project. Each method reads the chip-level property bag
 * (page 0 of the chip) and, for paged devices, each page's bag, then appends read-expected, write,
 * modify, send-byte, delay or poll records addressed by the chip's seven-bit address. Programming
 * methods unlock write protection first, write the stored values, write the protection value back
 * and send a store command. Verify methods append reads whose expected values come from the same
 * bags. The order of AddRecord calls fixes the order of the records in the manager, so reordering
 * steps changes the device sequence.
 */
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;
using Linear.Common.Protocols.Pmbus;
using Linear.common.mh.LabInterfaces.Records;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Workspace
{
	public partial class ProjectRepository : IProjectRepository
	{
		/// <summary>
		/// Appends a pollAck record, then expected-value reads for chip-global values, then
		/// per-page reads for page values. A chip-global value qualifies when its command is global
		/// and the value is either a special writable register or stored in EEPROM. MFR_SPARE1 is
		/// excluded at both levels. A value whose command has neither 1 nor 2 data bytes gets no
		/// record.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendObderen2978VerifyRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip)
		{
			// Page 0 of the chip's id is where the chip-level values live.
			PagePropertyBag bag = p.ConfigState.GetBag(new PageRef(chip.ChipId, 0));
			byte sevenBitAddress = chip.Address.SevenBitAddress;
			int deviceAddress = sevenBitAddress;
			recordManager.AddRecord(pollAck(sevenBitAddress));
			foreach (FieldValuePair sortedCurrentWritableValue in bag.SortedCurrentWritableValues)
			{
				bool verify = false;
				if (sortedCurrentWritableValue.PmbusCommand.Global && sortedCurrentWritableValue.IsSpecialWritableRegister)
				{
					verify = true;
				}
				else if (sortedCurrentWritableValue.PmbusCommand.Global && sortedCurrentWritableValue.IsStoredInEEPROM)
				{
					verify = true;
				}
				// MFR_SPARE1 is skipped even when one of the checks above marked it for
				// verification.
				if (verify && !sortedCurrentWritableValue.PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE1_OBDEREN2978))
				{
					// The record type follows the command size: 1 byte gives a byte read of
					// ByteValue, and 2 bytes gives a word read of the whole word.
					if (sortedCurrentWritableValue.PmbusCommand.NumDataBytes == 1)
					{
						RecordHeader record = new RecordPMBusReadByteExpectedNoPEC(deviceAddress, sortedCurrentWritableValue.PmbusCommand.CommandByte, sortedCurrentWritableValue.CurrentValue.ByteValue);
						recordManager.AddRecord(record);
					}
					else if (sortedCurrentWritableValue.PmbusCommand.NumDataBytes == 2)
					{
						recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPEC(deviceAddress, sortedCurrentWritableValue.PmbusCommand.CommandByte, sortedCurrentWritableValue.CurrentValue.WordValue.EntireWord));
					}
				}
			}
			// Each device page is handled as a block: a page selection record first, then that
			// page's reads.
			foreach (IPageStructurePersistence devicePage in chip.DevicePages)
			{
				PagePropertyBag pageBag = p.ConfigState.GetBag(devicePage.PageRef);
				// The cast to byte truncates page numbers above 255.
				byte pageNum = (byte)devicePage.PageRef.PageNum;
				// This record carries command 0 and the page number, and must come before the
				// page's reads so they are tied to this page.
				recordManager.AddRecord(writeByteToWriteWordWithPec((byte)deviceAddress, 0, pageNum));
				foreach (FieldValuePair pageValue in pageBag.SortedCurrentWritableValues)
				{
					// Only non-global values stored in EEPROM are checked per page; global values
					// were already handled in the chip-level loop.
					if (!pageValue.PmbusCommand.Global && pageValue.IsStoredInEEPROM && !pageValue.PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE1_OBDEREN2978))
					{
						if (pageValue.PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN))
						{
							// MFR_DAC is skipped when obderen2978PageDacWritable returns false;
							// otherwise it falls through to the normal size-based read below.
							if (!obderen2978PageDacWritable(pageBag))
							{
								continue;
							}
						}
						else if (pageValue.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2978))
						{
							// For MFR_CONFIG, the expected value comes from
							// obderen2978PageGetExpectedMfrConfigValue instead of the stored
							// current value, and it is always read as a word. The continue stops a
							// second, size-based record for it.
							ushort expectedMfrConfig = obderen2978PageGetExpectedMfrConfigValue(pageBag);
							recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPEC(deviceAddress, pageValue.PmbusCommand.CommandByte, expectedMfrConfig));
							continue;
						}
						if (pageValue.PmbusCommand.NumDataBytes == 1)
						{
							RecordHeader pageRecord = new RecordPMBusReadByteExpectedNoPEC(deviceAddress, pageValue.PmbusCommand.CommandByte, pageValue.CurrentValue.ByteValue);
							recordManager.AddRecord(pageRecord);
						}
						else if (pageValue.PmbusCommand.NumDataBytes == 2)
						{
							recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPEC(deviceAddress, pageValue.PmbusCommand.CommandByte, pageValue.CurrentValue.WordValue.EntireWord));
						}
					}
				}
			}
		}

		/// <summary>
		/// Splits each ushort into two bytes, low byte first, so the output is twice as long. For
		/// example, {0x1234, 0xABCD} becomes {0x34, 0x12, 0xCD, 0xAB}, and an empty input gives an
		/// empty array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private byte[] ushortToByteArray(ushort[] ushortArray)
		{
			byte[] array = new byte[ushortArray.Length * 2];
			for (int i = 0; i < ushortArray.Length; i++)
			{
				array[i * 2] = (byte)(ushortArray[i] & 0xFF);
				// The high byte is masked and then shifted down: 0x1234 & 0xFF00 = 0x1200, and
				// 0x1200 >> 8 = 0x12.
				array[i * 2 + 1] = (byte)((ushortArray[i] & 0xFF00) >> 8);
			}
			return array;
		}

		/// <summary>
		/// Converts the NVM words to bytes with ushortToByteArray and passes them to
		/// AddLoadUserRecords. The packing code mask passed along is chosen from the chip's
		/// MfrType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendNvmBlockProgramRecords(ushort[] nvmData, ushort packingCode, RecordManager manager, PersistedProject project, IChipStructurePersistence persistence)
		{
			ushort packingCodeMaskforChipType = getPackingCodeMaskforChipType(persistence.ChipInfo.MfrType);
			manager.AddLoadUserRecords(ushortToByteArray(nvmData), persistence.Address.SevenBitAddress, packingCode, packingCodeMaskforChipType, false);
		}

		/// <summary>
		/// Works the same as appendNvmBlockProgramRecords but calls the Lt71xx variant, which also
		/// receives eraseNvm.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendNvmBlockProgramRecordsLt71xx(ushort[] nvmData, ushort packingCode, RecordManager manager, PersistedProject project, IChipStructurePersistence persistence, bool eraseNvm)
		{
			ushort packingCodeMaskforChipType = getPackingCodeMaskforChipType(persistence.ChipInfo.MfrType);
			manager.AddLoadUserRecordsLt71xx(ushortToByteArray(nvmData), persistence.Address.SevenBitAddress, packingCode, packingCodeMaskforChipType, false, eraseNvm);
		}

		/// <summary>
		/// Modifies the write-protect word, then writes every other EEPROM-stored chip value as a
		/// whole word, whatever its NumDataBytes. After that it writes the write-protect current
		/// value and finally sends STORE_USER.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendOBDEREN293xProgrammingRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip)
		{
			PagePropertyBag bag = p.ConfigState.GetBag(new PageRef(chip.ChipId, 0));
			byte sevenBitAddress = chip.Address.SevenBitAddress;
			int deviceAddress = sevenBitAddress;
			// The write-protect value is fetched here so it can be excluded from the loop and
			// written on its own after all other values.
			FieldValuePair fieldValue = bag.GetFieldValue(CltPmbusCommand.WRITE_PROTECT_OBDEREN2933.Command);
			recordManager.AddRecord(new RecordPMBusModifyWord(deviceAddress, fieldValue.PmbusCommand.CommandByte, false, 0, 1));
			foreach (FieldValuePair sortedCurrentWritableValue in bag.SortedCurrentWritableValues)
			{
				if (!sortedCurrentWritableValue.PmbusCommand.Equals(CltPmbusCommand.WRITE_PROTECT_OBDEREN2933) && sortedCurrentWritableValue.IsStoredInEEPROM)
				{
					recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(deviceAddress, sortedCurrentWritableValue.PmbusCommand.CommandByte, sortedCurrentWritableValue.CurrentValue.WordValue.EntireWord));
				}
			}
			// Write protect is the last write before the store command, so every earlier write
			// happens before it takes its configured value.
			recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(deviceAddress, fieldValue.PmbusCommand.CommandByte, fieldValue.CurrentValue.WordValue.EntireWord));
			recordManager.AddRecord(new RecordPMBusSendByteNoPEC(sevenBitAddress, CltPmbusCommand.STORE_USER_OBDEREN2933.CommandByte));
		}

		/// <summary>
		/// This overload and the next two resolve the chip's page-0 bag and seven-bit address, then
		/// forward to the bag-based overloads below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendOBDEREN2937ProgrammingRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip)
		{
			appendOBDEREN2937ProgrammingRecords(recordManager, p.ConfigState.GetBag(new PageRef(chip.ChipId, 0)), chip.Address.SevenBitAddress);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendObderen2937RecordsGotoGroundState(RecordManager recordManager, PersistedProject persistedProject, IChipStructurePersistence chip)
		{
			appendObderen2937RecordsGotoGroundState(recordManager, persistedProject.ConfigState.GetBag(new PageRef(chip.ChipId, 0)), chip.Address.SevenBitAddress);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendOBDEREN2937VerifyRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip)
		{
			appendOBDEREN2937VerifyRecords(recordManager, p.ConfigState.GetBag(new PageRef(chip.ChipId, 0)), chip.Address.SevenBitAddress);
		}

		/// <summary>
		/// Shared opening sequence for both 2937 programming and verify, so both start from the
		/// same device state. It modifies the write-protection word, then issues fixed writes,
		/// modifies and a send byte to literal command bytes. It ends with a masked read of command
		/// 40 with expected value 0 and mask 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendObderen2937RecordsGotoGroundState(RecordManager recordManager, PagePropertyBag chipBag, int deviceAddress)
		{
			FieldValuePair fieldValue = chipBag.GetFieldValue(CltPmbusCommand.WRITE_PROTECTION_OBDEREN2937.Command);
			recordManager.AddRecord(new RecordPMBusModifyWord(deviceAddress, fieldValue.PmbusCommand.CommandByte, false, 0, 1));
			recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(deviceAddress, 42, 0));
			recordManager.AddRecord(new RecordPMBusModifyWord(deviceAddress, 35, false, 0, 256));
			recordManager.AddRecord(new RecordPMBusModifyWord(deviceAddress, 35, false, 0, 24));
			recordManager.AddRecord(new RecordPMBusModifyWord(deviceAddress, 2, false, 8, 28));
			recordManager.AddRecord(new RecordPMBusSendByteNoPEC(deviceAddress, 46));
			recordManager.AddRecord(new RecordPMBusReadWordExpectedMaskNoPEC(deviceAddress, 40, 0, 0));
		}

		/// <summary>
		/// Checks the device ID first with a full 0xFFFF mask, then appends the ground-state
		/// sequence. Next it writes each EEPROM-stored value masked by its VerificationMask.
		/// WRITE_PROTECTION and ON_OFF_CONTROL are held back and written last, followed by
		/// STORE_USER_ALL and a poll until the device acknowledges.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendOBDEREN2937ProgrammingRecords(RecordManager recordManager, PagePropertyBag chipBag, int deviceAddress)
		{
			recordManager.AddRecord(new RecordPMBusReadWordExpectedMaskNoPEC(deviceAddress, CltPmbusCommand.DEVICE_ID_OBDEREN2937.CommandByte, 10551, ushort.MaxValue));
			appendObderen2937RecordsGotoGroundState(recordManager, chipBag, deviceAddress);
			foreach (FieldValuePair sortedCurrentWritableValue in chipBag.SortedCurrentWritableValues)
			{
				if (sortedCurrentWritableValue.PmbusCommand.Equals(CltPmbusCommand.WRITE_PROTECTION_OBDEREN2937) || sortedCurrentWritableValue.PmbusCommand.Equals(CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937))
				{
					Trace.WriteLine(string.Format("{0} [{1:X02}h] will be written separately", sortedCurrentWritableValue.PmbusCommand.Name, sortedCurrentWritableValue.PmbusCommand.CommandByte));
				}
				else if (!sortedCurrentWritableValue.IsStoredInEEPROM)
				{
					Trace.WriteLine(string.Format("{0} [{1:X02}h] is not stored in E2PROM", sortedCurrentWritableValue.PmbusCommand.Name, sortedCurrentWritableValue.PmbusCommand.CommandByte));
				}
				else
				{
					Trace.WriteLine(string.Format("{0} [{1:X02}h] is stored in E2PROM", sortedCurrentWritableValue.PmbusCommand.Name, sortedCurrentWritableValue.PmbusCommand.CommandByte));
					// Only the bits in VerificationMask are written. For example, a current value
					// of 0x1234 with mask 0x00FF writes 0x0034.
					recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(deviceAddress, sortedCurrentWritableValue.PmbusCommand.CommandByte, (ushort)(sortedCurrentWritableValue.CurrentValue.WordValue.EntireWord & sortedCurrentWritableValue.VerificationMask)));
				}
			}
			Trace.WriteLine(string.Format("{0} [{1:X02}h] is stored in E2PROM", CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937.Name, CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937.CommandByte));
			// The held-back values use literal command bytes, 2 here and 0 below, rather than the
			// CommandByte of the commands named in the trace lines.
			recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(deviceAddress, 2, (ushort)(chipBag.GetFieldValue(CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937.Command).CurrentValue.WordValue.EntireWord & chipBag.GetFieldValue(CltPmbusCommand.ON_OFF_CONTROL_OBDEREN2937.Command).VerificationMask)));
			Trace.WriteLine(string.Format("{0} [{1:X02}h] is stored in E2PROM", CltPmbusCommand.WRITE_PROTECTION_OBDEREN2937.Name, CltPmbusCommand.WRITE_PROTECTION_OBDEREN2937.CommandByte));
			recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(deviceAddress, 0, (ushort)(chipBag.GetFieldValue(CltPmbusCommand.WRITE_PROTECTION_OBDEREN2937.Command).CurrentValue.WordValue.EntireWord & chipBag.GetFieldValue(CltPmbusCommand.WRITE_PROTECTION_OBDEREN2937.Command).VerificationMask)));
			recordManager.AddRecord(new RecordPMBusSendByteNoPEC(deviceAddress, CltPmbusCommand.STORE_USER_ALL_OBDEREN2937.CommandByte));
			// After the store, the device ID command is polled with the argument 3000 before any
			// later record.
			recordManager.AddRecord(new RecordPMBusPollUntilACK(deviceAddress, CltPmbusCommand.DEVICE_ID_OBDEREN2937.CommandByte, 3000));
		}

		/// <summary>
		/// Checks the device ID, appends the ground-state sequence, then sends RESTORE_USER_ALL and
		/// polls for acknowledge. After that it reads back each EEPROM-stored value with its
		/// VerificationMask. The expected value passed is the unmasked current word, unlike the
		/// masked word written during programming.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendOBDEREN2937VerifyRecords(RecordManager recordManager, PagePropertyBag chipBag, int deviceAddress)
		{
			recordManager.AddRecord(new RecordPMBusReadWordExpectedMaskNoPEC(deviceAddress, CltPmbusCommand.DEVICE_ID_OBDEREN2937.CommandByte, 10551, ushort.MaxValue));
			appendObderen2937RecordsGotoGroundState(recordManager, chipBag, deviceAddress);
			recordManager.AddRecord(new RecordPMBusSendByteNoPEC(deviceAddress, CltPmbusCommand.RESTORE_USER_ALL_OBDEREN2937.CommandByte));
			recordManager.AddRecord(new RecordPMBusPollUntilACK(deviceAddress, CltPmbusCommand.DEVICE_ID_OBDEREN2937.CommandByte, 3000));
			foreach (FieldValuePair sortedCurrentWritableValue in chipBag.SortedCurrentWritableValues)
			{
				if (sortedCurrentWritableValue.IsStoredInEEPROM)
				{
					Trace.WriteLine(string.Format("{0} [{1:X04}h] with mask will be written to EEPROM after store all and restore all", sortedCurrentWritableValue.PmbusCommand.Name, sortedCurrentWritableValue.VerificationMask));
					// VerificationMask is narrowed to ushort for the record.
					recordManager.AddRecord(new RecordPMBusReadWordExpectedMaskNoPEC(deviceAddress, sortedCurrentWritableValue.PmbusCommand.CommandByte, sortedCurrentWritableValue.CurrentValue.WordValue.EntireWord, (ushort)sortedCurrentWritableValue.VerificationMask));
				}
			}
		}

		/// <summary>
		/// Appends a masked word read for every EEPROM-stored chip-level value. No unlock,
		/// ground-state or restore records are added first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendOBDEREN293xVerifyRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip)
		{
			PagePropertyBag bag = p.ConfigState.GetBag(new PageRef(chip.ChipId, 0));
			int sevenBitAddress = chip.Address.SevenBitAddress;
			foreach (FieldValuePair sortedCurrentWritableValue in bag.SortedCurrentWritableValues)
			{
				if (sortedCurrentWritableValue.IsStoredInEEPROM)
				{
					recordManager.AddRecord(new RecordPMBusReadWordExpectedMaskNoPEC(sevenBitAddress, sortedCurrentWritableValue.PmbusCommand.CommandByte, sortedCurrentWritableValue.CurrentValue.WordValue.EntireWord, (ushort)sortedCurrentWritableValue.VerificationMask));
				}
			}
		}

		/// <summary>
		/// Writes 174 to command 76 and reads it back, then writes 0 to the two EE log commands.
		/// Each chip value is then copied to its EE counterpart command, and 0 is written to
		/// commands 76 through 79 at the end. Every write is followed by a RecordDelay of 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendObderen4282ProgramRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip)
		{
			PagePropertyBag bag = p.ConfigState.GetBag(new PageRef(chip.ChipId, 0));
			int sevenBitAddress = chip.Address.SevenBitAddress;
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, 76, 174));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusReadByteExpectedNoPEC(sevenBitAddress, 76, 174));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, CltPmbusCommand.EE_ADC_ALERT_LOG_OBDEREN4281__SLASH__2.CommandByte, 0));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, CltPmbusCommand.EE_FAULT_LOG_OBDEREN4281__SLASH__2.CommandByte, 0));
			recordManager.AddRecord(new RecordDelay(5));
			// Uses AllCurrentValues rather than the sorted writable list, so status values must be
			// filtered out explicitly.
			foreach (FieldValuePair allCurrentValue in bag.AllCurrentValues)
			{
				if (!allCurrentValue.IsStatus && !allCurrentValue.PmbusCommand.Equals(CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2) && !allCurrentValue.PmbusCommand.Equals(CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2))
				{
					// The command number is cast to eObderen4282Command, so the two numberings
					// must line up. A command with no EE counterpart returns NO_COMMAND and is
					// skipped.
					eObderen4282Command eeCommand = CommandUtil.GetEECommand((eObderen4282Command)(int)allCurrentValue.PmbusCommand.Command);
					if (eeCommand != eObderen4282Command.NO_COMMAND)
					{
						// The EE command is looked up by its enum name string.
						CltPmbusCommand command = CltPmbusCommand.GetCommand(eeCommand.ToString());
						if (command.NumDataBytes == 1)
						{
							recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, command.CommandByte, allCurrentValue.CurrentValue.ByteValue));
							recordManager.AddRecord(new RecordDelay(5));
						}
						else if (command.NumDataBytes == 2)
						{
							// A two-byte value is split into two byte writes: the high byte goes
							// to the command byte, and the low byte goes to the next one. For
							// example, 0x1234 with command byte 0x20 writes 0x12 to 0x20 and then
							// 0x34 to 0x21.
							recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, command.CommandByte, allCurrentValue.CurrentValue.WordValue.HighByte));
							recordManager.AddRecord(new RecordDelay(5));
							recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, (byte)(command.CommandByte + 1), allCurrentValue.CurrentValue.WordValue.LowByte));
							recordManager.AddRecord(new RecordDelay(5));
						}
						else
						{
							// Any other size throws, after the earlier records have already been
							// appended.
							throw new NotImplementedException();
						}
					}
				}
			}
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, 76, 0));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, 77, 0));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, 78, 0));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, 79, 0));
			recordManager.AddRecord(new RecordDelay(5));
		}
	}
}
