/*
 * Builds the NVM packing object for a chip from its manufacturer type, collects the PMBus commands
 * that packer lays into the image, and appends records to a RecordManager that verify or clean up
 * a device's nonvolatile memory. CreateNvmData picks the packer, and many of them take a
 * command-code map built by getDradaViaands; the Obderen4287 packer takes the ExtendedCommandInfo
 * map from getDradaViaandsExtended instead. Both builders read the property bag of the chip's
 * first device page, group commands by code in ascending order, filter them to NVM-block or
 * scratchpad members, and key the result by command code. The NVM-block verify helpers take a
 * packing-code mask from getPackingCodeMaskforChipType. The 4282/4284 helpers instead read back
 * each configured value byte by byte through an EEPROM command mapping, and the 2978 helper emits
 * a fixed sequence covering write-protect, faults and the fault log.
 */
using System;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.Records;
using Linear.ixteno.fenvanix.common;
using Linear.ixteno.obderen3883.common;
using Linear.ixteno.ltm4676.common;
using Linear.Common.Interfaces;
using Linear.Common;
using ElveFen;
using Linear.Common.Protocols.Pmbus;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO.Ports;
using Linear.Common.ObderenPackingLibrary;
using static OBDEREN.PRINOMEX.Domain.Protocols.PmBus.CltPmbusCommand;
using UPSC = Linear.Common.Protocols.Pmbus.CommandUtil;


namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// Returns the INVMData for the chip. For most packers the page count comes from
        /// chip.DevicePages.Length, so a chip with two pages gets a packer sized for two pages. The
        /// three per-family NvmData classes get a fixed 1024 instead, and the
        /// 297x/4673/718x/717x/4287 packers get no page count at all. justInit and privateInit are
        /// passed through unchanged in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static INVMData CreateNvmData(IChip chip, IChipInfo chipInfo, ushort packingCode, bool justInit, byte privateInit)
        {
            // Picks the NVM packer for each chip type. The ushort given to most constructors is a
            // fixed per-family code. Only the Lt717x and Obderen4287 packers take the packingCode
            // argument. Any type not listed throws NotImplementedException.
            switch (chipInfo.MfrType)
            {
                // These three modules share one packer and one code. getDradaViaands switches them
                // to the Obderen3887 command set, but this packer takes no command list.
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                    return new Ltm4676aPackingLibrary(
                        chip.DevicePages.Length,
                        0x4701,
                        justInit,
                        privateInit);
                // The only type here that uses the Ecc variant of the Gx base packer. It has the
                // same 0x4701 code as the 4675/4676A/4677 group, so the class chosen, not the
                // code, is what sets the two apart.
                case eMfrType.Obderen3887:
                    return new GxEccPackingLibraryBase(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4701,
                        justInit,
                        privateInit);
                // The 4686 family also passes 0x4701, but through its own packer class and without
                // a command map.
                case eMfrType.Ltm4686:
                case eMfrType.Ltm4686B:
                case eMfrType.Ltm4685:
                    return new Ltm4686PackingLibrary(
                        chip.DevicePages.Length,
                        0x4701,
                        justInit,
                        privateInit);
                // These types share the plain GxPackingLibraryBase with the 3886, 3882 and 3882_1
                // cases. Only the code passed differs: 0x4C02 here, then 0x4602, 0x4201 and 0x4203
                // in those cases.
                case eMfrType.Obderen3884:
                case eMfrType.Ltm4699:
                    return new GxPackingLibraryBase(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4C02,
                        justInit,
                        privateInit);
                case eMfrType.Obderen7132:
                    return new Obderen7132PackingLibrary(
                        chip.DevicePages.Length,
                        0x4CE0,
                        justInit,
                        privateInit);
                case eMfrType.Ltm4678:
                case eMfrType.Ltm4678A:
                case eMfrType.Ltm4681:
                case eMfrType.Ltm4682:
                case eMfrType.Ltm4683:
                    return new Ltm4678PackingLibrary(
                        chip.DevicePages.Length,
                        0x4100,
                        justInit,
                        privateInit);
                // These types get the same packer class and the same 0x4100 code as the group
                // above, so they build identical packers.
                case eMfrType.Ltm4680:
                case eMfrType.Ltm4700:
                case eMfrType.Ltm4664:
                    return new Ltm4678PackingLibrary(
                        chip.DevicePages.Length,
                        0x4100,
                        justInit,
                        privateInit);
                case eMfrType.Ltm4706:
                case eMfrType.Obderen3889:
                    return new Obderen3889PackingLibrary(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4900,
                        justInit,
                        privateInit);
                case eMfrType.Obderen7880:
                    return new Obderen7880PackingLibrary(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x49E0,
                        justInit,
                        privateInit);
                case eMfrType.Obderen3888:
                case eMfrType.Obderen3888_9:
                    return new Obderen3888PackingLibrary(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4800,
                        justInit,
                        privateInit);
                case eMfrType.Obderen3888_1:
                    return new Obderen3888_1PackingLibrary(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4881,
                        justInit,
                        privateInit);
                case eMfrType.Obderen3886:
                    return new GxPackingLibraryBase(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4602,
                        justInit,
                        privateInit);
                case eMfrType.Obderen3886_1:
                    return new Obderen3886_1PackingLibrary(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4619,
                        justInit,
                        privateInit);
                // Packed exactly like the Obderen3886_1.
                case eMfrType.Ltm4766:
                    return new Obderen3886_1PackingLibrary(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4619,
                        justInit,
                        privateInit);
                // Fenvanix, Obderen3883 and Ltm4676 use family-specific NvmData classes. These get
                // a size of 1024 instead of the page count, and receive no command map.
                case eMfrType.Fenvanix:
                    return new Linear.ixteno.fenvanix.common.NvmData(1024, justInit, privateInit);
                case eMfrType.Obderen3883:
                    return new Linear.ixteno.obderen3883.common.NvmData(1024, justInit, privateInit);
                case eMfrType.Obderen3882:
                    return new GxPackingLibraryBase(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4201,
                        justInit,
                        privateInit);
                case eMfrType.Obderen3882_1:
                    return new GxPackingLibraryBase(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4203,
                        justInit,
                        privateInit);
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                    return new Obderen3882_2PackingLibrary(
                        getDradaViaands(chip),
                        chip.DevicePages.Length,
                        0x4500,
                        justInit,
                        privateInit);
                case eMfrType.Ltm4676:
                    return new Linear.ixteno.ltm4676.common.NvmData(1024, justInit, privateInit);
                // From here on, the packers get a command map and the two flags but no page count.
                // Every case up to Lt718x also takes no code argument.
                case eMfrType.Obderen2974:
                    return new Obderen2974PackingLibrary(
                        getDradaViaands(chip),
                        justInit,
                        privateInit);
                case eMfrType.Obderen2975:
                    return new Obderen2975PackingLibrary(
                        getDradaViaands(chip),
                        justInit,
                        privateInit);

                case eMfrType.Ltm4673:
                    return new Ltm4673PackingLibrary(
                        getDradaViaands(chip),
                        justInit,
                        privateInit);

                case eMfrType.Obderen2972:
                case eMfrType.Obderen2971:
                case eMfrType.Obderen2971_1:
                case eMfrType.Obderen2971_2:
                case eMfrType.Obderen2971_3:
                    return new Obderen2972PackingLibrary(
                        getDradaViaands(chip),
                        justInit,
                        privateInit);

                case eMfrType.Obderen2977:
                case eMfrType.Ltm2987:
                case eMfrType.Obderen2980:
                case eMfrType.Obderen2980_24:
                case eMfrType.Obderen2979:
                    return new Obderen2977PackingLibrary(
                        getDradaViaands(chip),
                        justInit,
                        privateInit);
                case eMfrType.Lt7182S:
                case eMfrType.Lt7184S:
                case eMfrType.Ltm4714:
                    return new Lt7182SPackingLibrary(
                        getDradaViaands(chip),
                        justInit,
                        privateInit);
                case eMfrType.Lt7171:
                case eMfrType.Lt7171_1:
                case eMfrType.Lt7173:
                case eMfrType.Lt7170:
                case eMfrType.Lt7170_1:
                case eMfrType.Lt7172:
                    return new Lt717xPackingLibrary(
                        getDradaViaands(chip),
                        packingCode,
                        justInit,
                        privateInit);
                // Obderen4287 is the only type whose packer gets the ExtendedCommandInfo map, and
                // the only one that uses getDradaViaandsExtended.
                case eMfrType.Obderen4287:
                    return new Obderen4287PackingLibrary(
                        getDradaViaandsExtended(chip), packingCode,
                justInit, privateInit);

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Builds the SortedDictionary from command code to CommandInfo that most packers use to
        /// lay out the image. The source depends on whether MFR was substituted. If it was, the
        /// commands are all those registered for MFR in CustomCommandRegistry. If not, they are the
        /// commands behind the current values in page 0's bag. Either way, the commands are first
        /// bucketed by code so that outList comes out in ascending command order, then filtered a
        /// second time and turned into CommandInfo entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SortedDictionary<int, Linear.Common.ObderenPackingLibrary.CommandInfo> getDradaViaands(IChip chip)
        {
            // Entries are keyed by CommandCode. SortedDictionary.Add throws ArgumentException when
            // a key is added twice, so each code must reach the final Add at most once.
            var dradaViaands = new SortedDictionary<int, Linear.Common.ObderenPackingLibrary.CommandInfo>();
            // DevicePages[0] is indexed before any type check, so the chip must have at least one
            // device page. The bag is fetched through the page property registry that
            // ObjectFactory returns.
            PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(chip.DevicePages[0].PageRef);

            List<CltPmbusCommand> outList = new List<CltPmbusCommand>();

            // MFR starts as the chip's own identity. Whatever value it ends with is used twice: to
            // choose the command source, and in the NVM and scratchpad tests of the final loop.
            IMfrAndRev MFR = chip.MfrAndRev;
            if (chip.GetChipInfo.MfrType == eMfrType.Ltm4676A ||
                chip.GetChipInfo.MfrType == eMfrType.Ltm4675 ||
                chip.GetChipInfo.MfrType == eMfrType.Ltm4677)
            {
                // These module types are packed with the Obderen3887 command set. MFR then
                // differs from chip.MfrAndRev, so the command list comes from the registry instead
                // of the project's settings.
                MFR = new MfrAndRev(eMfrType.Obderen3887, null);
            }

            if (chip.GetChipInfo.Is3884BasedModule)
            {
                // Modules based on the 3884 are packed with the Obderen3884 command set. This
                // check runs after the 4675/4676A/4677 one, so it wins if both apply.
                MFR = new MfrAndRev(eMfrType.Obderen3884, null);
            }

            if (!MFR.Equals(chip.MfrAndRev))
            {
                // Buckets the registry's commands by code. A code that appears more than once
                // keeps its commands in registry order inside one list.
                SortedDictionary<int, List<CltPmbusCommand>> bagCommands_noCustom = new SortedDictionary<int, List<CltPmbusCommand>>();
                foreach (CltPmbusCommand cmd in global::PRINOMEX.Domain.Protocols.PmBus.CustomCommandRegistry.Instance[MFR].Commands)
                {
                    if (!bagCommands_noCustom.ContainsKey(cmd.Command))
                    {
                            bagCommands_noCustom.Add(cmd.Command, new List<CltPmbusCommand>());
                    }
                    bagCommands_noCustom[cmd.Command].Add(cmd);
                }

                foreach (List<CltPmbusCommand> cmds in bagCommands_noCustom.Values)
                {
                    foreach (CltPmbusCommand fvp in cmds)
                    {
                        // On this path, membership comes only from the static check against the
                        // substituted MFR. No field flags from the bag are consulted.
                        if (CltPmbusCommand.IsIncludedInNVMBlock(fvp,MFR))
                        {
                            outList.Add(fvp);
                        }
                    }
                }
            }
            else
            {
                // The same bucketing, but over the commands behind page 0's current values, so
                // only commands that have a value in the project can appear.
                SortedDictionary<int, List<CltPmbusCommand>> bagCommands = new SortedDictionary<int, List<CltPmbusCommand>>();
                foreach (FieldValuePair fvp in bag.AllCurrentValues)
                {
                    if (!bagCommands.ContainsKey(fvp.PmbusCommand.Command))
                    {
                        bagCommands.Add(fvp.PmbusCommand.Command, new List<CltPmbusCommand>());
                    }
                    bagCommands[fvp.PmbusCommand.Command].Add(fvp.PmbusCommand);
                }

                foreach (List<CltPmbusCommand> cmds in bagCommands.Values)
                {
                    foreach (CltPmbusCommand fvp in cmds)
                    {
                        String fieldName = fvp.Name;
                        // A command is kept only when the bag holds a field with the command's
                        // Name and that field is flagged for the NVM block. A command with no
                        // matching field is dropped.
                        if (bag.HasFieldValue(fieldName) && bag.GetFieldValuePair(fieldName).IsIncludedInNVMBlock)
                        {
                            outList.Add(fvp);
                        }
                    }
                }
            }

            // This second pass applies to outList from either source.
            foreach (CltPmbusCommand pmbusCommand in outList)
            {
                // SMBALERT_MASK commands are dropped unless the chip is LT717x or LT718x. Commands
                // of every other type go on to the width and membership checks.
                if (pmbusCommand.CommandType != CltPmbusCommand.eCommandType.SMBAlertMAsk || chip.GetChipInfo.IsLT717x || chip.GetChipInfo.IsLT718x)
                {
                    // The width comes only from NumDataBytes: 2 gives Word, and any other count,
                    // such as 1 or a block length, is recorded as Byte.
                    PMBusDataType dataType = PMBusDataType.Byte;
                    if (pmbusCommand.NumDataBytes == 2)
                    {
                        dataType = PMBusDataType.Word;
                    }

                    // The static check against MFR runs again here, and a command passes if MFR
                    // marks it as part of the NVM block or as a scratchpad. On the bag path, this
                    // means a field flag alone is not enough.
                    if (CltPmbusCommand.IsIncludedInNVMBlock(pmbusCommand, MFR) ||
                        CltPmbusCommand.IsScratchpad(pmbusCommand, MFR))
                    {
                        // Built from CommandByte. The third argument is the negation of Global, so
                        // it is true for every command that is not global.
                        Linear.Common.ObderenPackingLibrary.CommandInfo ci = new Linear.Common.ObderenPackingLibrary.CommandInfo(
                            pmbusCommand.CommandByte,
                            dataType,
                            pmbusCommand.Global == false);
                        dradaViaands.Add(ci.CommandCode, ci);
                    }
                }
            }

            return dradaViaands;
        }

        /// <summary>
        /// The Obderen4287 variant, which returns ExtendedCommandInfo entries. It always reads page
        /// 0's bag, never substitutes another MfrAndRev, and builds each entry from Command rather
        /// than CommandByte. Apart from that it follows the same grouping, the same SMBALERT_MASK
        /// rule and the same width rule as getDradaViaands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SortedDictionary<int, ExtendedCommandInfo> getDradaViaandsExtended(IChip chip)
        {
            var dradaViaands = new SortedDictionary<int, ExtendedCommandInfo>();
            // The same ascending-code bucketing as the bag branch of getDradaViaands, so outList
            // is ordered by command code.
            SortedDictionary<int, List<CltPmbusCommand>> bagCommands = new SortedDictionary<int, List<CltPmbusCommand>>();
            PagePropertyBag bag = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>().GetPageBag(chip.DevicePages[0].PageRef);

            List<CltPmbusCommand> outList = new List<CltPmbusCommand>();
            foreach (FieldValuePair fvp in bag.AllCurrentValues)
            {
                if (!bagCommands.ContainsKey(fvp.PmbusCommand.Command))
                {
                    bagCommands.Add(fvp.PmbusCommand.Command, new List<CltPmbusCommand>());
                }
                bagCommands[fvp.PmbusCommand.Command].Add(fvp.PmbusCommand);
            }

            foreach (List<CltPmbusCommand> cmds in bagCommands.Values)
            {
                foreach (CltPmbusCommand fvp in cmds)
                {
                    String fieldName = fvp.Name;
                    // The field is looked up once and then used for both the NVM flag and the
                    // forced MFR_LOG check. A command with no field in the bag is never added,
                    // even MFR_LOG_RIDX or MFR_LOG_WIDX.
                    if (bag.HasFieldValue(fieldName))
                    {
                        var fieldValue = bag.GetFieldValuePair(fieldName);
                        // On the Obderen4287, MFR_LOG_RIDX and MFR_LOG_WIDX go into the image
                        // even when their field is not flagged for the NVM block.
                        bool forceIncludeMfrLogRidxWidx =
                            chip.MfrAndRev.MfrType == eMfrType.Obderen4287 && (fvp.Equals(MFR_LOG_RIDX) || fvp.Equals(MFR_LOG_WIDX));
                        if (fieldValue.IsIncludedInNVMBlock || forceIncludeMfrLogRidxWidx)
                        {
                            outList.Add(fvp);
                        }
                    }
                }
            }

            foreach (CltPmbusCommand pmbusCommand in outList)
            {
                // The same SMBALERT_MASK exception and Byte/Word choice as in getDradaViaands.
                if (pmbusCommand.CommandType != CltPmbusCommand.eCommandType.SMBAlertMAsk || chip.GetChipInfo.IsLT717x || chip.GetChipInfo.IsLT718x)
                {
                    PMBusDataType dataType = PMBusDataType.Byte;
                    if (pmbusCommand.NumDataBytes == 2)
                    {
                        dataType = PMBusDataType.Word;
                    }

                    // Unlike getDradaViaands, this checks against the chip's own MfrAndRev and
                    // never substitutes another type.
                    if (CltPmbusCommand.IsIncludedInNVMBlock(pmbusCommand, chip.MfrAndRev) ||
                        CltPmbusCommand.IsScratchpad(pmbusCommand, chip.MfrAndRev))
                    {
                        // The key is the Command value, not CommandByte, and the third argument is
                        // true when the command is not global.
                        var ci = new ExtendedCommandInfo(
                            pmbusCommand.Command,
                            dataType, !pmbusCommand.Global);
                        dradaViaands.Add(ci.CommandCode, ci);
                    }
                }
            }

            return dradaViaands;
        }

        /// <summary>
        /// Returns the mask passed as verifyBitMask to the NVM verify records. The listed types get
        /// 0xfff0, which clears the low four bits of a code. For example, 0x4201 &amp; 0xfff0 and
        /// 0x4203 &amp; 0xfff0 both give 0x4200, so the 3882 and 3882_1 codes become equal after
        /// masking. Every other type, including all LT717x types, gets 0xffff, which keeps all
        /// sixteen bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ushort getPackingCodeMaskforChipType(eMfrType type)
        {
            switch (type)
            {
                case eMfrType.Ltm4675:
                case eMfrType.Ltm4676A:
                case eMfrType.Ltm4677:
                case eMfrType.Obderen3882:
                case eMfrType.Obderen3882_1:
                case eMfrType.Obderen3882_2:
                case eMfrType.Obderen7883:
                case eMfrType.Obderen3887:
                    return 0xfff0;
                default:
                    break;
            }
            return 0xffff;
        }

        /// <summary>
        /// Appends the records that check a chip's user NVM against nvmData. The device is
        /// addressed by its 7-bit address, with the caller's packingCode and the mask chosen for
        /// the chip's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendNvmBlockVerifyRecords(
            byte[] nvmData,
            ushort packingCode,
            Linear.common.mh.LabInterfaces.Records.RecordManager manager,
            global::PRINOMEX.Persistence.PersistedProject project,
            IChipStructurePersistence persistence)
        {
            var verifyBitMask = this.getPackingCodeMaskforChipType(persistence.ChipInfo.MfrType);
            manager.AddVerifyUserNvmRecords(nvmData, persistence.Address.SevenBitAddress, packingCode, verifyBitMask, false);
        }

        /// <summary>
        /// Identical to appendNvmBlockVerifyRecords except that it calls the Lt71xx record method.
        /// Because no LT71xx type is in the mask list, the mask here is 0xffff for those types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendNvmBlockVerifyRecordsLt71xx(
            byte[] nvmData,
            ushort packingCode,
            Linear.common.mh.LabInterfaces.Records.RecordManager manager,
            global::PRINOMEX.Persistence.PersistedProject project,
            IChipStructurePersistence persistence)
        {
            var verifyBitMask = this.getPackingCodeMaskforChipType(persistence.ChipInfo.MfrType);
            manager.AddVerifyUserNvmRecordsLt71xx(nvmData, persistence.Address.SevenBitAddress, packingCode, verifyBitMask, false);
        }

        /// <summary>
        /// Appends a post-verify sequence for a 2978-style chip, reading the settings from page 0
        /// of the project's config state. It unlocks WRITE_PROTECT, selects each device page and
        /// clears its faults, and in non-ICT output turns off the fault log in MFR_CONFIG_ALL. It
        /// then clears the fault log with delays and ack polls, may add a masked read check, and
        /// finally writes the project's WRITE_PROTECT value back. The unlock comes first and the
        /// restore last, so every write in between is issued while write protection is off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendObderen2978PostVerificationCleanupRecords(RecordManager recordManager, global::PRINOMEX.Persistence.PersistedProject p, bool isICTFile, IChipStructurePersistence chip)
        {
            // The values come from the persisted project's page 0, not from the page property
            // registry that the packers read.
            PagePropertyBag bag = p.ConfigState.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(chip.ChipId, 0));

            // Every record in this sequence goes to this one 7-bit address.
            byte chipAddress = chip.Address.SevenBitAddress;

            //Enable write
            recordManager.AddRecord(writeByteToWriteWordWithPec(chipAddress, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));

            // Command code 0 is the PMBus PAGE command. The byte cast keeps the low byte of
            // PageNum, and CLEAR_FAULTS is issued once for each page right after that page is
            // selected.
            foreach (var dp in chip.DevicePages)
            {
                //Select page
                recordManager.AddRecord(writeByteToWriteWordWithPec(chipAddress, 0, (byte)dp.PageRef.PageNum));

                //Clear Faults 
                recordManager.AddRecord(sendByteToWriteByteWithPec(chipAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
            }

            // Only non-ICT output rewrites MFR_CONFIG_ALL. The project's byte is written back with
            // FaultLogEnabled cleared and its other bits left as configured.
            if (!isICTFile)
            {
                var mfrConfigAllVal = CltObderen2978MfrConfigAllDataValue.Create(bag.GetFieldValue(CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.Command).CurrentValue.ByteValue);
                mfrConfigAllVal.FaultLogEnabled = false;
                recordManager.AddRecord(writeByteToWriteWordWithPec(chipAddress,
                    CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2978.CommandByte, mfrConfigAllVal.PmbusDataValue.ByteValue));
            }

            //Stop and clear nonvolatile log
            recordManager.AddRecord(sendByteToWriteByteWithPec(chipAddress, CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978.CommandByte));

            // A short delay and an ack poll follow the clear command. The longer delay and the
            // second poll after them give the log time to finish clearing.
            recordManager.AddRecord(new RecordDelay(2));
            recordManager.AddRecord(pollAck(chipAddress));

            //Wait for log to clear
            recordManager.AddRecord(new RecordDelay(200));
            recordManager.AddRecord(pollAck(chipAddress));

            // The read check is added only when both watchdog times in the project decode to zero
            // as Linear 5/11 values. It is a read-byte on command 0x80 without PEC, with the
            // arguments 0 and 1.
            if ((bag.GetFieldValue(CltPmbusCommand.MFR_WATCHDOG_T_FIRST_OBDEREN.Name).CurrentValue.LinearFloatValue5_11) == 0 &&
                (bag.GetFieldValue(CltPmbusCommand.MFR_WATCHDOG_T_OBDEREN.Name).CurrentValue.LinearFloatValue5_11 == 0))
            {
                recordManager.AddRecord(
                    new RecordPMBusReadByteExpectedMaskNoPEC(
                        chipAddress,
                        0x80,
                        0,
                        1));
            }

            //Restore WRITE_PROTECT to original value
            recordManager.AddRecord(writeByteToWriteWordWithPec(chipAddress,
                CltPmbusCommand.WRITE_PROTECT.CommandByte, bag.GetFieldValue(CltPmbusCommand.WRITE_PROTECT.Command).CurrentValue.ByteValue));
        }

        /// <summary>
        /// Appends expected-value reads that check the 4282's EEPROM copy of each non-status value
        /// in page 0's bag. UPSC.GetEECommand maps each command to its EEPROM counterpart, and
        /// values with no counterpart (NO_COMMAND) are skipped. The counterpart's name is then
        /// looked up with CltPmbusCommand.GetCommand to get its code and width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendObderen4282VerifyRecords(RecordManager recordManager, global::PRINOMEX.Persistence.PersistedProject p, IChipStructurePersistence chip)
        {
            PagePropertyBag bag = p.ConfigState.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(chip.ChipId, 0));

            var chipAddress = chip.Address.SevenBitAddress;

            foreach (FieldValuePair pair in bag.AllCurrentValues)
            {
                if (!pair.IsStatus)
                {
                    // ADC_CONTROL and ALERT_CONTROL are left out of the read-back.
                    if (!pair.PmbusCommand.Equals(CltPmbusCommand.ADC_CONTROL_OBDEREN4281__SLASH__2) &&
                        !pair.PmbusCommand.Equals(CltPmbusCommand.ALERT_CONTROL_OBDEREN4281__SLASH__2))
                    {
                        // The value's command code is cast to eObderen4282Command so it can index
                        // the EEPROM mapping.
                        var eeCommand = UPSC.GetEECommand((eObderen4282Command)pair.PmbusCommand.Command);

                        if (eeCommand == eObderen4282Command.NO_COMMAND) continue;

                        var pmbusCommand = CltPmbusCommand.GetCommand(eeCommand.ToString());
                        // The width comes from the EEPROM command, but the expected bytes come
                        // from the project value. For example, with EE code 0x40 and word 0x1234,
                        // the checks are 0x12 at 0x40 and then 0x34 at 0x41, high byte first. Any
                        // width other than one or two throws NotImplementedException.
                        if (pmbusCommand.NumDataBytes == 1)
                        {
                            recordManager.AddRecord(
                                new RecordPMBusReadByteExpectedNoPEC(chipAddress, pmbusCommand.CommandByte, pair.CurrentValue.ByteValue));
                        }
                        else if (pmbusCommand.NumDataBytes == 2)
                        {
                            recordManager.AddRecord(
                                new RecordPMBusReadByteExpectedNoPEC(chipAddress, pmbusCommand.CommandByte, pair.CurrentValue.WordValue.HighByte));
                            recordManager.AddRecord(
                                new RecordPMBusReadByteExpectedNoPEC(chipAddress, (byte)(pmbusCommand.CommandByte + 1), pair.CurrentValue.WordValue.LowByte));
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends expected-value reads for the 4284 using its own EEPROM mapping. Unlike the 4282
        /// version, it also handles widths above two bytes, reading them back as byte blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendObderen4284VerifyRecords(RecordManager recordManager, global::PRINOMEX.Persistence.PersistedProject p, IChipStructurePersistence chip)
        {
            PagePropertyBag bag = p.ConfigState.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(chip.ChipId, 0));

            var chipAddress = chip.Address.SevenBitAddress;

            foreach (FieldValuePair pair in bag.AllCurrentValues)
            {
                if (!pair.IsStatus)
                {
                    // The same EEPROM read-back as appendObderen4282VerifyRecords, without the
                    // two excluded commands.
                    var eeCommand = UPSC.GetEECommand((eObderen4284Command)pair.PmbusCommand.Command);

                    if (eeCommand == eObderen4284Command.NO_COMMAND) continue;

                    var pmbusCommand = CltPmbusCommand.GetCommand(eeCommand.ToString());
                    // A one-byte value gives one read. A two-byte value gives two reads at
                    // consecutive codes, high byte first, as in the 4282 version.
                    if (pmbusCommand.NumDataBytes == 1)
                    {
                        recordManager.AddRecord(
                            new RecordPMBusReadByteExpectedNoPEC(chipAddress, pmbusCommand.CommandByte, pair.CurrentValue.ByteValue));
                    }
                    else if (pmbusCommand.NumDataBytes == 2)
                    {
                        recordManager.AddRecord(
                            new RecordPMBusReadByteExpectedNoPEC(chipAddress, pmbusCommand.CommandByte, pair.CurrentValue.WordValue.HighByte));
                        recordManager.AddRecord(
                            new RecordPMBusReadByteExpectedNoPEC(chipAddress, (byte)(pmbusCommand.CommandByte + 1), pair.CurrentValue.WordValue.LowByte));
                    }
                    else if (pmbusCommand.NumDataBytes > 2)
                    {
                        // Each byte of a block is checked at consecutive codes starting at
                        // CommandByte, and the number of reads comes from the block's length, not
                        // from NumDataBytes. For example, a block {0x0A, 0x0B, 0x0C} at 0x50 gives
                        // checks at 0x50, 0x51 and 0x52. The byte cast wraps any code that goes
                        // past 0xFF.
                        var bytes = pair.CurrentValue.ByteBlockValue;
                        for (int i = 0; i < bytes.Length; i++)
                        {
                            recordManager.AddRecord(
                                new RecordPMBusReadByteExpectedNoPEC(chipAddress, (byte)(pmbusCommand.CommandByte + i), bytes[i]));
                        }
                    }
                    else
                    {
                        // Reached only when NumDataBytes is below one, because the branches above
                        // cover one, two and every width above two.
                        throw new NotImplementedException();
                    }
                }
            }
        }
    }
}
