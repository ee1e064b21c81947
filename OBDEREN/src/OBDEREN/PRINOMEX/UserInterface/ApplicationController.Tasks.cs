/*
 * Builds the application's chip hierarchy from the devices found on an SMBus/PMBus during board
 * detection. identifyChipTypes reads a chip ID at each acknowledged address. It moves addresses
 * that are only rail or channel aliases into a separate list and records which global addresses
 * the identified chips answer on. detectMultiChipModules relies on the chipTypes it fills: it
 * reads module and submodule numbers from multichip parts and groups their addresses by module.
 * addChipsFromDetect uses chipTypes and those module maps to create one group per module or one
 * chip per address, switching the shared SingleSupportedMfrType preference for each address as it
 * goes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Linear.Common;
using Linear.Common.Interfaces;
using Linear.Common.Utilities;

using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using static OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard.CltTargetConnection;
using OBDEREN.PRINOMEX.UserInterface.Commands;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Engine;
using OBDEREN.PRINOMEX.PropertyStuff;

namespace OBDEREN.PRINOMEX.UserInterface {
    public partial class ApplicationController {
        /// <summary>
        /// Fills moduleGroups with every chip address belonging to each physical module and
        /// moduleAddressMap with the same entries keyed by 7-bit address. Every address in
        /// secondStageEnumerationAddresses must have a chipTypes entry, and moduleAddressMap.Add
        /// throws if an address repeats or is already mapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void detectMultiChipModules(ISmBusTransport transport, 
                                                   Dictionary<ModuleIdentifier, List<ModuleChipId>> moduleGroups, 
                                                   Dictionary<int, ModuleChipId> moduleAddressMap, 
                                                   List<int> secondStageEnumerationAddresses, 
                                                   Dictionary<int, eMfrType> chipTypes) {
            int numModuleChips = 0;
            foreach (int address in secondStageEnumerationAddresses) {
                // Non-module types are skipped here, so they appear in neither map and
                // addChipsFromDetect treats them as standalone chips.
                if (global::PRINOMEX.ChipInfo.IsMultichipModule(chipTypes[address])) {
                    Trace.WriteLine(string.Format("{0} is a {0} at 7-bit address:{1}", chipTypes[address], address));

                    // The 7-bit address is shifted into the 8-bit bus form, e.g. 0x40 becomes
                    // 0x80.
                    SmBusAddress deviceAddress = new SmBusAddress((byte)(address << 1));
                    ushort submoduleIdentifier = 0;
                    ushort moduleIdentifier = 0;

                    // 297x parts expose the module ID through an indirect register: the word
                    // written to MFR_COMMAND_PLUS selects what the following MFR_DATA_PLUS0 read
                    // returns, so the write must come first.
                    if (global::PRINOMEX.ChipInfo.MfrIs297x(chipTypes[address])) {
                        // Get the submodule index on 297x parts - read MFR_DATA_PLUS0_OBDEREN2977
                        transport.WriteWord(deviceAddress, CltPmbusCommand.MFR_COMMAND_PLUS_OBDEREN2977, new SmBusWord(0xD25));
                        ushort fullModID = transport.ReadWord(deviceAddress, CltPmbusCommand.MFR_DATA_PLUS0_OBDEREN2977).EntireWord;
                        // For 2980, submodule index in bits 15:14
                        if (chipTypes[address] == eMfrType.Obderen2980_24) {
                            // Example: fullModID 0xC123 gives submodule 3 and module 0x0123, which
                            // allows up to four submodules.
                            submoduleIdentifier = (ushort)((fullModID & 0xC000) >> 14);
                            moduleIdentifier = (ushort)(fullModID & 0x3FFF);
                        }
                        else {
                            // Other 297x parts use only bit 15, e.g. 0x8005 gives submodule 1 and
                            // module 5, so at most two submodules.
                            submoduleIdentifier = (ushort)((fullModID & 0x8000) >> 15);
                            moduleIdentifier = (ushort)(fullModID & 0x7FFF);
                        }
                    }
                    else {
                        // The block read must return at least eight bytes, or the index into byte
                        // 7 below throws.
                        byte[] modSerialBytes = transport.BlockRead(deviceAddress, CltPmbusCommand.MFR_SERIAL);
                        // Module identifier in bytes 6 and 7 of the serial number, submodule identifier in byte 0
                        moduleIdentifier = (ushort)((modSerialBytes[6] << 8) | modSerialBytes[7]);
                        submoduleIdentifier = modSerialBytes[0];
                    }

                    // The key combines chip type and module number, so equal module numbers on
                    // different chip types form separate groups.
                    ModuleIdentifier modId = new ModuleIdentifier(chipTypes[address], moduleIdentifier);

                    Trace.WriteLine(string.Format("Module Identifier: {0} ", moduleIdentifier));

                    // The first chip seen for a module creates its list, and later chips of the
                    // same module are appended to it.
                    if (!moduleGroups.ContainsKey(modId)) {
                        Trace.WriteLine(string.Format("Add new multichip module to module id list"));
                        moduleGroups.Add(modId, new List<ModuleChipId>());
                    }
                    else {
                        Trace.WriteLine(string.Format("Module already in list, not adding"));
                    }
                    ModuleChipId modChipId = new ModuleChipId(modId, submoduleIdentifier, (byte)address);
                    moduleGroups[modId].Add(modChipId);
                    numModuleChips++;
                    moduleAddressMap.Add(address, modChipId);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void identifyChipTypes(ISmBusTransport transport,
                                       DemoBoardEnumResults demoBoardEnumResults) {
            identifyChipTypes(transport,
                              demoBoardEnumResults.AckedAddresses,
                              demoBoardEnumResults.ChipTypes,
                              demoBoardEnumResults.RailOrChannelAddresses,
                              demoBoardEnumResults.NonPmBusAddresses,
                              demoBoardEnumResults.ActualGlobalAddressAcks);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void identifyChipTypes(ISmBusTransport transport,
                                       List<int> ackedAddresses,
                                       Dictionary<int, eMfrType> chipTypes,
                                       List<int> railOrChannelAddresses,
                                       List<int> nonIdentifiableAddresses,
                                       List<int> actualGlobalAddressAcks) {
            // Sets the dongle's 7-bit slave address once, before any chip is probed.
            global::PRINOMEX.Engine.DongleStateManager.Instance.SetSevenBitSlaveAddress(0x70, transport.DC590Lib);

            foreach (int curAddress in ackedAddresses) {
                eMfrType mfrResult = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType;
                // Every acked address gets an entry, starting as None, so the second loop below
                // can index chipTypes without a missing key.
                chipTypes[curAddress] = eMfrType.None;
                bool foundChip = false;
                // Legacy block reads are enabled only while the ID is read, and disposing the
                // scope restores the previous mode.
                using (TransportUtil.TemporarilyUseLegacyBlockReads(transport, true)) {
                    foundChip = ReadAndCheckChipID(transport, curAddress, out mfrResult);
                }

                // An unidentified chip falls back to the detected demo board's type, unless that
                // type needs a special ID check.
                if (!foundChip && mfrResult == eMfrType.None && global::PRINOMEX.PropertyStuff.AppPreferences.Instance.DemoboardDetected) {
                    DemoboardMapping selectedDemoboard = ObjectFactory.GetInstance<IApplicationShell>().DetectedDemoBoard;
                    if (!global::PRINOMEX.ChipInfo.MfrHasSpecialId(selectedDemoboard.MfrType)) {
                        mfrResult = selectedDemoboard.MfrType;
                    }
                }

                // Check for modulo-8bit-aperture responders
                bool isRailOrChanAddress = false;
                // Addresses with no type at all go to the non-identifiable list and keep None in
                // chipTypes.
                if (mfrResult == eMfrType.None) {
                    nonIdentifiableAddresses.Add(curAddress);
                }
                else if (global::PRINOMEX.ChipInfo.MfrRespondsTo5AAddress(mfrResult) && (curAddress != 0x5B) && (curAddress != 0x5A)) {
                    SmBusAddress curSmBusAddress = new SmBusAddress((byte)(curAddress << 1));

                    for (int i = 0; i < global::PRINOMEX.ChipInfo.MfrNumChans(mfrResult); i++) {

                        // PAGE is written with PEC forced on. The finally block restores the
                        // caller's PEC setting even if the write throws, so later reads use the
                        // original mode.
                        bool bPecSetting = transport.UsePec;
                        try {
                            transport.UsePec = true;
                            transport.WriteByte(curSmBusAddress, CltPmbusCommand.PAGE, (byte)i);
                        } finally {
                            transport.UsePec = bPecSetting;
                        }

                        byte railAddress = transport.ReadByte(curSmBusAddress, CltPmbusCommand.MFR_RAIL_ADDRESS_OBDEREN);
                        // Parts without a channel-address register reuse the rail address as the
                        // channel address.
                        ushort chanAddress = (ushort)railAddress;
                        if (global::PRINOMEX.ChipInfo.MfrHasChannelAddress(mfrResult)) {
                            // MFR_CHANNEL_ADDRESS returns a word; bits 7:0 are the address.
                            chanAddress = (ushort)(transport.ReadWord(curSmBusAddress, CltPmbusCommand.MFR_CHANNEL_ADDRESS_OBDEREN).EntireWord & 0xFF);
                        }
                        // An address with bit 7 clear counts as active. For example, 0x30 is
                        // recorded, while 0xB0 is ignored.
                        bool isIsoRail = ((railAddress & (1 << 7)) == 0);
                        bool isIsoChan = ((chanAddress & (1 << 7)) == 0);

                        // The Contains checks keep railOrChannelAddresses free of duplicates when
                        // several channels or chips report the same address.
                        if (isIsoRail && !railOrChannelAddresses.Contains(railAddress)) {
                            Trace.WriteLine(string.Format("{0} is an active anisolated rail or channel address - flag", railAddress));
                            railOrChannelAddresses.Add(railAddress);
                        }
                        if (isIsoChan && !railOrChannelAddresses.Contains(chanAddress)) {
                            Trace.WriteLine(string.Format("{0} is an active anisolated rail or channel address - flag", chanAddress));
                            railOrChannelAddresses.Add(chanAddress);
                        }

                        // The acked address is an alias when it equals an active rail or channel
                        // address of its own chip.
                        if ((isIsoRail && (curAddress == railAddress)) || (isIsoChan && (curAddress == chanAddress))) {
                            isRailOrChanAddress = true;
                        }
                    }
                }
                // Alias addresses keep chipTypes None, so no chip is built for them and the
                // global-address pass skips them.
                if (isRailOrChanAddress) {
                    if (!railOrChannelAddresses.Contains(curAddress)) {
                        railOrChannelAddresses.Add(curAddress);
                    }
                }
                else {
                    chipTypes[curAddress] = mfrResult;
                    Trace.WriteLine("Chip ID of responding device at 7 bit address: " + curAddress + ", is: " + mfrResult.ToString());
                }
            }

            // Second pass: each identified chip type contributes its global address to
            // actualGlobalAddressAcks, at most once per address.
            foreach (int curAddress in ackedAddresses) {
                byte globalAddress = 0x00;
                eMfrType mfrResult = chipTypes[curAddress];
                if (mfrResult != eMfrType.None) {
                    globalAddress = global::PRINOMEX.ChipInfo.MfrGlobalAddressForChipType(mfrResult);

                    if (!actualGlobalAddressAcks.Contains(globalAddress)) {
                        Trace.WriteLine(string.Format("Found {0} on the wrong (old) $5A(?) global address. It will respond on {1}", mfrResult.ToString(), globalAddress));
                        actualGlobalAddressAcks.Add(globalAddress);
                    }

                    // Types that answer on 0x5A also get 0x5A listed, whatever their own global
                    // address is.
                    if (global::PRINOMEX.ChipInfo.MfrRespondsTo5AAddress(mfrResult) && !actualGlobalAddressAcks.Contains(0x5A)) {
                        actualGlobalAddressAcks.Add(0x5A);
                        Trace.WriteLine(string.Format("Adding 5A by exception for OBDEREN3883 (can't explain why it won't respond to 5B global address. Does it even have a global address register? Its so old.)"));
                    }
                }
            }
        }

        /// <summary>
        /// Creates the hierarchy entries for every address in secondStageEnumerationAddresses and
        /// suspends events while it does. It returns whether the hierarchy had no numbered chips
        /// when the call began; nothing in the loop changes that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool addChipsFromDetect(IDevicePage muxChan,
                                Dictionary<ModuleIdentifier, List<ModuleChipId>> moduleGroups,
                                List<int> secondStageEnumerationAddresses,
                                Dictionary<int, eMfrType> chipTypes,
                                Dictionary<int, ModuleChipId> moduleAddressMap) {

            // MFR_DAC values for test-bench pages 0 to 7, indexed by page number. Pages 0–5 get
            // 2.048 and pages 6–7 get 0.0, so a chip with more than eight pages would overrun this
            // array.
            float[] testBench2019MfrDacObderen2637Setting = { 2.048f, 2.048f, 2.048f, 2.048f, 2.048f, 2.048f, 0.0f, 0.0f };

            // Page names for the 2499 test bench, indexed by page number. The sixteen entries
            // limit that chip to sixteen pages.
            string[] testBenchPageNames = {
                    "Bare OBDEREN2977",             // PAGE 00h
                    "Bare OBDEREN3890",             // PAGE 01h
                    "Bare OBDEREN3883",             // PAGE 02h
                    "Bare OBDEREN3882",             // PAGE 03h
                    "Bare OBDEREN3886",             // PAGE 04h
                    "Bare OBDEREN7880",             // PAGE 05h
                    "Bare OBDEREN2498+2497",        // PAGE 06h
                    "DC2518 OBDEREN2975+OBDEREN3884",   // PAGE 07h
                        "Bare OBDEREN2933",         // PAGE 08h
                        "Bare OBDEREN2499",         // PAGE 09h
                        "Bare OBDEREN2987",         // PAGE 0Ah
                        "Blank", "Blank", "Blank", "Blank", "Blank"
                };

            // Names for 2637 pages, indexed by page number.
            string[] mfrDac2637PageNames = {
                    "OBDEREN2637 Ch A",
                    "OBDEREN2637 Ch B",
                    "OBDEREN2637 Ch C",
                    "OBDEREN2637 Ch D",
                    "Blank",
                    "Blank",
                    "Blank",
                    "Blank",
                    "Blank"
            };

            // Tracks modules already turned into groups, so the other chips of a module reached
            // later in the loop are not grouped twice.
            List<ModuleIdentifier> foundModules = new List<ModuleIdentifier>();

            // Captured before any chip is added, so the result reflects the hierarchy's state at
            // entry.
            bool someMfrDacGotAdded = _hierarchy.NumUnumberChips == 0;

            using (ObjectFactory.GetInstance<IEventPublisher>().SuspendAllEvents()) {
                int numNewChipsMade = 0;
                foreach (int addr in secondStageEnumerationAddresses) {
                    // The shared preference is switched to the detected type for this address. The
                    // backup is written back only when a test-bench branch below sets the reset
                    // flag.
                    eMfrType mfrTypeBackup = global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType;
                    global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType = chipTypes[addr];
                    AppObservability.Instance.AddEnumerationLogEntry(chipTypes[addr].ToString().Replace("Obderen", "").ToUpper(), true);
                    Trace.WriteLine(String.Format("Detected mfrType:{0}, address:{1}", chipTypes[addr], addr));
                    bool shouldReset2974PrefsMfrType = false;

                    switch (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType) {
                        case eMfrType.Obderen2974:
                            break;
                        // Fenvanix parts are pinned to revision 2.0 in preferences.
                        case eMfrType.Fenvanix:
                            global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedFenvanixRev = eFenvanixRev.FenvanixRev2_0;
                            break;
                    }

                    // Addresses found in moduleAddressMap are built as part of a module group
                    // rather than as standalone chips.
                    if (moduleAddressMap.ContainsKey(addr)) {
                        ModuleIdentifier curMod = moduleAddressMap[addr].ModuleIdentifier;
                        if (!foundModules.Contains(curMod)) {
                            GroupBase curChip = new ModuleGroup();
                            curChip.Hierarchy = _hierarchy;
                            curChip.SetOnline(this._systemOnline);
                            global::PRINOMEX.Domain.ChipDef chipDef = _hierarchy.NextAvailableChipDef();
                            // The group name uses the digits after the first character of the next
                            // free chip name. For example, a name of "U7" gives 7 and the group
                            // name OBDEREN2977_U07 for an Obderen2977 module. int.Parse throws if
                            // those characters are not a number.
                            int numForUnnaming = int.Parse(chipDef.Name.Substring(1));
                            curChip.Name = string.Format("{1}_U{0:00}", numForUnnaming, curMod.MfrType.ToString().ToUpper());
                            Trace.WriteLine(string.Format("Reformatted module name", new object[] { }));
                            // Each submodule chip is created at its own 8-bit address, and only
                            // the first chip returned by the factory is used.
                            foreach (ModuleChipId curChipAddress in moduleGroups[curMod]) {
                                List<IChip> chips = CltPmbusSystemFactory.CreateSingleDeviceSystem(new PmBusAddress((byte)(curChipAddress.SevenBitAddress << 1), 0), false, false, false, false);
                                // Submodule numbers map to letters, 0 to 'A' and 1 to 'B', so a
                                // chip is named like "U7_B".
                                char submoduleIndex = (char)('A' + curChipAddress.SubModuleIdentifier);
                                chips[0].Name = string.Format("{0}_{1}", chipDef.Name, submoduleIndex);
                                chips[0].Hierarchy = _hierarchy;
                                // The mux label is set only when the chips sit behind a mux
                                // channel, and combines the mux chip's U-number with the page
                                // number.
                                if (muxChan != null)
                                    chips[0].MuxChan = string.Format("Mux Channel {0}.{1}", muxChan.Chip.GetUNumber(), muxChan.PageRef.PageNum);
                                Trace.WriteLine(string.Format("Named Submodule: {0}{1} @ 7-bit Address {2} on mux ch {3}", new object[] { chipDef.Name, submoduleIndex, curChipAddress.SevenBitAddress, chips[0].MuxChan }));
                                curChip.AddChip(chips[0]);
                            }
                            foundModules.Add(curMod);
                            AddGroup(curChip);
                            numNewChipsMade++;
                        }
                    }
                    else {
                        // Addresses outside any module each take the next free chip name as a
                        // single chip.
                        global::PRINOMEX.Domain.ChipDef chipDef = _hierarchy.NextAvailableChipDef();
                        List<IChip> chips = CltPmbusSystemFactory.CreateSingleDeviceSystem(new PmBusAddress((byte)(addr << 1), 0), false, false, false, false);
                        chips[0].Name = chipDef.Name;
                        chips[0].Hierarchy = _hierarchy;
                        if (muxChan != null)
                            chips[0].MuxChan = string.Format("Mux Channel {0}.{1}", muxChan.Chip.GetUNumber(), muxChan.PageRef.PageNum);
                        AddChip(chips[0]);

                        // The 2499 is built as a test bench: pages 6 to 8 get a Vout scale of
                        // 7.04, the rest 3.0, and each page is named from testBenchPageNames.
                        if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2499)
                        {
                            chips[0].IsTestBench = true;
                            shouldReset2974PrefsMfrType = true;
                            for (int i = 0; i < chips[0].DevicePages.Length; i++) {
                                if ((i == 0 && (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2933)) || (i >= 6 && i <= 8)) {
                                    chips[0].DevicePages[i].VoutScaleFactor = 7.04;
                                }
                                else {
                                    chips[0].DevicePages[i].VoutScaleFactor = 3.0;
                                }
                                chips[0].DevicePages[i].Name = testBenchPageNames[i];
                            }
                        }

                        global::PRINOMEX.PropertyStuff.IPagePropertyRegistry propertyRegistry = ObjectFactory.GetInstance<global::PRINOMEX.PropertyStuff.IPagePropertyRegistry>();
                        // The 2637 is built as a test bench whose pages get names and MFR_DAC
                        // values from the arrays above, written into each page's property bag.
                        if (global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType == eMfrType.Obderen2637) {
                            chips[0].IsTestBench = true;
                            shouldReset2974PrefsMfrType = true;
                            for (int i = 0; i < chips[0].DevicePages.Length; i++) {
                                chips[0].DevicePages[i].Name = mfrDac2637PageNames[i];
                                PagePropertyBag pageBag = propertyRegistry.GetPageBag(chips[0].DevicePages[i].PageRef);
                                pageBag.GetFieldValue(CltPmbusCommand.MFR_DAC_OBDEREN2637.Name).FloatVal = testBench2019MfrDacObderen2637Setting[i];
                            }

                        }

                        if (shouldReset2974PrefsMfrType) {
                            global::PRINOMEX.PropertyStuff.AppPreferences.Instance.SingleSupportedMfrType = mfrTypeBackup;
                        }
                    }
                }
            }

            // The value is true only when the hierarchy held no numbered chips on entry.
            return someMfrDacGotAdded;
        }
    }
}
