/*
 * Builds lists of PMBus records by appending them to a caller-supplied RecordManager, so the order
 * of the AddRecord calls is the order of the records. It covers turning mux channels on or off,
 * several fixed bus exercise sequences aimed at address 0x5B, and a write/modify/read-back run on
 * one byte command and one word command. It also covers the records that clear a chip's fault log.
 * The NVM helpers at the end resolve a chip and pass fixed arguments to a four-argument
 * getBlockData overload. None of these methods returns records or touches shared state beyond the
 * RecordManager it is handed.
 */
using System.Collections.Generic;
using System.Linq;
using System;

using OBDEREN.PRINOMEX.Domain;
using MuxConnectionCheck = System.ValueTuple<OBDEREN.PRINOMEX.Domain.Protocols.PmBus.IChip, System.Collections.Generic.List<OBDEREN.PRINOMEX.Domain.BusMuxConnection>, System.Collections.Generic.List<OBDEREN.PRINOMEX.Domain.BusMuxConnection>>;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using Linear.common.mh.LabInterfaces;
using Linear.common.mh.LabInterfaces.Records;
using Linear.Common;
using Linear.Common.Interfaces;
using System.Runtime.CompilerServices;

namespace OBDEREN.PRINOMEX.Workspace
{
    public partial class ProjectRepository : IProjectRepository
    {
        /// <summary>
        /// Appends one record per recognised mux that sets all of that mux's channels on or all
        /// off. Muxes of any other MfrType are skipped silently, and an empty list appends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void addConnectAllMuxesInstructions(RecordManager recordManager, List<Domain.Protocols.PmBus.IChipStructurePersistence> muxes, bool connect)
        {
            foreach (var m in muxes)
            {

                // Obderen4305/4306 parts are driven through a PEC-less byte write to the
                // REG3_CONFIG command. Connecting writes 0xF0, which sets the upper four bits, and
                // disconnecting writes 0x00.
                if (m.ChipInfo.MfrType == eMfrType.Obderen4305 || m.ChipInfo.MfrType == eMfrType.Obderen4306)
                {
                    byte reg3Value = connect ? (byte)0xF0 : (byte)0x00;
                    recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(m.Address.SevenBitAddress, CltPmbusCommand.REG3_CONFIG_OBDEREN4305.CommandByte, reg3Value));
                }
                else if (m.ChipInfo.MfrType == eMfrType.TCA9545)
                {
                    // The TCA parts take a bare control byte with no command code, so a send-byte
                    // record carries the channel mask itself. 0x0F sets the low four bits for the
                    // four-channel TCA9545.
                    byte reg3Value = connect ? (byte)0x0F : (byte)0x00;
                    recordManager.AddRecord(new RecordPMBusSendByte(m.Address.SevenBitAddress, reg3Value));
                }
                else if (m.ChipInfo.MfrType == eMfrType.TCA9548)
                {
                    // The TCA9548 gets 0xFF, which sets all eight bits, one per channel.
                    byte reg3Value = connect ? (byte)0xFF : (byte)0x00;
                    recordManager.AddRecord(new RecordPMBusSendByte(m.Address.SevenBitAddress, reg3Value));
                }
            }
        }

        /// <summary>
        /// Appends a single record that enables exactly one channel of one mux, or clears them all.
        /// The whole control value is written, so the new value has only the selected channel's bit
        /// set and every other bit cleared. A mux whose DeviceType matches neither branch gets no
        /// record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void addConnectSingleMuxSeg(RecordManager recordManager, BusMuxConnection bmc, bool connect)
        {
            if (bmc.MuxChip.DeviceType == eMfrType.Obderen4305 || bmc.MuxChip.DeviceType == eMfrType.Obderen4306)
            {
                byte reg3Value = 0;
                // The Obderen mux numbers channels from the top bit down. (1 << 7) >> MuxChan
                // gives 0x80 for channel 0 and 0x10 for channel 3, the reverse of the TCA bit
                // order below.
                reg3Value = connect ? (byte)((1 << 7) >> bmc.MuxChan) : (byte)0x00;
                recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(bmc.MuxChip.Address.SevenBitAddress, CltPmbusCommand.REG3_CONFIG_OBDEREN4305.CommandByte, reg3Value));
            }
            else if (bmc.MuxChip.DeviceType == eMfrType.TCA9545 || bmc.MuxChip.DeviceType == eMfrType.TCA9548)
            {
                byte controlByteToEnableChannel = 0;
                // TCA channels count from bit 0 upward, so channel 0 gives 0x01 and channel 2
                // gives 0x04.
                controlByteToEnableChannel = connect ? (byte)(1 << bmc.MuxChan) : (byte)0x00;
                recordManager.AddRecord(new RecordPMBusSendByte(bmc.MuxChip.Address.SevenBitAddress, controlByteToEnableChannel));
            }
        }

        /// <summary>
        /// Appends a CLEAR_FAULTS at 0x5B and then 100 STORE_USER_ALL commands, each followed by a
        /// poll-until-ACK on STATUS_BYTE with argument 2000. That is 201 records in all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void generateBpmSupplyTest(Linear.common.mh.LabInterfaces.Records.RecordManager recordManager)
        {
            byte sevenBitAddress = 0x5B;
            recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
            for (int i = 0; i < 100; ++i)
            {
                // Even passes target 0x5B and odd passes target 0x30, so i = 0 goes to 0x5B and i
                // = 1 goes to 0x30, giving 50 stores to each address.
                sevenBitAddress = (byte)(i % 2 == 0 ? 0x5B : 0x30);
                recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.STORE_USER_ALL.CommandByte));
                recordManager.AddRecord(new RecordPMBusPollUntilACK(sevenBitAddress, CltPmbusCommand.STATUS_BYTE.CommandByte,2000));
            }
        }

        /// <summary>
        /// Appends a CLEAR_FAULTS and then ten RESTORE_USER_ALL commands at 0x5B, 21 records in
        /// total. Only the first restore is followed by a poll-until-ACK. The other nine are
        /// followed by a read-byte loop on MFR_COMMON with 0x40 for both value arguments, so both
        /// ways of waiting after a restore get exercised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void generateReadByteLoopMaskTest(Linear.common.mh.LabInterfaces.Records.RecordManager recordManager)
        {
            byte sevenBitAddress = 0x5B;

            recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));

            for (int i = 0; i < 10; ++i)
            {
                if (i == 0)
                {
                    recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.RESTORE_USER_ALL.CommandByte));
                    recordManager.AddRecord(new RecordPMBusPollUntilACK(sevenBitAddress, CltPmbusCommand.STATUS_BYTE.CommandByte,2000));
                }
                else
                {
                    recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.RESTORE_USER_ALL.CommandByte));
                    recordManager.AddRecord(new RecordPMBusReadByteLoopMask(sevenBitAddress, CltPmbusCommand.MFR_COMMON.CommandByte, false, 0x40, 0x40));
                }
            }
        }

        /// <summary>
        /// Appends 103 records to 0x5B: a CLEAR_FAULTS, then a RESTORE_USER_ALL with a
        /// poll-until-ACK, then a long tail of CLEAR_FAULTS commands.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void generatePollUntilAckTimeoutTest(Linear.common.mh.LabInterfaces.Records.RecordManager recordManager)
        {
            byte sevenBitAddress = 0x5B;

            recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));

            for (int i = 0; i < 100; ++i)
            {
                if (i == 0)
                {
                    recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.RESTORE_USER_ALL.CommandByte));
                    recordManager.AddRecord(new RecordPMBusPollUntilACK(sevenBitAddress, CltPmbusCommand.STATUS_BYTE.CommandByte, 2000));
                }
                else if (i == 1)
                {
                    // On the second pass only, a poll-until-ACK with the much larger argument
                    // 31000 is aimed at 0x35 rather than 0x5B. The CLEAR_FAULTS after it keeps the
                    // pass in step with the rest of the loop.
                    recordManager.AddRecord(new RecordPMBusPollUntilACK(0x35, CltPmbusCommand.MFR_COMMON.CommandByte,31000));
                    recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
                }
                else
                {
                    recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
                }
            }
        }

        /// <summary>
        /// Follows the same 103-record layout as the poll timeout sequence. The second pass swaps
        /// the poll at 0x35 for a read-byte loop at 0x5B on command code 0xEF, with 0xFF for both
        /// value arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void generateReadByteLoopMaskTimeoutTest(Linear.common.mh.LabInterfaces.Records.RecordManager recordManager)
        {
            byte sevenBitAddress = 0x5B;

            recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));

            for (int i = 0; i < 100; ++i)
            {
                if (i == 0)
                {
                    recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.RESTORE_USER_ALL.CommandByte));
                    recordManager.AddRecord(new RecordPMBusPollUntilACK(sevenBitAddress, CltPmbusCommand.STATUS_BYTE.CommandByte, 2000));
                }
                else if (i == 1)
                {
                    recordManager.AddRecord(new RecordPMBusReadByteLoopMask(sevenBitAddress, 0xEF, false, 0xFF, 0xFF));
                    recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
                }
                else
                {
                    recordManager.AddRecord(new RecordPMBusSendByte(sevenBitAddress, CltPmbusCommand.CLEAR_FAULTS.CommandByte));
                }
            }
        }

        /// <summary>
        /// Runs the byte sequence and then the word sequence against fixed address 0x5B. It uses a
        /// byte-wide and a word-wide command chosen here, not anything taken from the chip
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void generateObstacleCourse(Linear.common.mh.LabInterfaces.Records.RecordManager recordManager, Domain.Protocols.PmBus.IChipStructurePersistence chip)
        {
            byte sevenBitAddress = 0x5B;
            byte byteCommandToTest = CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN.CommandByte;
            byte wordCommandToTest = CltPmbusCommand.USER_DATA_03.CommandByte;

            generateObstacleWriteModifyVerifyByte(recordManager, sevenBitAddress, byteCommandToTest);
            generateObstacleWriteModifyVerifyWord(recordManager, sevenBitAddress, wordCommandToTest);
        }

        /// <summary>
        /// Pairs every write or modify with a read that expects a given value, alternating between
        /// the PEC and no-PEC record forms. The expected values follow new = (old &amp; ~fourth
        /// argument) | (third argument &amp; fourth argument). For example, 0x00 modified with
        /// (0xff, 0xa8) gives 0xa8, and 0xa8 modified with (0x00, 0x20) gives 0x88.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void generateObstacleWriteModifyVerifyByte( RecordManager recordManager, byte sevenBitAddress, byte byteCommandToTest)
        {
            recordManager.AddRecord(new RecordPMBusWriteByte(sevenBitAddress, byteCommandToTest, false, 0xff));
            recordManager.AddRecord(new RecordPMBusReadByteExpected(sevenBitAddress, byteCommandToTest, false, 0xff));
            recordManager.AddRecord(new RecordPMBusWriteByteNoPEC(sevenBitAddress, byteCommandToTest, 0x00));
            recordManager.AddRecord(new RecordPMBusReadByteExpectedNoPEC(sevenBitAddress, byteCommandToTest, 0x00));
            recordManager.AddRecord(new RecordPMBusModifyByte(sevenBitAddress, byteCommandToTest, false, 0xff, 0xa8));
            recordManager.AddRecord(new RecordPMBusReadByteExpected(sevenBitAddress, byteCommandToTest, false, 0xa8));
            recordManager.AddRecord(new RecordPMBusModifyByte(sevenBitAddress, byteCommandToTest, false, 0x00, 0x20));
            recordManager.AddRecord(new RecordPMBusReadByteExpected(sevenBitAddress, byteCommandToTest, false, 0x88));
            recordManager.AddRecord(new RecordPMBusWriteByte(sevenBitAddress, byteCommandToTest, false, 0xff));
            recordManager.AddRecord(new RecordPMBusReadByteExpected(sevenBitAddress, byteCommandToTest, false, 0xff));
            // The register starts at 0xff here. 0xff modified with (0xaa, 0xf0) keeps the low
            // nibble f and takes a from 0xaa, so 0xaf is expected.
            recordManager.AddRecord(new RecordPMBusModifyByte(sevenBitAddress, byteCommandToTest, false, 0xaa, 0xf0));
            recordManager.AddRecord(new RecordPMBusReadByteExpected(sevenBitAddress, byteCommandToTest, false, 0xaf));
            recordManager.AddRecord(new RecordPMBusWriteByte(sevenBitAddress, byteCommandToTest, true, 0xa5));
            recordManager.AddRecord(new RecordPMBusReadByteExpected(sevenBitAddress, byteCommandToTest, false, 0xa5));
            // The register starts at 0xa5 here. Modifying with (0xff, 0xf0) sets the high nibble
            // and keeps the 5, so 0xf5 is expected.
            recordManager.AddRecord(new RecordPMBusModifyByte(sevenBitAddress, byteCommandToTest, true, 0xff, 0xf0));
            recordManager.AddRecord(new RecordPMBusReadByteExpected(sevenBitAddress, byteCommandToTest, true, 0xf5));
            recordManager.AddRecord(new RecordPMBusReadByteExpected(sevenBitAddress, byteCommandToTest, true, 0xf5));
        }
        /// <summary>
        /// Mirrors the byte sequence on a 16-bit command using the same modify rule. 0xa8a8
        /// modified with (0x0000, 0x2000) gives 0x88a8, and 0xffff modified with (0xaaaa, 0xf00f)
        /// gives 0xaffa.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void generateObstacleWriteModifyVerifyWord(RecordManager recordManager, byte sevenBitAddress, byte wordCommandToTest)
        {
            recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(sevenBitAddress, wordCommandToTest, 0xffff));
            recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPEC(sevenBitAddress, wordCommandToTest, 0xffff));
            recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(sevenBitAddress, wordCommandToTest, 0x0000));
            recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPEC(sevenBitAddress, wordCommandToTest, 0x0000));
            recordManager.AddRecord(new RecordPMBusModifyWord(sevenBitAddress, wordCommandToTest, false, 0xffff, 0xa8a8));
            recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPEC(sevenBitAddress, wordCommandToTest, 0xa8a8));
            recordManager.AddRecord(new RecordPMBusModifyWord(sevenBitAddress, wordCommandToTest, false, 0x0000, 0x2000));
            recordManager.AddRecord(new RecordPMBusReadWordExpected(sevenBitAddress, wordCommandToTest, 0x88a8));
            recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(sevenBitAddress, wordCommandToTest, 0xffff));
            recordManager.AddRecord(new RecordPMBusReadWordExpectedNoPEC(sevenBitAddress, wordCommandToTest, 0xffff));
            recordManager.AddRecord(new RecordPMBusModifyWord(sevenBitAddress, wordCommandToTest, false, 0xaaaa, 0xf00f));
            recordManager.AddRecord(new RecordPMBusReadWordExpected(sevenBitAddress, wordCommandToTest, false, 0xaffa));
            recordManager.AddRecord(new RecordPMBusWriteWordNoPEC(sevenBitAddress, wordCommandToTest, 0xa55a));
            // No read follows the 0xa55a write. The check comes after this modify: (0xa55a &
            // 0x0ff0) | (0xff00 & 0xf00f) = 0x0550 | 0xf000 = 0xf550.
            recordManager.AddRecord(new RecordPMBusModifyWord(sevenBitAddress, wordCommandToTest, true, 0xff00, 0xf00f));
            recordManager.AddRecord(new RecordPMBusReadWordExpected(sevenBitAddress, wordCommandToTest, true, 0xf550));
        }

        /// <summary>
        /// Appends records to the passed recordManager 
        /// to write protect and clear the fault log of the chip
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void appendInitFaultLogRecords(RecordManager recordManager, global::PRINOMEX.Persistence.PersistedProject p, bool isICTFile, Domain.Protocols.PmBus.IChipStructurePersistence chip)
        { 
        
            // Get the ProjectProperty bag for the conditions log
            var pageBag = p.ConfigState.GetBag(new global::PRINOMEX.PropertyStuff.PageRef(chip.ChipId, 0));

            byte sevenBitAddr = chip.Address.SevenBitAddress;

            // Under the PMBus standard, WRITE_PROTECT set to 0 permits writes to all commands, so
            // it has to come before the configuration change and the fault-log clear that follow.
            recordManager.AddRecord(writeByteToWriteWordWithPec(sevenBitAddr, CltPmbusCommand.WRITE_PROTECT.CommandByte, 0));

            //3880 and 2978 drivers due differ in one major aspect, where PWM mode must be enabled before
            //writing conditions/faultlogs when accessing faultLogs/conditionsLogs on a 2978 device. In order
            //to agnostically handle init on these two lineages of devices, set the PWM mode in both cases. 
            switch (chip.ChipInfo.MfrType)
            {
                // Each of these part types takes a PEC byte modify of its MFR_CONFIG_ALL register
                // that changes only bit 0x80 and leaves the other bits as read.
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
                case eMfrType.Obderen7880:
                    recordManager.AddRecord(new RecordPMBusModifyByte(sevenBitAddr, CltPmbusCommand.MFR_CONFIG_ALL_FENVANIX.CommandByte, true, 0x00, 0x80));
                    break;
                // These part types hold MFR_CONFIG_ALL as a word, so the same 0x80 bit is changed
                // through a word modify on their own command code.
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
                    recordManager.AddRecord(new RecordPMBusModifyWord(sevenBitAddr, CltPmbusCommand.MFR_CONFIG_ALL_OBDEREN2974.CommandByte, true, 0x0000, 0x0080));
                    break;
                // This family uses its own MFR_CONFIG_ALL command code but the same word-wide
                // change of bit 0x0080.
                case eMfrType.Lt7182S:
                case eMfrType.Lt7184S:
                case eMfrType.Ltm4714:
                    recordManager.AddRecord(new RecordPMBusModifyWord(sevenBitAddr, CltPmbusCommand.MFR_CONFIG_ALL_LT7182S.CommandByte, true, 0x0000, 0x0080));
                    break;
                default:
                    //Not all devices controlled by the power plug have mfr_config_all such as LSP or RSP
                    throw new NotImplementedException();
            }

            // The fault-log clear is appended only after the switch, so any type that reaches the
            // default throw leaves just the WRITE_PROTECT record already in the recordManager.
            recordManager.AddRecord(sendByteToWriteByteWithPec(sevenBitAddr, CltPmbusCommand.MFR_FAULT_LOG_CLEAR_OBDEREN2978.CommandByte));


            // How to wait for the clear to finish depends on the output file. ICT output loops on
            // MFR_COMMON reads with 0x40 for both value arguments, and any other output polls for
            // an ACK with argument 6000.
            if (isICTFile)
            {
                recordManager.AddRecord(new RecordPMBusReadByteLoopMask(sevenBitAddr, CltPmbusCommand.MFR_COMMON.CommandByte, false, 0x40, 0x40));
            }
            else
            {
                recordManager.AddRecord(pollAck(sevenBitAddr, 6000));
            }
        }

        /// <summary>
        /// Looks up the live IChip for the persisted chip's ChipId through the IProjectHierarchy
        /// from ObjectFactory, then hands it to the IChip overload, so both entry points yield the
        /// same block data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NvmBlockProgramming getBlockData(IChipStructurePersistence chipPersist)
        {
            var chip = Linear.Common.ObjectFactory.GetInstance<IProjectHierarchy>().GetChip(chipPersist.ChipId);
            return getBlockData(chip);
           
        }
        /// <summary>
        /// Returns an array as long as the block data built with arguments true, 0x00, 0xff, with
        /// every entry set to 0xffff. The data values are copied into the list only to size it and
        /// are then all overwritten, so 12 words of block data give 12 entries of 0xffff.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ushort[] getNvmCompareMask(IChip chip)
        {
            var nvmData = getBlockData( chip, true, 0x00, 0xff);
            List<ushort> nvmCompareMask = new List<ushort>(nvmData.Data);
            for (int i = 0; i < nvmData.Data.Length; ++i)
                nvmCompareMask[i] = 0xffff;
            return nvmCompareMask.ToArray();
        }
        /// <summary>
        /// The plain form passes false, 0x00, 0x00, which differs from the compare-mask call only
        /// in these fixed arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NvmBlockProgramming getBlockData(IChip chip)
        {
            return getBlockData(chip, false, 0x00, 0x00);
        }
    }
}
