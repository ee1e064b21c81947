/*
 * Turns one chip's stored project configuration into an ordered list of programming records on a
 * RecordManager, with one builder each for the 4284, 2978 and Ltp88xx families. Each builder reads
 * current field values from PagePropertyBags, which it fetches from p.ConfigState by PageRef (chip
 * id plus page number). It then chooses which fields to write and emits write, read, delay, poll
 * and store records addressed to the chip's seven-bit address. The 2978 builder calls two page
 * helpers to decide DAC handling. The Ltp88xx builder walks the fixed code list from
 * getLtp88xxCommands. No bus traffic happens here, so the order of the AddRecord calls is the
 * order of the resulting records.
 */
using System;
using System.Runtime.CompilerServices;
using Linear.Common.Protocols.Pmbus;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.common.mh.LabInterfaces.Records;
using Linear.Common.PmbusNumLib;
using PRINOMEX.Persistence;
using PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.Workspace {
	public partial class ProjectRepository :IProjectRepository {
		/// <summary>
		/// Builds the 4284 sequence from page 0 only. It writes 0xAE to 0xE9, delays, and adds a
		/// read record expecting 0xAE back. It then writes every data byte of each non-status field
		/// that has an EEPROM command, one byte per write, each followed by RecordDelay(5). So a
		/// 2-byte field yields four records and an N-byte block yields 2N records. It ends by
		/// zeroing 0xE9 through 0xEF.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendObderen4284ProgramRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip) {
			PagePropertyBag bag = p.ConfigState.GetBag(new PageRef(chip.ChipId, 0x00));
			byte chipAddress = chip.Address.SevenBitAddress;
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, 0xE9, 0xAE));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusReadByteExpectedNoPEC(chipAddress, 0xE9, 0xAE));
			foreach(FieldValuePair fieldValuePair in bag.AllCurrentValues) {
				if(!fieldValuePair.IsStatus) {
					// The field's command code is cast to eObderen4284Command before mapping, and
					// a NO_COMMAND result drops the field.
					eObderen4284Command c = CommandUtil.GetEECommand((eObderen4284Command)fieldValuePair.PmbusCommand.Command);
					if(c != eObderen4284Command.NO_COMMAND) {//Not EEPROM store commands.
						// The lookup goes through the enum member's name, so eObderen4284Command
						// names and CltPmbusCommand names have to agree.
						CltPmbusCommand theCommand = CltPmbusCommand.GetCommand(c.ToString());
						if(theCommand.NumDataBytes == 1) {
							recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, theCommand.CommandByte, fieldValuePair.CurrentValue.ByteValue));
							recordManager.AddRecord(new RecordDelay(5));
						}
						else if(theCommand.NumDataBytes == 2) {
							int wordValue = fieldValuePair.CurrentValue.WordValue.EntireWord;
							// A word is split over two consecutive command bytes, high byte first.
							// For example, 0x1234 at command 0x20 writes 0x12 to 0x20 and then
							// 0x34 to 0x21.
							recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, theCommand.CommandByte, fieldValuePair.CurrentValue.WordValue.HighByte));
							recordManager.AddRecord(new RecordDelay(5));
							recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, (byte)(theCommand.CommandByte + 1), fieldValuePair.CurrentValue.WordValue.LowByte));
							recordManager.AddRecord(new RecordDelay(5));
						}
						else if(theCommand.NumDataBytes > 2) {
							// The loop length comes from the block's own length, not from
							// NumDataBytes. Three bytes at command 0x40 go to 0x40, 0x41 and 0x42
							// in order.
							byte[] blockValue = fieldValuePair.CurrentValue.ByteBlockValue;
							for(int j = 0; j < blockValue.Length; j++) {
								recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(
								                                                      chipAddress,
								                                                      (byte)(theCommand.CommandByte + j),
								                                                      blockValue[j]));
								recordManager.AddRecord(new RecordDelay(5));
							}
						}
						else {
							// A NumDataBytes of zero or less ends the whole build with
							// NotImplementedException.
							throw new NotImplementedException();
						}
					}
				}
			}
			// Closing writes of zero to 0xE9 through 0xEF, each with its delay. 0xE9 is the same
			// register that received 0xAE at the start.
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, 0xE9, 0x00));
			recordManager.AddRecord(new RecordDelay(0x05));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, 0xEA, 0x00));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, 0xEB, 0x00));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, 0xEC, 0x00));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, 0xED, 0x00));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, 0xEE, 0x00));
			recordManager.AddRecord(new RecordDelay(5));
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, 0xEF, 0x00));
			recordManager.AddRecord(new RecordDelay(5));
		}

		/// <summary>
		/// Builds the 2978 sequence in phases: unprotect and store the fault log; set
		/// MFR_CONFIG_ALL and fixed VIN limits; preset every page; write global fields, then page
		/// fields; write a masked MFR_CONFIG_ALL, the project VIN limits and each ON_OFF_CONFIG;
		/// restore the stored MFR_CONFIG_ALL and WRITE_PROTECT; finish with STORE_USER_ALL. pollAck
		/// records are interleaved between many of these steps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendObderen2978ProgramRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip) {
			CltPmbusCommand globalFaultLogCommand = CltPmbusCommand.MFR_FAULT_LOG_STORE_OBDEREN2978;
			CltPmbusCommand globalConfigCommand = CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978;
			CltPmbusCommand globalVinOffCommand = CltPmbusCommand.VIN_OFF;
			CltPmbusCommand globalVinOnCommand = CltPmbusCommand.VIN_ON;
			PagePropertyBag globalBag = p.ConfigState.GetBag(new PageRef(chip.ChipId, 0));
			byte chipAddress = chip.Address.SevenBitAddress;
			// linearChipAddress holds the same value as chipAddress, and both are used below.
			byte linearChipAddress = chipAddress;
			recordManager.AddRecord(pollAck(chipAddress));
			// In PMBus, WRITE_PROTECT 0x00 permits writes to all commands. The project's own value
			// is written back only after every other write.
			recordManager.AddRecord(writeByteToWriteWordWithPec(chipAddress, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0x00));
			recordManager.AddRecord(pollAck(chipAddress));
			recordManager.AddRecord(sendByteToWriteByteWithPec(chipAddress, globalFaultLogCommand.CommandByte));
			recordManager.AddRecord(pollAck(chipAddress));
			recordManager.AddRecord(writeByteToWriteWordWithPec(chipAddress, globalConfigCommand.CommandByte, 123));//Disable all DACs.
			recordManager.AddRecord(pollAck(chipAddress));
			// Both limits are encoded as LINEAR11 words, a 5-bit exponent with an 11-bit mantissa.
			// The project's VIN_OFF and VIN_ON values replace them later, after MFR_CONFIG_ALL is
			// set again.
			recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(chipAddress, globalVinOffCommand.CommandByte, CltNumberTransforms.FloatingPointToLinearWord5_11(15.0f))); //No undervoltage.
			recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(chipAddress, globalVinOnCommand.CommandByte, CltNumberTransforms.FloatingPointToLinearWord5_11(20.0f)));
			// Selects each page with PAGE (0x00), then writes 18 to ON_OFF_CONFIG (0x02) and 0 to
			// OPERATION (0x01) before any page configuration is written.
			foreach(IPageStructurePersistence page in chip.DevicePages) {
				byte pageNum = (byte)page.PageRef.PageNum;
				recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, 0x00, pageNum));
				recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, 0x02, 18));
				recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, 0x01, 0));
			}
			//Write all global writable commands.
			foreach(FieldValuePair pair in globalBag.SortedCurrentWritableValues) {
				//Have special cases for config and operation.
				bool toProgram = false;
				// The special-writable branch is checked first, so such a register is written even
				// if it appears in the exclusion list below. The excluded commands are either
				// written by this method at fixed points (VIN limits, MFR_CONFIG_ALL,
				// WRITE_PROTECT) or left out of this pass.
				if(pair.PmbusCommand.Global && pair.IsSpecialWritableRegister) {
					toProgram = true;
				}
				else if(pair.PmbusCommand.Global && pair.IsStoredInEEPROM) {
					toProgram = true;
					if(pair.PmbusCommand.Equals(CltPmbusCommand.VIN_OFF) ||
							pair.PmbusCommand.Equals(CltPmbusCommand.VIN_ON) ||
							pair.PmbusCommand.Equals(CltPmbusCommand.VIN_OFF_PAGED) ||
							pair.PmbusCommand.Equals(CltPmbusCommand.VIN_ON_PAGED) ||
							pair.PmbusCommand.Equals(CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN) ||
							pair.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978) ||
							pair.PmbusCommand.Equals(CltPmbusCommand.WRITE_PROTECT) ||
							pair.PmbusCommand.Equals(CltPmbusCommand.MFR_SPARE1_OBDEREN2978)) {
						toProgram = false;
					}
				}
				if(toProgram) {
					// Only 1- and 2-byte fields are written; wider fields are passed over without
					// any record.
					if(pair.PmbusCommand.NumDataBytes == 1) {
						recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, pair.PmbusCommand.CommandByte, pair.CurrentValue.ByteValue));
					}
					else if(pair.PmbusCommand.NumDataBytes == 2) {
						recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(linearChipAddress, pair.PmbusCommand.CommandByte, pair.CurrentValue.WordValue.EntireWord));
					}
				}
			}
			//Write all page commands.
			foreach(IPageStructurePersistence page in chip.DevicePages) {
				byte pageNum = (byte)page.PageRef.PageNum;
				recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, 0x00, pageNum));
				PagePropertyBag pageBag = p.ConfigState.GetBag(page.PageRef);
				// MFR_CONFIG is written for every page from the bag, whatever its value. MFR_DAC
				// is added only when obderen2978PageDacWritable returns true.
				bool dacControlToProgram = obderen2978PageDacWritable(pageBag);
				recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(linearChipAddress, CltPmbusCommand.MFR_CONFIG_OBDEREN2978.CommandByte,
				                                                      pageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.WordValue.EntireWord));
				recordManager.AddRecord(pollAck(chipAddress));
				if(dacControlToProgram) {
					recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(linearChipAddress, CltPmbusCommand.MFR_DAC_OBDEREN.CommandByte, 
					pageBag.GetFieldValue(CltPmbusCommand.MFR_DAC_OBDEREN.Command).CurrentValue.WordValue.EntireWord));
				}
				foreach(FieldValuePair pair in pageBag.SortedCurrentWritableValues) {
					//Have special cases for config and operation.
					bool toProgram = false;
					// Page fields follow the same pattern with the opposite Global test.
					// MFR_CONFIG, MFR_DAC, OPERATION and ON_OFF_CONFIG are excluded because they
					// are written separately, either before this loop or after it.
					if(!pair.PmbusCommand.Global && pair.IsSpecialWritableRegister) {
						toProgram = true;
					}
					else if(!pair.PmbusCommand.Global && !pair.IsReadOnly) {
						toProgram = true;
						if(pair.PmbusCommand.Equals(CltPmbusCommand.MFR_CONFIG_OBDEREN2978) ||
						    pair.PmbusCommand.Equals(CltPmbusCommand.MFR_DAC_OBDEREN)
						   || pair.PmbusCommand.Equals(CltPmbusCommand.OPERATION)
						   || pair.PmbusCommand.Equals(CltPmbusCommand.ON_OFF_CONFIG)) {
							toProgram = false;
						}
					}
					if(toProgram) {
						if(pair.PmbusCommand.NumDataBytes == 1) {
							recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, pair.PmbusCommand.CommandByte, pair.CurrentValue.ByteValue));
						}
						else if(pair.PmbusCommand.NumDataBytes == 2) {
							recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(linearChipAddress, pair.PmbusCommand.CommandByte, pair.CurrentValue.WordValue.EntireWord));
						}
					}
				}
				//Set operation to current value...
				recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, CltPmbusCommand.OPERATION.CommandByte,
				                                                      pageBag.GetFieldValue(CltPmbusCommand.OPERATION.Command).CurrentValue.ByteValue));
			}
			//Write the global vout op settings.
			byte thingHere = (byte)(globalBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Command).CurrentValue.ByteValue & (0x20 | 0x10 | 0x01)); //Remove any exponent overflow from a load. This can and will screw up the writes.
			// The mask keeps bits 0x20, 0x10 and 0x01, then 0x4A is forced on. For example, a
			// stored 0x7F gives 0x31 after the mask and 0x7B (123) after the OR.
			byte truth = (byte)(0x4A | thingHere);
			// This is an interim byte. The bag's unmasked MFR_CONFIG_ALL byte is written again
			// after the ON_OFF_CONFIG pass.
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.CommandByte, truth));
			recordManager.AddRecord(pollAck(chipAddress));
			//Rewrite VIN ON and OFF values
			recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(linearChipAddress, CltPmbusCommand.VIN_OFF.CommandByte,
			                                                      globalBag.GetFieldValue(CltPmbusCommand.VIN_OFF.Command).CurrentValue.WordValue.EntireWord));
			// VIN_OFF and then VIN_ON are written from the bag, each followed by pollAck,
			// replacing the fixed 15.0 and 20.0 values written at the start.
			recordManager.AddRecord(pollAck(chipAddress));
			recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(linearChipAddress, CltPmbusCommand.VIN_ON.CommandByte,
			                                                      globalBag.GetFieldValue(CltPmbusCommand.VIN_ON.Command).CurrentValue.WordValue.EntireWord));
			recordManager.AddRecord(pollAck(chipAddress));
			//Write the on-off-config-s.
			foreach(IPageStructurePersistence page in chip.DevicePages) {
				byte pageNum = (byte)page.PageRef.PageNum;
				recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, 0x00, pageNum));
				PagePropertyBag pageBag = p.ConfigState.GetBag(page.PageRef);
				recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, CltPmbusCommand.ON_OFF_CONFIG.CommandByte,
				                                                      pageBag.GetFieldValue(CltPmbusCommand.ON_OFF_CONFIG.Command).CurrentValue.ByteValue));
			}
			//Rewrite the GBC.
			recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(linearChipAddress, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.CommandByte,
			                                                      globalBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Command).CurrentValue.ByteValue));
			// WRITE_PROTECT goes after every configuration write, and STORE_USER_ALL, which in
			// PMBus copies operating values to user non-volatile memory, goes last.
			recordManager.AddRecord(pollAck(chipAddress));
			//Write write protect.
			recordManager.AddRecord(writeByteToWriteWordWithPec(chipAddress, CltPmbusCommand.WRITE_PROTECT.CommandByte,
			                                                    globalBag.GetFieldValue(CltPmbusCommand.WRITE_PROTECT.Command).CurrentValue.ByteValue));
			recordManager.AddRecord(pollAck(chipAddress));
			recordManager.AddRecord(sendByteToWriteByteWithPec(chipAddress, CltPmbusCommand.STORE_USER_ALL.CommandByte));
		}

		/// <summary>
		/// Returns the page's MFR_CONFIG word. When OPERATION has bit 0x10 or 0x20 set and dac_mode
		/// is DacDisconnected, it masks the word with 0x0fcf, which clears bits 0x0030 and 0xF000.
		/// For example, 0xFFFF becomes 0x0FCF.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ushort obderen2978PageGetExpectedMfrConfigValue(PagePropertyBag pageBag) {
			byte operationVal = (byte)(pageBag.GetFieldValue(CltPmbusCommand.OPERATION.Command).CurrentValue.ByteValue & (byte)(0x10 | 0x20));
			if(operationVal != 0) {
				if(pageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.MfrConfigObderen2978Value.dac_mode
				    == CltObderen2978MfrConfigDataValue.eDacMode.DacDisconnected) {
					return (ushort)(pageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.WordValue.EntireWord & (ushort)0x0fcf);
				}
			}
			return pageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.WordValue.EntireWord;
		}

		/// <summary>
		/// Returns true only when dac_mode is DacManualHardConnect and OPERATION is not one of the
		/// four margin values. appendObderen2978ProgramRecords uses it to decide whether to write a
		/// page's MFR_DAC.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool obderen2978PageDacWritable(PagePropertyBag pageBag) {
			bool returnValue = pageBag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_OBDEREN2978.Command).CurrentValue.MfrConfigObderen2978Value.dac_mode == CltObderen2978MfrConfigDataValue.eDacMode.DacManualHardConnect;
			if(returnValue) {
				// The raw byte is cast straight to eOperation, so any byte outside the four margin
				// members keeps the result true.
				eOperation operation = (eOperation) pageBag.GetFieldValue(CltPmbusCommand.OPERATION.Command).CurrentValue.ByteValue;
				if(operation == eOperation.MarginHigh || operation == eOperation.MarginHighIgnoreFaults
				    || operation == eOperation.MarginLow || operation == eOperation.MarginLowIgnoreFaults) {
					returnValue = false;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Returns a new array on each call, and its order is the order in which fields are
		/// written. Codes above 0x8000, such as 65086, take the extended-command records below,
		/// while the others fit in one byte.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ushort[] getLtp88xxCommands() {
			return new ushort[] {
				65086, 98, 96, 97, 100, 53, 54, 94, 95, 81,
				90, 86, 85, 89, 36, 64, 66, 68, 67, 39,
				40, 33, 91, 70, 74, 75, 104, 41, 42, 55,
				65, 69, 76, 99, 105, 65071, 65076, 65025, 65026, 65027,
				65028, 65029, 65030, 65031, 65032, 65033, 65034, 65035, 65036, 65120,
				65121, 65096, 65100, 65109, 65111, 65114, 65119, 2, 1, 158
			};
		}
		/// <summary>
		/// Builds the Ltp88xx sequence from page 0. It writes three fixed blocks to 0xD7, 0xF4 and
		/// 0xF5, clears faults, and sets ON_OFF_CONFIG to 0x1F and OPERATION to 0. Next it writes
		/// each listed command the bag holds. It finishes with 0xD5, WRITE_PROTECT 0x80 and
		/// STORE_USER_ALL.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void appendLtp88xxProgramRecords(RecordManager recordManager, PersistedProject p, IChipStructurePersistence chip) {
			byte chipAddress = chip.Address.SevenBitAddress;
			byte[] lockString = {0xFF, 0xFF, 0xFF, 0xFF};
			byte[] stuffToWrite1 = {0x0E, 0x00, 0x65, 0x0A, 0x9F, 0x07, 0xE8, 0x03, 0xFF, 0x9F, 0x63, 0xDE, 0x7F, 0x03, 0x00, 0xFF, 0x01, 0xFB, 0x70, 0x7F, 0x00, 0x60, 0xFF, 0xFF, 0x00, 0x00, 0xFF, 0x00, 0x00, 0x00, 0x3E, 0x00};
			byte[] stuffToWrite2 = {0xFF, 0x1F, 0x00, 0x00, 0x00, 0xF0, 0xF0, 0x40, 0x78, 0x15, 0xA0, 0xEC, 0x87, 0x00, 0x00, 0x00, 0x00, 0xF0, 0xFF, 0x97, 0x09};
			ushort[] commands = getLtp88xxCommands();
			PagePropertyBag bag = p.ConfigState.GetBag(new PageRef(chip.ChipId, 0));
			recordManager.AddRecord(new RecordPMBusWriteBlock(chipAddress, 0xD7, lockString));
			recordManager.AddRecord(new RecordPMBusWriteBlock(chipAddress, 0xF4, stuffToWrite1));
			recordManager.AddRecord(new RecordPMBusWriteBlock(chipAddress, 0xF5, stuffToWrite2));
			recordManager.AddRecord(new RecordPMBusSendByte(chipAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
			recordManager.AddRecord(new RecordPMBusWriteByte(chipAddress, CltPmbusCommand.ON_OFF_CONFIG.CommandByte, 0x1F));
			recordManager.AddRecord(new RecordPMBusWriteByte(chipAddress, CltPmbusCommand.OPERATION.CommandByte, 0x00));
			// Commands the bag does not hold are skipped through HasFieldValue.
			foreach(ushort command in commands) {
				if(bag.HasFieldValue(command)) {
					FieldValuePair fvp = bag.GetFieldValue(command);
					if(fvp.PmbusCommand.NumDataBytes == 1) {
						// Codes above 0x8000 keep their full 16-bit value in an extended-command
						// record, while smaller codes are cast to a byte. For example, 98 is sent
						// as byte 98 and 65086 goes through the extended path. Width picks byte,
						// word or block, and any size other than 1 or 2, including 0, takes the
						// block path.
						if(command > 0x8000) {
							recordManager.AddRecord(new Linear.common.mh.LabInterfaces.Records.ExtendedCommand.RecordPMBusWriteByteNoPECExtendedCommand(chipAddress, command,
							        fvp.CurrentValue.ByteValue));
						}
						else {
							recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(chipAddress, (byte)command, fvp.CurrentValue.ByteValue));
						}
					}
					else if(fvp.PmbusCommand.NumDataBytes == 2) {
						if(command > 0x8000) {
							recordManager.AddRecord(new Linear.common.mh.LabInterfaces.Records.ExtendedCommand.RecordPMBusWriteWordNoPECExtendedCommand(chipAddress, command,
							        fvp.CurrentValue.WordValue.EntireWord));
						}
						else {
							recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(chipAddress, (byte)command, fvp.CurrentValue.WordValue.EntireWord));
						}
					}
					else {
						if(command > 0x8000) {
							recordManager.AddRecord(new Linear.common.mh.LabInterfaces.Records.ExtendedCommand.RecordPMBusWriteBlockNoPECExtendedCommand(chipAddress, command, fvp.CurrentValue.ByteBlockValue));
						}
						else {
							recordManager.AddRecord(new RecordPMBusWriteBlockNoPEC(chipAddress, (byte) command, fvp.CurrentValue.ByteBlockValue));
						}
					}
				}
			}
			// 0xFF is written to 0xD5 twice in a row, before WRITE_PROTECT and the final store.
			recordManager.AddRecord(new RecordPMBusWriteByte(chipAddress, 0xD5, 0xFF));
			recordManager.AddRecord(new RecordPMBusWriteByte(chipAddress, 0xD5, 0xFF));
			recordManager.AddRecord(new RecordPMBusWriteByte(chipAddress, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0x80));
			recordManager.AddRecord(sendByteToWriteByteWithPec(chipAddress, CltPmbusCommand.STORE_USER_ALL.CommandByte));
		}
	}
}
