/*
 * Runs a board checkout that talks to every user-visible chip in the project hierarchy and reports
 * each step as a pass or fail row in a list view. checkoutBoard drives the sequence. verifyAll
 * reads chip registers and returns the mismatches for each chip, and checkVerifyErrors turns them
 * into rows. getNumInconsistentPages checks the checksum of each 16-word NVM block, and
 * differenceData compares a chip's NVM image with the project image under a compare mask. Every
 * row goes through appendCheckStatus into the shared _checkStatuses list, which is cleared at the
 * start of each run and redrawn into lstBoardCheckStatus after each change.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using OBDEREN.PRINOMEX.Domain;
using Linear.Common;
using OBDEREN.PRINOMEX.PropertyStuff;
using PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Workspace;
using OBDEREN.PRINOMEX.Engine;
using System.Runtime.CompilerServices;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using static OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag;

namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    public partial class BoardBringUpTool : AdjustableToolPanel, IListener<HierarchyChanged>, ISystemObserver
    {
        #region methods

        #region checkoutBoard

        /// <summary>
        /// Runs the full bring-up sequence in a fixed order: find chips, assign base addresses,
        /// verify volatile memory, restore from NVM and reset, assign base addresses again, verify
        /// pages, read STATUS_CML, check NVM pages, and compare NVM with the project. Each step
        /// appends its own pass or fail row. The method stops early if any chip is missing, the
        /// user cancels the warning, or a verify pass fails to communicate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkoutBoard()
        {
            // The hierarchy supplies the chips and their connection scopes. The registry supplies
            // the base address, and the repository supplies the project's NVM image and compare
            // mask for each chip.
            var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();
            var projectConfigState = ObjectFactory.GetInstance<IProjectConfigState>();
            var propertyRegistry = ObjectFactory.GetInstance<IPagePropertyRegistry>();
            var projectRepository = ObjectFactory.GetInstance<IProjectRepository>();

            // The lock covers the whole sequence, and every early return or exception leaves
            // through this using. verifyAll enters the same DisposableLockWithComms again while
            // this one is still held.
            using ( hierarchy.DisposableLockWithComms )
            {

                // Empties the row list and redraws it, so a run never shows rows left over from an
                // earlier run.
                clearStatus();

                // note this updates hierarchy.NumChips and hierarchy.NumChipsFound
                // so that all following code has these counts on hand.
                if (hierarchy.AllFound)
                {
                    appendCheckStatus(CheckStatus.Create(true,
                        "Find Chips",
                        "Found All"));
                }

                else
                {
                    // The count comes from the two hierarchy totals. For example, NumChips 5 and
                    // NumChipsFound 3 give "Missing 2 of 5".
                    var message = String.Format("Missing {0} of {1}", hierarchy.NumChips - hierarchy.NumChipsFound, hierarchy.NumChips);
                    List<string> missingChipNames = new List<string>();
                    // Only chips whose Found flag is false are named. Their names are joined with
                    // ", " into the detail text.
                    foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    {
                        if (!chip.Found) missingChipNames.Add(chip.Name);
                    }
                    var detail = String.Format("Missing chips: {0} Go to File>Preferences>Project Settings and verify the address is correct for each chip, that it is enabled, and there are no conflicting addresses among the chips.", String.Join(", ", missingChipNames.ToArray()));

                    appendCheckStatus(CheckStatus.Create(false,
                        "Find Chips", message, detail));

                    // Base addresses are assigned only when the hierarchy reports that every chip
                    // supports in-system programming of them. Otherwise a fail row is added
                    // instead.
                    if (hierarchy.BaseAddressesSuportISP)
                    {
                        appendCheckStatus(CheckStatus.Create(true,
                            "Ability to Set Base Address", "All Support"));

                        // The value is read once from the first chip's property bag and written to
                        // every chip, so all chips receive the same base address.
                        byte baseAddress = propertyRegistry.GetChipBag(hierarchy.FirstChip).GetBaseAddress();

                        // The first chip's temporary connection stays open for the whole loop.
                        // Each chip also opens its mux connection so the writes reach its bus
                        // segment.
                        using (hierarchy.FirstChip.UsingTemporaryConnection)
                        {
                            foreach (IChip chip in hierarchy.AllUserVisibleChips)
                            {
                                using (chip.UsingTemporaryMuxConnection)
                                {
                                    // The current UsePec setting is saved before PEC is forced on
                                    // for the two writes, and it is put back after them.
                                    var originalUsePec = chip.Transport.UsePec;
                                    chip.Transport.SmBusTransport.UsePec = true;
                                    // Writing 0 to WRITE_PROTECT comes first, so the base-address
                                    // write that follows is not blocked. The target is the chip
                                    // type's global address shifted left once and cut to a byte;
                                    // for example, 0x40 becomes 0x80.
                                    chip.Transport.SmBusTransport.WriteByte(new Domain.Protocols.SmBus.SmBusAddress((byte)(chip.GetChipInfo.GlobalAddressForChipType << 1)), CltPmbusCommand.WRITE_PROTECT, 0);
                                    chip.Transport.SmBusTransport.WriteByte(new Domain.Protocols.SmBus.SmBusAddress((byte)(chip.GetChipInfo.GlobalAddressForChipType << 1)), CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN, baseAddress);
                                    chip.Transport.UsePec = originalUsePec;
                                }
                            }
                        }

                        // The value is shown as two lowercase hex digits. For example, a base
                        // address of 5 is shown as "Assigned 0x05".
                        appendCheckStatus(CheckStatus.Create(true,
                            "Assign Base Address", String.Format("Assigned 0x{0:x2}", baseAddress)));
                    }
                    else
                    {
                        appendCheckStatus(CheckStatus.Create(false,
                            "Ability to Assign Base Address",
                            "One or more chips cannot have their base address programmed by PowerPlay. Hint: The base address of each chip is shown in the device tree. The PowerPlay tree root is the mainline OBDEREN chip. LTExpress does not support base addresses."));

                    }

                }

                // AllFound is evaluated again here, so the state after any base-address assignment
                // decides whether the run continues. If chips are still missing, an abort row is
                // added and the method returns.
                if (!hierarchy.AllFound)
                {
                    appendAbortMessage();
                    return;
                }


                // The first verification compares register values read from each chip with the
                // project. Mismatches are reported as "Verify Volatile Memory" rows. If verifyAll
                // throws, the exception also leaves this method.
                checkVerifyErrors(hierarchy, verifyAll(hierarchy),
                    "Verify Volatile Memory");



                #region warn about missing NVM_Checksum property
                {
                    // Chips that are not block programmable are gathered here. The NVM checks
                    // later in the sequence skip these chips.
                    List<IChip> missingProperty = new List<IChip>();
                    foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    {
                        if (!chip.GetChipInfo.IsBlockProgrammable)
                        {
                            missingProperty.Add(chip);
                        }
                    }
                    if (missingProperty.Count > 0)
                    {
                        // For example, two such chips in a five-chip project give "2 of 5
                        // chip(s)".
                        string message = (String.Format("{0} of {1} chip(s) do not support the NVM_Checksum property. These chips' data cannot be checked for impending loss of data due to an NVM failure", missingProperty.Count, hierarchy.NumChips));
                        UserMessage msg = UserMessage.CreateWarning("Warning", message);
                        // Any answer other than OK ends the run right away, without an abort row,
                        // so the list keeps only the rows added so far.
                        if (DialogResult.OK != ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserOKCancel(msg))
                        {
                            return;
                        }
                    }
                }
                #endregion

                // Everything in this block goes out over the first chip's transport while its
                // temporary connection is held.
                using (hierarchy.FirstChip.UsingTemporaryConnection)
                {
                    #region reset the multiplexers on the segment switch if any exist
                    // Only runs when the hierarchy has programmable bus muxes. Each mux chip is
                    // handled only while the automatic segment switching preference is on.
                    if (hierarchy.AnyProgrammableBusMuxes())
                    {
                        Dictionary<IChip, byte> muxData8OnEntry = new Dictionary<IChip, byte>();
                        foreach (IChip chip in hierarchy.AllUserVisibleChips)
                        {
                            if (chip.GetChipInfo.IsProgrammableBusMux && global::PRINOMEX.PropertyStuff.AppPreferences.Instance.AutomaticMuxSegmentSwitching)
                            {
                                #region post an error
                                // A mux chip with a non-empty MuxChan throws
                                // NotImplementedException. The exception leaves checkoutBoard
                                // through the enclosing using blocks.
                                if (!string.IsNullOrEmpty(chip.MuxChan))
                                {
                                    throw new NotImplementedException("The bus multiplexer needs to be on the first channel, but if it is not, the checkformute command is not applicable. This should never happen if adjacent chips of the same type are on consequtive channels.");
                                }
                                #endregion

                                hierarchy.FirstChip.Transport.SmBusTransport.WriteByte(chip.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305, 0xff);
                                // The 30 ms pause separates the register write from the read-back
                                // of the same register.
                                System.Threading.Thread.Sleep(30);
                                var data = hierarchy.FirstChip.Transport.SmBusTransport.ReadByte(chip.Address, CltPmbusCommand.REG3_CONFIG_OBDEREN4305);
                            }
                        }

                    }
                    #endregion

                    // A PMBus group command sends both commands in one transaction, and the
                    // addressed devices act on them together at the stop condition. Both commands
                    // use page 0.
                    var commands = new List<CommandWriteInfo>();
                    commands.Add(new CommandWriteInfo(CltPmbusCommand.RESTORE_USER_ALL.Command, new PmBusAddress(0xb6, 0)));
                    commands.Add(new CommandWriteInfo(CltPmbusCommand.MFR_RESET_FENVANIX.Command, new PmBusAddress(0xb4, 0)));// we use 0xb4 because an QC34 chip has it as 0x10 after RESTORE_USER_ALL
                    hierarchy.FirstChip.Transport.SmBusTransport.GroupCommand(commands);
                    // The 400 ms wait comes after the restore and reset and before any further bus
                    // traffic, including the base-address writes below.
                    System.Threading.Thread.Sleep(400);
                }

                // This repeats the base-address steps from above, but now always and after the
                // restore and reset. It does not depend on whether chips were missing earlier.
                if (hierarchy.BaseAddressesSuportISP)
                {
                    appendCheckStatus(CheckStatus.Create(true, "Ability to Set Base Address", "All Support"));

                    byte baseAddress = propertyRegistry.GetChipBag(hierarchy.FirstChip).GetBaseAddress();
                    using (hierarchy.FirstChip.UsingTemporaryConnection)
                    {
                        foreach (IChip chip in hierarchy.AllUserVisibleChips)
                        {
                            using (chip.UsingTemporaryMuxConnection)
                            {
                                var originalUsePec = chip.Transport.UsePec;
                                chip.Transport.SmBusTransport.UsePec = true;
                                chip.Transport.SmBusTransport.WriteByte(new Domain.Protocols.SmBus.SmBusAddress((byte)(chip.GetChipInfo.GlobalAddressForChipType << 1)), CltPmbusCommand.WRITE_PROTECT, 0);
                                chip.Transport.SmBusTransport.WriteByte(new Domain.Protocols.SmBus.SmBusAddress((byte)(chip.GetChipInfo.GlobalAddressForChipType << 1)), CltPmbusCommand.MFR_I2C_BASE_ADDRESS_OBDEREN, baseAddress);
                                chip.Transport.UsePec = originalUsePec;
                            }
                        }
                    }

                    appendCheckStatus(CheckStatus.Create(true,
                        "Assign Base Address", String.Format("Assigned 0x{0:x2}", baseAddress)));
                }
                else
                {
                    appendCheckStatus(CheckStatus.Create(false,
                        "Ability to Assign Base Address",
                        "One or more chips cannot have their base address programmed by PowerPlay. Hint: The base address of each chip is shown in the device tree. The PowerPlay tree root is the mainline OBDEREN chip. LTExpress does not support base addresses."));
                }



                #region verify non global values
                // The second verification runs after the restore and reset, against the same
                // project values, and its rows are labelled "Verify Page Memory".
                checkVerifyErrors(hierarchy, verifyAll(hierarchy), "Verify Page Memory");
                #endregion verify non global values

                #region check STATUS_CML memory fault detection
                // STATUS_CML is read once for each chip through its own transport, with its mux
                // connection open.
                using (hierarchy.FirstChip.UsingTemporaryConnection)
                {
                    foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    {
                        using (chip.UsingTemporaryMuxConnection)
                        {
                            // A detected memory fault adds a fail row, and continue skips the pass
                            // row, so each chip gets exactly one STATUS_CML row.
                            StatusCml statusCml = StatusCml.Create(chip.Transport.ReadByte(chip.Address, CltPmbusCommand.STATUS_CML));
                            if (statusCml.MemoryFaultDetected)
                            {
                                appendCheckStatus(CheckStatus.Create(false,
                                    "Check STATUS_CML After RESTORE_USER_ALL",
                                    String.Format("{0} fault(s). (Note this status bit is unimportant on 24-bit chips.)", chip.Name),
                                    "The chip detected a CRC fault when it loaded the NVM image into SRAM in response to a RESTORE_USER_ALL command."));
                                continue;
                            }
                            // String.Format with no arguments returns the text unchanged.
                            var tooltip = String.Format("No fault detected. This status bit is unimportant on 24-bit chips. It can only be used to indicate a fault on 32-bit chips.");
                            appendCheckStatus(CheckStatus.Create(true,
                                "Check STATUS_CML After RESTORE_USER_ALL",
                                String.Format("No fault(s). {0}", chip.Name),
                                tooltip));
                        }
                    }
                }
                #endregion check STATUS_CML memory fault detection


                #region create the NvmBlockProgramming objects for all the programmable chips from the chips themselves
                // Only block-programmable chips are added to this dictionary. The project-side
                // loop below uses the same condition, so its lookup by chip always finds an entry.
                Dictionary<IChip, Linear.common.mh.LabInterfaces.NvmBlockProgramming> nvmBlockProgrammingsFromChip = new Dictionary<IChip, Linear.common.mh.LabInterfaces.NvmBlockProgramming>();
                foreach (IChip chip in hierarchy.AllUserVisibleChips)
                {
                    if (chip.GetChipInfo.IsBlockProgrammable)
                    {
                        using (chip.UsingTemporaryConnection)
                        {
                            using (chip.UsingTemporaryMuxConnection)
                            {
                                // The chip's SmBus transport is wrapped twice to get the
                                // bus-master interface that NvmBlockProgramming takes. The chip is
                                // then addressed by its seven-bit address.
                                var iSmBusUtil = new global::PRINOMEX.MySmBusUtil(chip.Transport.SmBusTransport);
                                var ipmBusMaster = Linear.Common.Interfaces.ConvertInterface.ISmBusUtil_To_IPMBusMaster1p2.Create(iSmBusUtil);
                                Linear.common.mh.LabInterfaces.NvmBlockProgramming fromChip = new Linear.common.mh.LabInterfaces.NvmBlockProgramming((Linear.common.mh.LabInterfaces.ISMBusMaster2p0)ipmBusMaster, (int)chip.Address.SevenBitAddress, false, true);

                                UInt16[] actualNvmData = fromChip.Data;
                                UInt16 packingCode = fromChip.PackingCode;

                                nvmBlockProgrammingsFromChip.Add(chip, fromChip); // saves it in dictionary for use later
                                // Counts the 16-word blocks of the chip's image whose checksum
                                // does not come out to zero.
                                int numInconsistentPages = getNumInconsistentPages(actualNvmData);
                                if (numInconsistentPages > 0)
                                {
                                    appendCheckStatus(CheckStatus.Create(false,
                                        "Check NVM_Checksum",
                                        String.Format("{0} of {1} pages differ", chip.Name, numInconsistentPages),
                                        ""));
                                }
                                else
                                {
                                    appendCheckStatus(CheckStatus.Create(true,
                                        "Check NVM_Checksum",
                                        String.Format("{0} consistent", chip.Name),
                                        ""));
                                }

                                // When any block fails, the NVM is read five more times. Each
                                // reread is XORed with the first read, and the results are ORed
                                // into allDifferenceMask. For example, a first read of 0x00F0 with
                                // rereads of 0x00F1 and 0x00F2 leaves a mask of 0x0003.
                                if (numInconsistentPages > 0)
                                {
                                    #region identify data that has a "don't care" below it and generates false erroneous identification of an inconsistent pages                                
                                    // The block count rounds up. For example, 40 words give 3
                                    // blocks.
                                    int numBlocks = (int)Math.Ceiling(actualNvmData.Length / 16.0);
                                    bool[] inconsistentPages = new bool[numBlocks];
                                    ushort[] allDifferenceMask = new ushort[actualNvmData.Length];
                                    for (int retryCounter = 0; retryCounter < 5; retryCounter++)
                                    {
                                        Linear.common.mh.LabInterfaces.NvmBlockProgramming fromChipExtra = new Linear.common.mh.LabInterfaces.NvmBlockProgramming((Linear.common.mh.LabInterfaces.ISMBusMaster2p0)ipmBusMaster, (int)chip.Address.SevenBitAddress, false, true);
                                        UInt16[] actualNvmDataExtra = fromChipExtra.Data;

                                        int wordCounter;
                                        for (wordCounter = 0; wordCounter < actualNvmData.Length; wordCounter++)
                                        {
                                            int block = wordCounter / 16;
                                            UInt16 difference = (UInt16)(actualNvmData[wordCounter] ^ actualNvmDataExtra[wordCounter]);
                                            allDifferenceMask[wordCounter] = (ushort)(allDifferenceMask[wordCounter] | difference);

                                            int wordInBlock = wordCounter % 16;
                                        }
                                    }

                                    // Counts the set bits of the accumulated mask.
                                    // wordActualCounter ends at 16 times the word count.
                                    // firstDiffBitNum is the overall bit index of the first
                                    // changing bit; for example, bit 3 of word 2 gives 35.
                                    int numDiffBits = 0;
                                    int firstDiffBitNum = -1;
                                    int wordActualCounter = 0;
                                    for (int wordCounter = 0; wordCounter < actualNvmData.Length; wordCounter++)
                                    {
                                        ushort word = allDifferenceMask[wordCounter];
                                        for (int bitCounter = 0; bitCounter < 16; bitCounter++)
                                        {
                                            if (((1 << bitCounter) & word) != 0)
                                            {
                                                numDiffBits++;
                                                if (firstDiffBitNum == -1)
                                                {
                                                    firstDiffBitNum = wordActualCounter;
                                                }
                                            }
                                            wordActualCounter++;
                                        }
                                    }

                                    // If no bit changed across the rereads, the chip passes as
                                    // constant. Otherwise a fail row gives the number of bits that
                                    // changed.
                                    if (numDiffBits == 0)
                                    {
                                        appendCheckStatus(CheckStatus.Create(true,
                                         "Verify NVM Retention is Constant",
                                         String.Format("{0} constant", chip.Name),
                                         ""));
                                    }
                                    else
                                    {
                                        appendCheckStatus(CheckStatus.Create(false,
                                          "Verify NVM Retention is Constant",
                                          String.Format("{0} of {1} bit(s) differ (usually caused by \"don't care\" data bits without CRC protection)", chip.Name, numDiffBits, wordActualCounter),
                                          "There is either an NVM retention problem, or changing data is being ignored because it has a \"don't care\" mask bit. The later is expected if \"don't care\" bits exist."));
                                    }
                                    #endregion identify data that has a "don't care" below it and generates false erroneous identification of an inconsistent pages
                                }
                                continue;
                            }
                        }
                    }
                }
                #endregion


                #region create the NvmBlockProgramming objects for all the programmable chips from the program
                // Builds the image each chip should hold from the project. Each image is compared
                // with the one read from the chip, using the project's compare mask for that chip.
                Dictionary<IChip, Linear.common.mh.LabInterfaces.NvmBlockProgramming> nvmBlockProgrammingsFromProgram = new Dictionary<IChip, Linear.common.mh.LabInterfaces.NvmBlockProgramming>();
                foreach (IChip chip in hierarchy.AllUserVisibleChips)
                {
                    if (chip.GetChipInfo.IsBlockProgrammable)
                    {
                        Linear.common.mh.LabInterfaces.NvmBlockProgramming fromProgram = projectRepository.getBlockData(chip);
                        nvmBlockProgrammingsFromProgram.Add(chip, fromProgram); // saves it in dictionary for use later
                        UInt16[] guiNvmData = fromProgram.Data;
                        // This lookup relies on the first loop having added every
                        // block-programmable chip; a chip without an entry would raise
                        // KeyNotFoundException.
                        UInt16[] actualNvmData = nvmBlockProgrammingsFromChip[chip].Data;
                        UInt16[] nvmCompareMask = projectRepository.getNvmCompareMask(chip);
                        differenceData(guiNvmData, actualNvmData, nvmCompareMask, chip);
                    }
                }
                #endregion create the NvmBlockProgramming objects for all the programmable chips from the program
                return;
            }
        }
        #endregion

        /// <summary>
        /// Feeds each word's low byte and then its high byte into a PEC calculator, and tests the
        /// result after every 16th word. A block counts as consistent only when GetRxPEC returns 0,
        /// and the calculator is cleared before the next block. Words after the last full block are
        /// never tested; for example, 50 words give 3 tested blocks, and the last 2 words are
        /// ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int getNumInconsistentPages(UInt16[] words)
        {
            int result = 0;
            Linear.Common.Interfaces.PECCalc pec = new Linear.Common.Interfaces.PECCalc();
            pec.Clear();
            for (int wordCounter = 0; wordCounter < words.Length; wordCounter++)
            {
                pec.AddByte((byte)(words[wordCounter] & 0xff));
                pec.AddByte((byte)(words[wordCounter] >> 8));
                if (wordCounter % 16 == 15)
                {
                    if (pec.GetRxPEC() != 0)
                    {
                        result++;
                    }
                    pec.Clear();
                }
            }
            return result;
        }

        /// <summary>
        /// Adds one row per found chip, and chips that are not found get no row at all. A chip with
        /// an entry in allErrors gets a fail row with the mismatch count, and every other found
        /// chip gets an "ok" row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkVerifyErrors(IProjectHierarchy hierarchy, Dictionary<IChip, List<FieldValueCompare>> allErrors, string checkMessage)
        {
            foreach (IChip chip in hierarchy.AllUserVisibleChips)
            {
                if (chip.Found)
                {
                    if (allErrors.ContainsKey(chip))
                    {
                        List<String> details = new List<String>();
                        foreach (var error in allErrors[chip])
                        {
                            // A page suffix such as " (page 1)" is added only for commands that
                            // are not global. In each detail, the actual value is labelled file
                            // and the expected value is labelled gui.
                            var pageMessage = error.Reference.PmbusCommand.Global == true ? "" : String.Format(" (page {0})", error.Page);
                            details.Add(String.Format("{0}{1} file={2} {3} != gui={4} {5}",
                                error.RegisterName, pageMessage,
                                error.ActualHexValue, error.ActualValue, error.ExpectedHexValue, error.ExpectedValue));
                        }
                        var detail = String.Join(", ", details.ToArray());
                        appendCheckStatus(CheckStatus.Create(false,
                            checkMessage,
                            String.Format("{0} has {1} register(s) differ.", chip.Name, allErrors[chip].Count),
                            detail));
                    }
                    else
                    {
                        appendCheckStatus(CheckStatus.Create(true,
                            checkMessage,
                            String.Format("{0} ok", chip.Name)));
                    }
                }
            }
        }

        /// <summary>
        /// Reads and compares the global and paged values of each chip that is found and has
        /// communication enabled. Other chips are only listed by name. Only chips with at least one
        /// mismatch become dictionary entries, so an empty result means every checked chip matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<IChip, List<FieldValueCompare>> verifyAll(IProjectHierarchy hierarchy)
        {
            List<String> missingChipNames = new List<String>();
            List<String> disabledCommsChips = new List<String>();
            Dictionary<IChip, List<FieldValueCompare>> allErrors = new Dictionary<IChip,List<FieldValueCompare>>();

            using (hierarchy.DisposableLockWithComms)
            {
                try
                {
                    foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    {
                        if (!chip.Found)
                        {
                            missingChipNames.Add(chip.Name);
                            continue;
                        }
                        else if(!chip.EnableCommunication)
                        {
                            disabledCommsChips.Add(chip.Name);
                            continue;
                        }

                        List<FieldValueCompare> chipErrors = new List<FieldValueCompare>();




                        ((IPmbusChip)chip).Connect();
                        chip.SyncTransportToDevicePecEnabled();
                        // The three transport flags are saved here and restored in the finally
                        // block, even when the verification throws.
                        bool origTransportNackRetry = chip.Transport.RetryOnNack;
                        bool origTransportFailOnNack = chip.Transport.FailOnNack;
                        bool origTransportDifferenceOnly = chip.Transport.SendDataOnChangeOnly;
                        // FailOnNack and SendDataOnChangeOnly are set before the inner try, and
                        // RetryOnNack is turned off inside it.
                        chip.Transport.FailOnNack = true;
                        chip.Transport.SendDataOnChangeOnly = true;
                        try
                        {
                            chip.Transport.RetryOnNack = false; ; // chip is not being copied into to make this faster
                            chip.Transport.FailOnNack = true;
                            chipErrors.AddRange(chip.VerifyGlobalValues());
                            foreach (IDevicePage page in chip.DevicePages)
                            {
                                var pageError = page.VerifyPagedValues();
                                chipErrors.AddRange(pageError);
                            }

                            // Disconnects right after reading. The outer finally disconnects every
                            // chip again, whatever the outcome.
                            chip.Disconnect();
                            if (chipErrors.Count > 0)
                            {
                                allErrors.Add(chip, chipErrors);
                            }
                        }
                        finally
                        {
                            chip.Transport.RetryOnNack = origTransportNackRetry;
                            chip.Transport.FailOnNack = origTransportFailOnNack;
                            chip.Transport.SendDataOnChangeOnly = origTransportDifferenceOnly;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A communication failure is shown to the user and rethrown, so the caller
                    // reports no chip as verified: the chips after it were never read back.
                    ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Hardware Comms. Fail.", e.Message));
                    // throw; rethrows the same exception with its stack trace, so checkoutBoard
                    // stops after the notice has been shown.
                    throw;
                }
                finally
                {
                    // Errors from disconnecting are swallowed, so a failed disconnect cannot
                    // replace an exception that is already propagating.
                    try
                    {
                        foreach (IChip chip in hierarchy.AllUserVisibleChips)
                        {
                            chip.Disconnect();
                        }
                    }
                    catch { }
                }
                // When any chip had a mismatch, every visible chip, not only the chips with
                // mismatches, has its last-written cache invalidated and its cache writes marked
                // as needed.
                if (allErrors.Count > 0)
                {
                    foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    {
                        chip.InvalidateLastWrittenCache();
                        chip.MarkUpdateCacheWritesAsNeeded();
                    }
                }
            }
            return allErrors;
        }



        /// <summary>
        /// Finds difference between two distinct techniques for getting the nvmData for one chip
        /// </summary>
        /// <param name="guiData"></param>
        /// <param name="actualNvmData"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void differenceData(ushort[] guiData, ushort[] actualNvmData, ushort[] nvmCompareMask, IChip chip)
        {
            // Builds a text dump with one entry per 16-word block: the block index, the project
            // words and the chip words.
            StringBuilder resultBuilder = new StringBuilder();
            StringBuilder guiBuilder = new StringBuilder();
            StringBuilder actualBuilder = new StringBuilder();

            bool containsDifference = false;

            List<ushort> differenceMasks = new List<ushort>();
            Linear.Common.Interfaces.PECCalc pec = new Linear.Common.Interfaces.PECCalc();
            pec.Clear();
            // The loop runs over guiData.Length, so actualNvmData and nvmCompareMask must be at
            // least that long, or an IndexOutOfRangeException is thrown.
            for (int dataCounter = 0; dataCounter < guiData.Length; dataCounter++)
            {
                // A bit counts only if it differs and its mask bit is set. For example, 0x1234
                // against 0x1236 differs by 0x0002, and masking with 0xFFFD removes it, so the
                // words count as equal.
                ushort difference = (ushort)(guiData[dataCounter] ^ actualNvmData[dataCounter]);

                // apply the mask to remove don't care bits
                difference = (ushort)(difference & nvmCompareMask[dataCounter]);

                differenceMasks.Add(difference); // the exact bits that are different
                if (difference != 0) containsDifference = true;
                // The checksum shown in the fail row is built from the high byte of each chip word
                // only.
                pec.AddByte((byte)(actualNvmData[dataCounter] >> 8));
                guiBuilder.AppendFormat("{0:x4} ", guiData[dataCounter]);
                actualBuilder.AppendFormat("{0:x4} ", actualNvmData[dataCounter]);
                if (dataCounter % 16 == 15)
                {
                    // The block index is printed as three hex digits; for example, word 31 ends
                    // block 1, written "001". Both builders are then emptied, so words after the
                    // last full block never reach the dump.
                    resultBuilder.AppendFormat("{0:x3} ", dataCounter / 16);
                    resultBuilder.AppendFormat("{0} gui\r\n", guiBuilder.ToString());
                    resultBuilder.AppendFormat("{0} actual\r\n", actualBuilder.ToString());
                    guiBuilder.Remove(0, guiBuilder.Length);
                    actualBuilder.Remove(0, actualBuilder.Length);
                    resultBuilder.AppendFormat(", ");
                }
            }
            // A difference gives a fail row with the dump as its detail. That fail row uses the
            // "Check NVM_Checksum" label, while the pass row uses "Verify NVM Against Project
            // Data".
            if (containsDifference)
            {
                appendCheckStatus(CheckStatus.Create(false,
                    "Check NVM_Checksum",
                    String.Format("{0} Data Differs (real checksum=0x{1:x4})", chip.Name, pec.GetRxPEC()),
                    resultBuilder.ToString()));
            }
            else
            {
                appendCheckStatus(CheckStatus.Create(true,
                    "Verify NVM Against Project Data",
                    String.Format("{0} Verified", chip.Name),
                    String.Empty));
            }
        }


        /// <summary>
        /// Adds one fail row, "Board Check / Check Aborted", so the user can see where the sequence
        /// stopped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendAbortMessage()
        {
            // record the check
            appendCheckStatus(
                CheckStatus.Create(false,
                "Board Check",
                "Check Aborted"));
        }

        #region check status stuff

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clearStatus()
        {
            _checkStatuses.Clear();
            updateBoardCheckStatus();
        }

        /// <summary>
        /// Rebuilds the whole list view from _checkStatuses. BeginUpdate and EndUpdate make the
        /// control redraw once for the whole batch, not once per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateBoardCheckStatus()
        {
            lstBoardCheckStatus.BeginUpdate();
            lstBoardCheckStatus.Items.Clear();
            foreach (CheckStatus status in _checkStatuses)
            {
                lstBoardCheckStatus.Items.Add(status.GetLVItem());
            }
            lstBoardCheckStatus.EndUpdate();
        }

        /// <summary>
        /// Every append redraws all rows, so the list always matches _checkStatuses in insertion
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendCheckStatus(CheckStatus status)
        {
            _checkStatuses.Add(status);
            updateBoardCheckStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void appendCheckStatus(bool ok, string item, string message, string detail)
        {
        }

        #endregion
        #endregion

        #region gui

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstBringUp_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only when at least one row is selected. It takes the PageInfo from the first
        /// selected item's Tag and asks the application controller to select that page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstBringUp_DoubleClick(object sender, EventArgs e)
        {
            if (lstBringUp.SelectedIndices.Count > 0)
            {
                PageInfo pageInfo = lstBringUp.SelectedItems[0].Tag as PageInfo;
                ObjectFactory.GetInstance<UserInterface.Commands.IApplicationController>().SelectPage(pageInfo.Page1.PageRef, false, false);
            }
        }
        #endregion
    }


}
