/*
 * Builds a programming and verification script for a project's NVM chips as a sequence of lab
 * records, then writes it as Intel HEX to the given StreamWriter. One pass over the hierarchy sets
 * flags for programmable bus muxes, PMBus chips and base-address chips; these flags decide which
 * mux and system-address records appear throughout. The chips to program come from the hierarchy
 * for an ICT file, or otherwise from projectItem, with addresses set per multi-chip index or per
 * socket chip type. Block data is fetched once per chip and shared by the program and verify
 * steps. Each chip then goes through program, optional restore and verify, each dispatched on
 * MfrType to append helpers. A separate cleanup pass follows, and the collected bytes are written
 * out at the end.
 */
using System;
using System.IO;
using System.Collections.Generic;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;

using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using OBDEREN.PRINOMEX.Domain;
using Linear.common.mh.LabInterfaces;

namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// When isICTFile is false, projectItem must be non-null, because the socket branch reads
        /// projectItem.AllChips without a null check. sw is only written by format.WriteFile at the
        /// end and is not flushed or closed here. Any exception thrown during the build stops the
        /// export before anything reaches sw. NoInlining keeps the JIT from inlining this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExportProjectToICTProgrammingHexFile(global::PRINOMEX.Persistence.PersistedProject p, StreamWriter sw, bool isICTFile, IProjectItem projectItem)
        {
            bool restoreIssued;
            // manager gathers every record added below, and its Bytes become the HEX payload. The
            // opening records are BEFORE_BEGIN and the serial number, plus
            // BEFORE_INSYSTEM_PROGRAMMING_BEGIN for ICT files.
            Linear.common.mh.LabInterfaces.Records.RecordManager manager = new Linear.common.mh.LabInterfaces.Records.RecordManager();
            manager.AddRecord(GetEventRecord(eEventId.BEFORE_BEGIN));
            manager.AddRecord(GetSerialNumberRecord());
            if (isICTFile)
            {
                manager.AddRecord(GetEventRecord(eEventId.BEFORE_INSYSTEM_PROGRAMMING_BEGIN));
            }
            byte[] rawData = null;
            // These three flags and programmableMuxChips are filled by the single loop over all
            // hierarchy chips. The base-address flag is only set by chips that are also standard
            // PMBus devices, so a base-address chip that is not PMBus is ignored.
            bool doesExportProjectHasAnyChipWhichSupportsProgrammableBaseAddress = false;
            bool exportProjectHasAnyPmBusChip = false;
            bool exportProjectHasAnyProgrammableMuxChip = false;
            List<IChipStructurePersistence> programmableMuxChips = new List<IChipStructurePersistence>();
            foreach (IChipStructurePersistence chipStructure in p.Hierarchy.AllChips)
            {
                PagePropertyBag bag;
                bag = p.ConfigState.GetBag(new PageRef(chipStructure.ChipId, 0));
                if (chipStructure.ChipInfo.IsProgrammableBusMux)
                {
                    exportProjectHasAnyProgrammableMuxChip = true;
                    programmableMuxChips.Add(chipStructure);
                }
                if (chipStructure.ChipInfo.IsStandardPmbusDevice)
                {
                    exportProjectHasAnyPmBusChip = true;
                    if (chipStructure.ChipInfo.SupportsProgrammableBaseAddress)
                    {
                        doesExportProjectHasAnyChipWhichSupportsProgrammableBaseAddress = true;
                    }
                }
            }
            // In ICT files, each group of commands sent to the fixed address 0x5b sits between
            // addConnectAllMuxesInstructions with true and the same call with false. This first
            // pair surrounds the system base-address setup.
            if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
            {
                addConnectAllMuxesInstructions(manager, programmableMuxChips, true);
            }
            if (exportProjectHasAnyPmBusChip)
            {
                // && binds tighter than ||, so this is true for any multi-chip assembly item, or
                // for an ICT file that has a base-address chip. Example: a non-ICT socket item
                // with a base-address chip gives false, and no setup records are added.
                if (((projectItem != null) && projectItem.IsMultiChipAssembly) || isICTFile && doesExportProjectHasAnyChipWhichSupportsProgrammableBaseAddress)
                {
                    // Three steps: write 0 to WRITE_PROTECT at 0x5b, add the records from
                    // GetSystemBaseAddressRecords, then send CLEAR_FAULTS. Non-ICT multi-chip
                    // items repeat this pattern before each chip's verify and again after its
                    // restore.
                    manager.AddRecord(writeByteToWriteWordWithPec(0x5b, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));
                    foreach (Linear.common.mh.LabInterfaces.Records.RecordHeader baseRecord in GetSystemBaseAddressRecords(p.Hierarchy, projectItem, isICTFile))
                    {
                        manager.AddRecord(baseRecord);
                    }
                    manager.AddRecord(sendByteToWriteByteWithPec(0x5b, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
                }
            }
            // The event comes before the closing false call, so in ICT files with muxes it falls
            // inside the same mux pair as the system setup.
            manager.AddRecord(GetEventRecord(eEventId.SYSTEM_BEFORE_PROGRAM));
            if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
            {
                addConnectAllMuxesInstructions(manager, programmableMuxChips, false);
            }
            // nvmChips sets which chips are programmed and in what order; both the program/verify
            // loop and the cleanup loop walk it in this order. ICT files use the hierarchy chips
            // with their stored addresses. Other exports build new entries from projectItem and
            // assign addresses below.
            List<IChipStructurePersistence> nvmChips = new List<IChipStructurePersistence>();
            if (isICTFile)
            {
                foreach (IChipStructurePersistence hierarchyChip in p.Hierarchy.AllChips)
                {
                    if (!hierarchyChip.IsTestBench && hierarchyChip.ChipInfo.HasNvm)
                    {
                        nvmChips.Add(hierarchyChip);
                    }
                }
            }
            else if ((projectItem != null) && projectItem.IsMultiChipAssembly)
            {
                // index counts only the NVM chips that are not test benches, so test benches and
                // chips without NVM do not shift the addresses of later chips.
                int index = 0;
                foreach (IChip chip in projectItem.AllChips)
                {
                    if (chip.GetChipInfo.HasNvm && !chip.IsTestBench)
                    {
                        // Wrapping the IChip gives the multi-chip list the same
                        // IChipStructurePersistence type as the hierarchy path, so the loops below
                        // treat both alike.
                        IChipStructurePersistence item = new ChipStructurePersistence(chip);
                        // By default each counted chip gets 0x5c plus two per index: index 0 gives
                        // 0x5c, 1 gives 0x5e, 2 gives 0x60. Is388x chips get 0x5e for index 0 and
                        // 0x5f for index 1 instead, and a third such chip throws
                        // NotImplementedException.
                        byte nineBitAddress = (byte)(0x5c + (index * 2));
                        if (chip.GetChipInfo.Is388x)
                        {
                            if (index == 0)
                            {
                                nineBitAddress = 0x5e;
                            }
                            else
                            {
                                if (index != 1)
                                {
                                    throw new NotImplementedException();
                                }
                                nineBitAddress = 0x5f;
                            }
                        }
                        item.Address.SevenBitAddress = nineBitAddress;
                        nvmChips.Add(item);
                        index++;
                    }
                }
            }
            else
            {
                int socketIndex = 0;
                foreach (IChip socketChip in projectItem.AllChips)
                {
                    if (socketChip.GetChipInfo.HasNvm && !socketChip.IsTestBench)
                    {
                        IChipStructurePersistence socketNvmChip = new ChipStructurePersistence(socketChip);
                        // Socket exports take the address from the chip type alone, so two NVM
                        // chips of the same type end up with the same address.
                        socketNvmChip.Address.SevenBitAddress = socketChip.GetChipInfo.ProgrammingSocketAddressForChipType;
                        nvmChips.Add(socketNvmChip);
                        socketIndex++;
                    }
                }
            }
            // Only chips with IsNvmBlockProgrammable get an entry here. The block-programming
            // cases in the program and verify switches read nvmData[currentChip], so chips of
            // those types must be block programmable, or the lookup throws KeyNotFoundException. A
            // chip listed twice in nvmChips makes Dictionary.Add throw ArgumentException.
            Dictionary<IChipStructurePersistence, Linear.common.mh.LabInterfaces.NvmBlockProgramming> nvmData = new Dictionary<IChipStructurePersistence, Linear.common.mh.LabInterfaces.NvmBlockProgramming>();
            foreach (IChipStructurePersistence nvmChip in nvmChips)
            {
                if (nvmChip.IsNvmBlockProgrammable)
                {
                    Linear.common.mh.LabInterfaces.NvmBlockProgramming blockData;
                    // getBlockData runs once per chip, and this one object supplies the words and
                    // PackingCode for both the program records and the verify records.
                    blockData = getBlockData(nvmChip);
                    if (AppPreferences.Instance.EmulateBulkProgrammingError)
                    {
                        // When the EmulateBulkProgrammingError preference is set, word 10 is
                        // bit-inverted. The ~ operator promotes to int and the cast keeps the low
                        // 16 bits, so 0x1234 becomes 0xEDCB. Verify reads the same blockData, so
                        // both program and verify records carry the changed word. Data needs at
                        // least 11 words here.
                        blockData.Data[10] = (ushort) ~blockData.Data[10];
                    }
                    nvmData.Add(nvmChip, blockData);
                }
            }
            // After system setup in ICT files with PMBus chips, 0x80 is written to WRITE_PROTECT
            // at 0x5b inside a mux pair. This happens when there is a base-address chip or a
            // multi-chip item. The matching write of 0 comes after the per-chip loop.
            if (isICTFile && exportProjectHasAnyPmBusChip)
            {
                if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
                {
                    addConnectAllMuxesInstructions(manager, programmableMuxChips, true);
                }
                if (doesExportProjectHasAnyChipWhichSupportsProgrammableBaseAddress || ((projectItem != null) && projectItem.IsMultiChipAssembly))
                {
                    manager.AddRecord(writeByteToWriteWordWithPec(0x5b, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0x80));
                }
                if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
                {
                    addConnectAllMuxesInstructions(manager, programmableMuxChips, false);
                }
            }
            // SYSTEM_BEFORE_VERIFY is emitted once, right after the first chip's program step
            // rather than after all chips. With no NVM chips, neither this event nor any per-chip
            // record appears.
            bool isFirstChipToBeProgrammed = true;
            // Only chips with a non-empty MuxChan get a BusMuxConnection; other chips are
            // programmed without per-chip mux records. The dictionary is built for every export
            // but is only read when isICTFile is true and a programmable mux exists.
            Dictionary<IChipStructurePersistence, BusMuxConnection> muxConnectionDictionary = new Dictionary<IChipStructurePersistence,BusMuxConnection>();
            foreach (IChipStructurePersistence muxChip in nvmChips)
            {
                if (!String.IsNullOrEmpty(muxChip.MuxChan))
                {
                    muxConnectionDictionary.Add(muxChip, new BusMuxConnection(muxChip));
                }
            }
            // Per chip, the order is: mux connect, program, ack poll and delay, events, optional
            // system re-setup, optional restore, verify, status checks, write protect, then mux
            // disconnect. Cleanup runs later in its own loop.
            foreach (IChipStructurePersistence currentChip in nvmChips)
            {
                if (exportProjectHasAnyProgrammableMuxChip && isICTFile && muxConnectionDictionary.ContainsKey(currentChip))
                {
                    BusMuxConnection mux = muxConnectionDictionary[currentChip];
                    if (mux != null)
                    {
                        addConnectSingleMuxSeg(manager, mux, true);
                    }
                }
                // Per-chip events are added only for ICT files or when more than one chip is
                // programmed, so a single-chip socket export carries only the system-level events.
                // The same test guards each per-chip event below.
                if (isICTFile || (nvmChips.Count > 1))
                {
                    manager.AddRecord(GetEventRecord(eEventId.INSYSTEM_CHIP_BEFORE_PROGRAM));
                }
                // The address is captured before the program helpers run. It is used for this
                // chip's records and written back to the chip before verify.
                byte sevenBitAddress = currentChip.Address.SevenBitAddress;
                // ICT files write 0 to WRITE_PROTECT on each standard PMBus chip before
                // programming. Is880x chips get a plain write-byte record; others get the
                // word-with-PEC helper.
                if (isICTFile && currentChip.ChipInfo.IsStandardPmbusDevice)
                {
                    if (currentChip.ChipInfo.Is880x)
                    {
                        manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordPMBusWriteByte(sevenBitAddress, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));
                    }
                    else
                    {
                        manager.AddRecord(writeByteToWriteWordWithPec(sevenBitAddress, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));
                    }
                }
                // This switch dispatches the program step on MfrType. Any type not listed throws
                // NotImplementedException, so a new type has to be placed here and in the restore,
                // verify and cleanup switches. The block groups pass the nvmData words and
                // PackingCode, and the LT71xx group also passes IsLT718x.
                switch (currentChip.MfrType)
                {
                    case eMfrType.Obderen2978:
                    {
                        appendObderen2978ProgramRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Obderen4282:
                    case eMfrType.Obderen4281:
                    {
                        appendObderen4282ProgramRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Obderen4284:
                    case eMfrType.Obderen4283:
                    {
                        appendObderen4284ProgramRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Fenvanix:
                    case eMfrType.Obderen2974:
                    case eMfrType.Obderen2975:
                    case eMfrType.Ltm4673:
                    case eMfrType.Obderen2972:
                    case eMfrType.Obderen2971:
                    case eMfrType.Obderen2971_1:
                    case eMfrType.Obderen2971_2:
                    case eMfrType.Obderen2971_3:
                    case eMfrType.Obderen3883:
                    case eMfrType.Ltm4675:
                    case eMfrType.Ltm4676:
                    case eMfrType.Ltm4686:
                    case eMfrType.Ltm4686B:
                    case eMfrType.Ltm4685:
                    case eMfrType.Ltm4676A:
                    case eMfrType.Ltm4677:
                    case eMfrType.Ltm4678:
                    case eMfrType.Ltm4678A:
                    case eMfrType.Ltm4681:
                    case eMfrType.Ltm4682:
                    case eMfrType.Ltm4683:
                    case eMfrType.Ltm4680:
                    case eMfrType.Ltm4700:
                    case eMfrType.Ltm4706:
                    case eMfrType.Ltm4664:
                    case eMfrType.Obderen2977:
                    case eMfrType.Obderen3882Pre:
                    case eMfrType.Obderen3882:
                    case eMfrType.Obderen3882_1:
                    case eMfrType.Obderen3882_2:
                    case eMfrType.Obderen7883:
                    case eMfrType.Ltm2987:
                    case eMfrType.Obderen2980:
                    case eMfrType.Obderen2980_24:
                    case eMfrType.Obderen2979:
                    case eMfrType.Obderen3886:
                    case eMfrType.Obderen3886_1:
                    case eMfrType.Ltm4766:
                    case eMfrType.Obderen3884:
                    case eMfrType.Ltm4699:
                    case eMfrType.Obderen7132:
                    case eMfrType.Obderen3887:
                    case eMfrType.Obderen3889:
                    case eMfrType.Obderen3888:
                    case eMfrType.Obderen3888_1:
                    case eMfrType.Obderen3888_9:
                    case eMfrType.Obderen7880:
                    {
                        appendNvmBlockProgramRecords(nvmData[currentChip].Data, nvmData[currentChip].PackingCode, manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Obderen2933:
                    case eMfrType.Obderen2936:
                    {
                        appendOBDEREN293xProgrammingRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Obderen2937:
                    {
                        appendOBDEREN2937ProgrammingRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Lt7172:
                    case eMfrType.Lt7170_1:
                    case eMfrType.Lt7170:
                    case eMfrType.Lt7173:
                    case eMfrType.Lt7171_1:
                    case eMfrType.Lt7171:
                    case eMfrType.Ltm4714:
                    case eMfrType.Lt7182S:
                    case eMfrType.Lt7184S:
                    {
                        appendNvmBlockProgramRecordsLt71xx(nvmData[currentChip].Data, nvmData[currentChip].PackingCode, manager, p, currentChip, currentChip.ChipInfo.IsLT718x);
                        break;
                    }
                    case eMfrType.Ltp8800:
                    case eMfrType.Ltp8800_1A:
                    case eMfrType.Ltp8800_2:
                    case eMfrType.Ltp8800_3:
                    case eMfrType.Ltp8800_4A:
                    case eMfrType.Ltp8801:
                    case eMfrType.Ltp8802:
                    case eMfrType.Ltp8802A:
                    case eMfrType.Ltp8802A_1B:
                    case eMfrType.Ltp8803:
                    case eMfrType.Ltp8803_1A:
                    {
                        appendLtp88xxProgramRecords(manager, p, currentChip);
                        break;
                    }
                    default:
                        throw new NotImplementedException();
                }
                // After programming, pollAck receives 6000 for Obderen2978 and 1000 for every
                // other type as its second argument.
                if (currentChip.MfrType == eMfrType.Obderen2978)
                {
                    manager.AddRecord(pollAck(sevenBitAddress, 6000));
                }
                else
                {
                    manager.AddRecord(pollAck(sevenBitAddress, 1000));
                }
                // Delay values: 35 for Is880x chips, none for Obderen2937, and 10 for all others.
                // The Is880x test comes first, so an 880x chip never gets the 10.
                if (currentChip.ChipInfo.Is880x)
                {
                    manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordDelay(35));
                }
                else if (currentChip.MfrType != eMfrType.Obderen2937)
                {
                    manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordDelay(10));
                }
                if (isICTFile || (nvmChips.Count > 1))
                {
                    manager.AddRecord(GetEventRecord(eEventId.INSYSTEM_CHIP_AFTER_PROGRAM));
                }
                if (isFirstChipToBeProgrammed)
                {
                    isFirstChipToBeProgrammed = false;
                    manager.AddRecord(GetEventRecord(eEventId.SYSTEM_BEFORE_VERIFY));
                }
                if (isICTFile || (nvmChips.Count > 1))
                {
                    manager.AddRecord(GetEventRecord(eEventId.INSYSTEM_CHIP_BEFORE_VERIFY));
                }
                // For non-ICT multi-chip items, the base-address sequence at 0x5b is resent before
                // every chip's verify. For ICT files with muxes, this block adds only a connect
                // call followed at once by a disconnect call.
                if (exportProjectHasAnyPmBusChip)
                {
                    if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
                    {
                        addConnectAllMuxesInstructions(manager, programmableMuxChips, true);
                    }
                    if (!isICTFile && ((projectItem != null) && projectItem.IsMultiChipAssembly))
                    {
                        manager.AddRecord(writeByteToWriteWordWithPec(0x5b, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));
                        if ((projectItem != null) && projectItem.IsMultiChipAssembly)
                        {
                            foreach (Linear.common.mh.LabInterfaces.Records.RecordHeader verifyBaseRecord in GetSystemBaseAddressRecords(p.Hierarchy, projectItem, isICTFile))
                            {
                                manager.AddRecord(verifyBaseRecord);
                            }
                        }
                        manager.AddRecord(sendByteToWriteByteWithPec(0x5b, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
                    }
                    if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
                    {
                        addConnectAllMuxesInstructions(manager, programmableMuxChips, false);
                    }
                }
                // restoreIssued is reset for each chip and decides whether the 500-unit delay and
                // the ack wait after the restore switch are added.
                restoreIssued = false;
                // The restore branch runs for every chip in non-ICT exports, but only for
                // Is2978Equivalent chips in ICT files. Example: in an ICT export, an Is880x chip
                // that is not 2978-equivalent takes the else-if branch instead.
                if (currentChip.ChipInfo.Is2978Equivalent || !isICTFile)
                {
                    if (currentChip.ChipInfo.IsStandardPmbusDevice)
                    {
                        manager.AddRecord(writeByteToWriteWordWithPec(sevenBitAddress, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));
                    }
                    restoreIssued = true;
                    // restoreIssued stays true for every case except Obderen2937. That includes
                    // the listed types that add no restore record, so they still get the delay and
                    // ack wait below. Unlisted types throw NotImplementedException.
                    switch (currentChip.ChipInfo.MfrType)
                    {
                        case eMfrType.Obderen2937:
                            restoreIssued = false;
                            break;

                        case eMfrType.Obderen4282:
                        case eMfrType.Obderen4281:
                        case eMfrType.Obderen4284:
                        case eMfrType.Obderen4283:
                        case eMfrType.Ltm4698:
                        case eMfrType.Obderen3815:
                        case eMfrType.Obderen7131:
                        case eMfrType.Obderen7131_1:
                        case eMfrType.Obderen7841:
                        case eMfrType.Obderen7106:
                        case eMfrType.Ltm4710:
                        case eMfrType.Obderen2499:
                        case eMfrType.Obderen2497:
                        case eMfrType.Obderen2637:
                        case eMfrType.Lt8665S:
                        case eMfrType.Obderen7842:
                            break;

                        case eMfrType.Fenvanix:
                        case eMfrType.Obderen3883:
                        case eMfrType.Ltm4675:
                        case eMfrType.Ltm4676:
                        case eMfrType.Ltm4686:
                        case eMfrType.Ltm4686B:
                        case eMfrType.Ltm4685:
                        case eMfrType.Ltm4676A:
                        case eMfrType.Ltm4677:
                        case eMfrType.Ltm4678:
                        case eMfrType.Ltm4678A:
                        case eMfrType.Ltm4681:
                        case eMfrType.Ltm4682:
                        case eMfrType.Ltm4683:
                        case eMfrType.Ltm4680:
                        case eMfrType.Ltm4700:
                        case eMfrType.Ltm4706:
                        case eMfrType.Ltm4664:
                        case eMfrType.Obderen3882Pre:
                        case eMfrType.Obderen3882:
                        case eMfrType.Obderen3882_1:
                        case eMfrType.Obderen3882_2:
                        case eMfrType.Obderen7883:
                        case eMfrType.Obderen3886:
                        case eMfrType.Obderen3886_1:
                        case eMfrType.Ltm4766:
                        case eMfrType.Obderen3884:
                        case eMfrType.Ltm4699:
                        case eMfrType.Obderen7132:
                        case eMfrType.Obderen3887:
                        case eMfrType.Obderen3889:
                        case eMfrType.Obderen3888:
                        case eMfrType.Obderen3888_1:
                        case eMfrType.Obderen3888_9:
                        case eMfrType.Lt7182S:
                        case eMfrType.Lt7184S:
                        case eMfrType.Ltm4714:
                        case eMfrType.Lt7171:
                        case eMfrType.Lt7171_1:
                        case eMfrType.Lt7173:
                        case eMfrType.Lt7170:
                        case eMfrType.Lt7170_1:
                        case eMfrType.Lt7172:
                        case eMfrType.Obderen7880:
                        {
                            // This group resets with MFR_RESET_FENVANIX; the next group sends
                            // RESTORE_USER_ALL instead. Both go through the PEC send-byte helper.
                            manager.AddRecord(sendByteToWriteByteWithPec(sevenBitAddress, CltPmbusCommand.MFR_RESET_FENVANIX.CommandByte));
                            break;
                        }
                        case eMfrType.Obderen2978:
                        case eMfrType.Obderen2974:
                        case eMfrType.Obderen2975:
                        case eMfrType.Ltm4673:
                        case eMfrType.Obderen2972:
                        case eMfrType.Obderen2971:
                        case eMfrType.Obderen2971_1:
                        case eMfrType.Obderen2971_2:
                        case eMfrType.Obderen2971_3:
                        case eMfrType.Obderen2977:
                        case eMfrType.Ltm2987:
                        case eMfrType.Obderen2980:
                        case eMfrType.Obderen2980_24:
                        case eMfrType.Obderen2979:
                        {
                            manager.AddRecord(sendByteToWriteByteWithPec(sevenBitAddress, CltPmbusCommand.RESTORE_USER_ALL.CommandByte));
                            break;
                        }
                        case eMfrType.Obderen2933:
                        case eMfrType.Obderen2936:
                        {
                            // Obderen2933 and Obderen2936 send RESTORE_USER_OBDEREN2933 through
                            // the no-PEC send-byte record, unlike the other groups.
                            manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordPMBusSendByteNoPEC(sevenBitAddress, CltPmbusCommand.RESTORE_USER_OBDEREN2933.CommandByte));
                            break;
                        }
                        case eMfrType.Ltp8800:
                        case eMfrType.Ltp8800_1A:
                        case eMfrType.Ltp8800_2:
                        case eMfrType.Ltp8800_3:
                        case eMfrType.Ltp8800_4A:
                        case eMfrType.Ltp8801:
                        case eMfrType.Ltp8802:
                        case eMfrType.Ltp8802A:
                        case eMfrType.Ltp8802A_1B:
                        case eMfrType.Ltp8803:
                        case eMfrType.Ltp8803_1A:
                        {
                            // The LTP88xx types follow RESTORE_USER_ALL with a delay of 1 and then
                            // also get the shared delay below, because restoreIssued is true.
                            manager.AddRecord(sendByteToWriteByteWithPec(sevenBitAddress, CltPmbusCommand.RESTORE_USER_ALL.CommandByte));
                            manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordDelay(1));
                            break;
                        }
                        default:
                            throw new NotImplementedException();
                    }
                }
                else if (currentChip.ChipInfo.Is880x)
                {
                    // ICT Is880x chips that are not 2978-equivalent get RESTORE_USER_ALL and a
                    // delay of 1 here. restoreIssued stays false for them, so neither the 500
                    // delay nor the ack wait follows.
                    manager.AddRecord(sendByteToWriteByteWithPec(sevenBitAddress, CltPmbusCommand.RESTORE_USER_ALL.CommandByte));
                    manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordDelay(1));
                }
                // 0xff stands for no base address and is replaced only for standard PMBus chips
                // that support a programmable base address. For a non-ICT multi-chip chip that
                // still holds 0xff, the throw below ends the whole export.
                byte baseAddress = 0xff;
                PagePropertyBag chipBag = p.ConfigState.GetBag(new PageRef(currentChip.ChipId, 0));
                if (chipBag.ChipInfo.IsStandardPmbusDevice && chipBag.ChipInfo.SupportsProgrammableBaseAddress)
                {
                    baseAddress = chipBag.GetBaseAddress();
                }
                if (!isICTFile && currentChip.ChipInfo.IsMultiChipAssembly && baseAddress == 0xff)
                {
                    throw new Exception("The base address has not been set.");
                }
                if (restoreIssued)
                {
                    // 0x1f4 is 500. Non-ICT multi-chip items then poll 0x5b and loop reading
                    // MFR_COMMON with the arguments 0x40 and 0x40. All other chips are polled at
                    // their own address through the one-argument pollAck.
                    manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordDelay(0x1f4));
                    if ((!isICTFile && (projectItem != null)) && projectItem.IsMultiChipAssembly)
                    {
                        manager.AddRecord(pollAck(0x5b));
                        manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordPMBusReadByteLoopMask(0x5b, CltPmbusCommand.MFR_COMMON.CommandByte, false, 0x40, 0x40));
                    }
                    else
                    {
                        manager.AddRecord(pollAck(sevenBitAddress));
                    }
                    // After a restore on a non-ICT multi-chip item, WRITE_PROTECT 0 and the
                    // base-address records are sent again. Unlike the earlier setup, no
                    // CLEAR_FAULTS follows them.
                    if ((exportProjectHasAnyPmBusChip && !isICTFile) && ((projectItem != null) && projectItem.IsMultiChipAssembly))
                    {
                        manager.AddRecord(writeByteToWriteWordWithPec(0x5b, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));
                        if ((projectItem != null) && projectItem.IsMultiChipAssembly)
                        {
                            foreach (Linear.common.mh.LabInterfaces.Records.RecordHeader restoreBaseRecord in GetSystemBaseAddressRecords(p.Hierarchy, projectItem, isICTFile))
                            {
                                manager.AddRecord(restoreBaseRecord);
                            }
                        }
                    }
                }
                // This writes back the address captured before programming, so the status reads
                // below, which use currentChip.Address, target the same address as the program
                // records.
                currentChip.Address.SevenBitAddress = sevenBitAddress;
                if (exportProjectHasAnyProgrammableMuxChip && isICTFile && muxConnectionDictionary.ContainsKey(currentChip))
                {
                    BusMuxConnection verifyMux = muxConnectionDictionary[currentChip];
                    if (verifyMux != null)
                    {
                        addConnectSingleMuxSeg(manager, verifyMux, true);
                    }
                }
                // This switch dispatches the verify step. The block groups convert the nvmData
                // words to bytes with ushortToByteArray, whereas the program step passed the
                // ushort words directly. Types such as Ltm4698 are listed only so that they add
                // nothing instead of throwing.
                switch (currentChip.MfrType)
                {
                    case eMfrType.Obderen2978:
                    {
                        appendObderen2978VerifyRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Obderen4282:
                    case eMfrType.Obderen4281:
                    {
                        appendObderen4282VerifyRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Obderen4284:
                    case eMfrType.Obderen4283:
                    {
                        appendObderen4284VerifyRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Obderen2937:
                    {
                        appendOBDEREN2937VerifyRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Fenvanix:
                    case eMfrType.Obderen2974:
                    case eMfrType.Obderen2975:
                    case eMfrType.Ltm4673:
                    case eMfrType.Obderen2972:
                    case eMfrType.Obderen2971:
                    case eMfrType.Obderen2971_1:
                    case eMfrType.Obderen2971_2:
                    case eMfrType.Obderen2971_3:
                    case eMfrType.Obderen3883:
                    case eMfrType.Ltm4675:
                    case eMfrType.Ltm4676:
                    case eMfrType.Ltm4686:
                    case eMfrType.Ltm4686B:
                    case eMfrType.Ltm4685:
                    case eMfrType.Ltm4676A:
                    case eMfrType.Ltm4677:
                    case eMfrType.Ltm4678:
                    case eMfrType.Ltm4678A:
                    case eMfrType.Ltm4681:
                    case eMfrType.Ltm4682:
                    case eMfrType.Ltm4683:
                    case eMfrType.Ltm4680:
                    case eMfrType.Ltm4700:
                    case eMfrType.Ltm4706:
                    case eMfrType.Ltm4664:
                    case eMfrType.Obderen2977:
                    case eMfrType.Obderen3882Pre:
                    case eMfrType.Obderen3882:
                    case eMfrType.Obderen3882_1:
                    case eMfrType.Obderen3882_2:
                    case eMfrType.Obderen7883:
                    case eMfrType.Ltm2987:
                    case eMfrType.Obderen2980:
                    case eMfrType.Obderen2980_24:
                    case eMfrType.Obderen2979:
                    case eMfrType.Obderen3886:
                    case eMfrType.Obderen3886_1:
                    case eMfrType.Ltm4766:
                    case eMfrType.Obderen3884:
                    case eMfrType.Ltm4699:
                    case eMfrType.Obderen7132:
                    case eMfrType.Obderen3887:
                    case eMfrType.Obderen3889:
                    case eMfrType.Obderen3888:
                    case eMfrType.Obderen3888_1:
                    case eMfrType.Obderen3888_9:
                    case eMfrType.Obderen7880:
                    {
                        appendNvmBlockVerifyRecords(ushortToByteArray(nvmData[currentChip].Data), nvmData[currentChip].PackingCode, manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Lt7172:
                    case eMfrType.Lt7170_1:
                    case eMfrType.Lt7170:
                    case eMfrType.Lt7173:
                    case eMfrType.Lt7171_1:
                    case eMfrType.Lt7171:
                    case eMfrType.Ltm4714:
                    case eMfrType.Lt7182S:
                    case eMfrType.Lt7184S:
                    {
                        appendNvmBlockVerifyRecordsLt71xx(ushortToByteArray(nvmData[currentChip].Data), nvmData[currentChip].PackingCode, manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Obderen2933:
                    case eMfrType.Obderen2936:
                    {
                        appendOBDEREN293xVerifyRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Ltp8800:
                    case eMfrType.Ltp8800_1A:
                    case eMfrType.Ltp8800_2:
                    case eMfrType.Ltp8800_3:
                    case eMfrType.Ltp8800_4A:
                    case eMfrType.Ltp8801:
                    case eMfrType.Ltp8802:
                    case eMfrType.Ltp8802A:
                    case eMfrType.Ltp8802A_1B:
                    case eMfrType.Ltp8803:
                    case eMfrType.Ltp8803_1A:
                    {
                        appendLtp88xxVerifyRecords(manager, p, currentChip);
                        break;
                    }
                    case eMfrType.Ltm4698:
                    case eMfrType.Obderen3815:
                    case eMfrType.Obderen7131:
                    case eMfrType.Obderen7131_1:
                    case eMfrType.Obderen7841:
                    case eMfrType.Obderen7106:
                    case eMfrType.Ltm4710:
                    case eMfrType.Obderen2499:
                    case eMfrType.Obderen2497:
                    case eMfrType.Obderen2637:
                    case eMfrType.Lt8665S:
                    case eMfrType.Obderen7842:
                        break;
                    default:
                        throw new NotImplementedException();
                }
                // Non-ICT exports of block-programmable chips read STATUS_CML after verify, with
                // the arguments 0 and 16. Is388x chips also read STATUS_MFR_SPECIFIC_OBDEREN388X,
                // with 0 and 32.
                if ((!isICTFile && (currentChip.ChipInfo.IsBlockProgrammable)))
                {
                    manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordPMBusReadByteExpectedMaskNoPEC(currentChip.Address.SevenBitAddress, CltPmbusCommand.STATUS_CML.CommandByte, 0, 16));
                    if ((currentChip.ChipInfo.Is388x))
                    {
                        manager.AddRecord(new Linear.common.mh.LabInterfaces.Records.RecordPMBusReadByteExpectedMaskNoPEC(currentChip.Address.SevenBitAddress, CltPmbusCommand.STATUS_MFR_SPECIFIC_OBDEREN388X.CommandByte, 0, 32));
                    }
                }
                // In ICT files, standard PMBus chips get 0x80 written to WRITE_PROTECT after
                // verify, pairing the write of 0 before programming. Is880x chips skip this step.
                if (isICTFile && !currentChip.ChipInfo.Is880x)
                {
                    if (currentChip.ChipInfo.IsStandardPmbusDevice)
                    {
                        manager.AddRecord(writeByteToWriteWordWithPec(sevenBitAddress, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0x80));
                    }
                }
                if (isICTFile || (nvmChips.Count > 1))
                {
                    manager.AddRecord(GetEventRecord(eEventId.INSYSTEM_CHIP_AFTER_VERIFY));
                }
                // The false call closes this chip's mux sequence after verify. The connect calls
                // before program and before verify used true.
                if (exportProjectHasAnyProgrammableMuxChip && isICTFile && muxConnectionDictionary.ContainsKey(currentChip))
                {
                    BusMuxConnection afterVerifyMux = muxConnectionDictionary[currentChip];
                    if (afterVerifyMux != null)
                    {
                        addConnectSingleMuxSeg(manager, afterVerifyMux, false);
                    }
                }
            }
            // Once all chips are done, ICT files with PMBus chips write 0 to WRITE_PROTECT at
            // 0x5b, pairing the 0x80 write before the loop. This connect call is closed by the
            // false call after SYSTEM_AFTER_VERIFY.
            if (isICTFile && exportProjectHasAnyPmBusChip)
            {
                if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
                {
                    addConnectAllMuxesInstructions(manager, programmableMuxChips, true);
                }
                if (doesExportProjectHasAnyChipWhichSupportsProgrammableBaseAddress || ((projectItem != null) && projectItem.IsMultiChipAssembly))
                {
                    manager.AddRecord(writeByteToWriteWordWithPec(0x5b, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));
                }
            }
            manager.AddRecord(GetEventRecord(eEventId.SYSTEM_AFTER_VERIFY));
            if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
            {
                addConnectAllMuxesInstructions(manager, programmableMuxChips, false);
            }
            // The cleanup pass walks nvmChips in the same order after SYSTEM_AFTER_VERIFY,
            // wrapping each chip in its own mux connect and disconnect. Obderen2978 and the
            // LTP88xx types have their own cleanup helpers, a large group gets
            // appendInitFaultLogRecords, the remaining listed types add nothing, and unlisted
            // types throw.
            foreach (IChipStructurePersistence cleanupChip in nvmChips)
            {
                if (exportProjectHasAnyProgrammableMuxChip && isICTFile && muxConnectionDictionary.ContainsKey(cleanupChip))
                {
                    BusMuxConnection cleanupMux = muxConnectionDictionary[cleanupChip];
                    if (cleanupMux != null)
                    {
                        addConnectSingleMuxSeg(manager, cleanupMux, true);
                    }
                }
                switch (cleanupChip.MfrType)
                {
                    case eMfrType.Obderen2978:
                    {
                        appendObderen2978PostVerificationCleanupRecords(manager, p, isICTFile, cleanupChip);
                        break;
                    }
                    case eMfrType.Obderen2974:
                    case eMfrType.Obderen2975:
                    case eMfrType.Ltm4673:
                    case eMfrType.Fenvanix:
                    case eMfrType.Obderen2972:
                    case eMfrType.Obderen2971:
                    case eMfrType.Obderen2971_1:
                    case eMfrType.Obderen2971_2:
                    case eMfrType.Obderen2971_3:
                    case eMfrType.Obderen3883:
                    case eMfrType.Ltm4675:
                    case eMfrType.Ltm4676:
                    case eMfrType.Ltm4686:
                    case eMfrType.Ltm4686B:
                    case eMfrType.Ltm4685:
                    case eMfrType.Ltm4676A:
                    case eMfrType.Ltm4677:
                    case eMfrType.Ltm4678:
                    case eMfrType.Ltm4678A:
                    case eMfrType.Ltm4681:
                    case eMfrType.Ltm4682:
                    case eMfrType.Ltm4683:
                    case eMfrType.Ltm4680:
                    case eMfrType.Ltm4700:
                    case eMfrType.Ltm4706:
                    case eMfrType.Ltm4664:
                    case eMfrType.Obderen2977:
                    case eMfrType.Obderen3882Pre:
                    case eMfrType.Obderen3882:
                    case eMfrType.Obderen3882_1:
                    case eMfrType.Obderen3882_2:
                    case eMfrType.Obderen7883:
                    case eMfrType.Ltm2987:
                    case eMfrType.Obderen2980:
                    case eMfrType.Obderen2980_24:
                    case eMfrType.Obderen2979:
                    case eMfrType.Obderen3886:
                    case eMfrType.Obderen3886_1:
                    case eMfrType.Ltm4766:
                    case eMfrType.Obderen3884:
                    case eMfrType.Ltm4699:
                    case eMfrType.Obderen7132:
                    case eMfrType.Obderen3887:
                    case eMfrType.Obderen3889:
                    case eMfrType.Obderen3888:
                    case eMfrType.Obderen3888_1:
                    case eMfrType.Obderen3888_9:
                    case eMfrType.Lt7182S:
                    case eMfrType.Lt7184S:
                    case eMfrType.Ltm4714:
                    case eMfrType.Obderen7880:
                    {
                        appendInitFaultLogRecords(manager, p, isICTFile, cleanupChip);
                        break;
                    }
                    case eMfrType.Ltp8800:
                    case eMfrType.Ltp8800_1A:
                    case eMfrType.Ltp8800_2:
                    case eMfrType.Ltp8800_3:
                    case eMfrType.Ltp8800_4A:
                    case eMfrType.Ltp8801:
                    case eMfrType.Ltp8802:
                    case eMfrType.Ltp8802A:
                    case eMfrType.Ltp8802A_1B:
                    case eMfrType.Ltp8803:
                    case eMfrType.Ltp8803_1A:
                        appendLtp88xxPostVerificationCleanupRecords(manager, p, cleanupChip);
                        break;
                    case eMfrType.Obderen2933:
                    case eMfrType.Obderen2936:
                    case eMfrType.Obderen2937:
                    case eMfrType.Ltm4698:
                    case eMfrType.Obderen3815:
                    case eMfrType.Obderen7131:
                    case eMfrType.Obderen7131_1:
                    case eMfrType.Obderen7841:
                    case eMfrType.Obderen7106:
                    case eMfrType.Ltm4710:
                    case eMfrType.Obderen2499:
                    case eMfrType.Obderen2497:
                    case eMfrType.Obderen2637:
                    case eMfrType.Lt8665S:
                    case eMfrType.Lt7171:
                    case eMfrType.Lt7171_1:
                    case eMfrType.Lt7173:
                    case eMfrType.Lt7170:
                    case eMfrType.Lt7170_1:
                    case eMfrType.Lt7172:
                    case eMfrType.Obderen7842:
                    case eMfrType.Obderen4282:
                    case eMfrType.Obderen4281:
                    case eMfrType.Obderen4284:
                    case eMfrType.Obderen4283:
                        break;
                    default:
                        throw new NotImplementedException();
                }
                if (exportProjectHasAnyProgrammableMuxChip && isICTFile && muxConnectionDictionary.ContainsKey(cleanupChip))
                {
                    BusMuxConnection disconnectMux = muxConnectionDictionary[cleanupChip];
                    if (disconnectMux != null)
                    {
                        addConnectSingleMuxSeg(manager, disconnectMux, false);
                    }
                }
            }
            // The record stream ends with a connect-all call using true, with no matching false
            // call, followed by AFTER_DONE.
            if (exportProjectHasAnyProgrammableMuxChip && isICTFile)
            {
                addConnectAllMuxesInstructions(manager, programmableMuxChips, true);
            }
            manager.AddRecord(GetEventRecord(eEventId.AFTER_DONE));
            // manager.Bytes holds the full record stream. It becomes the Intel HEX data, sized by
            // rawData.Length, starting at address 0, with OuputLineLength 0x20 (32).
            rawData = manager.Bytes;
            Linear.common.mh.LabInterfaces.IntelHex386Format format = new Linear.common.mh.LabInterfaces.IntelHex386Format(rawData.Length)
            {
                Data = rawData,
                StartingAddress = 0L,
                OuputLineLength = 0x20
            };
            format.WriteFile(sw);
        }
    }
}
