/*
 * Offers a Restore User All action for the hierarchy behind the selected tree node and, when
 * executed, makes each user-visible chip in it restore its user settings. The outer class acts as
 * a visitor only to build its menu text, and the private CheckValid visitor decides whether the
 * command is enabled. The work is done by the private RestoreUserAllVisitor, which Execute sends
 * into the subject under the hierarchy lock and a temporary auto-connection. That visitor handles
 * the OBDEREN2937 lockout prompts, clears faults on some OBDEREN2937 chips, starts the restore on
 * each chip after a RUN pin check on 388x parts, then waits for the chips and resets their write
 * caches.
 */
using System.Diagnostics;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using System.Windows.Forms;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using System;
using PRINOMEX;
using static OBDEREN.PRINOMEX.UserInterface.ApplicationController;
using PRINOMEX.PropertyStuff;
using Linear.Common.Interfaces;
using Common = Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public class RestoreUserAllCommand : CommandBase, IValidatedCommand, ICommand, IVisitor, IEmphasisCommand
    {
        #region Fields

        private readonly ITreeNode _node;
        private readonly TaggedLeaf _subject;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// _text is left unset here; the Text getter fills it on first read.
        /// </summary>
        public RestoreUserAllCommand(ITreeNode node, TaggedLeaf subject)
        {
            _node = node;
            _subject = subject;
        }

        #endregion Constructors

        #region Properties

        public ITreeNode Node { get { return _node; } }

        public TaggedLeaf Subject { get { return _subject; } }

        #endregion Properties

        #region Methods

        public bool IsValid
        {
            get
            {
                // A fresh CheckValid is sent into the subject on every read, so the answer follows
                // the hierarchy's current state.
                var list = new CheckValid();

                _subject.AcceptVisitor(list);

                return list.Valid;
            }
        }

        public ButtonEmphasisState EmphasisLevel
        {
            get
            {
                // Always muted, whatever the subject.
                return ButtonEmphasisState.Muted;
            }
        }

        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            // For example, a hierarchy with 3 user-visible chips gives "Restore User All for 3
            // chips..."; a null hierarchy leaves just "Restore User All".
            _text = "Restore User All";
            if (hierarchy != null)
            {
                _text += String.Format(" for {0} chips...", hierarchy.NumUserVisibleChips);
            }
        }

        public void ProcessChip(IChip chip)
        {
            ProcessHierarchy(chip.Hierarchy);
        }

        public void ProcessDevicePage(IDevicePage devicePage)
        {
            // A page is labelled through its chip, and so through the chip's hierarchy.
            ProcessChip(devicePage.Chip);
        }

        public void ProcessRail(MultiphaseRailGroup rail)
        {
            // Each member chip overwrites _text, so the last chip's hierarchy decides the count
            // shown.
            foreach (var chip in rail.UniqueMemberChips)
            {
                ProcessChip(chip);
            }
        }

        public void ProcessGroup(IGroup group)
        {
            ProcessHierarchy(group.Hierarchy);
        }
        #region "local classes"

        /// <summary>
        /// Performs the restore itself; every node kind resolves to its hierarchy, so the whole
        /// hierarchy is restored whichever node was selected.
        /// </summary>
        private class RestoreUserAllVisitor : IVisitor
        {
            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                // The lock is held across the prompts and all three chip passes, and the stopwatch
                // times the whole sequence.
                using (hierarchy.DisposableLockWithComms)
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    //################################################
                    // Special OBDEREN2937-2 handling:
                    // ECGR:00142[SequenceUnlockPinPolarity] == False && Group.IsConnected == True;
                    //    PMBus RestoreUserAll, All registers (except first 3) will be locked. This means that 
                    //    attempts to program the chip will be ignored and most reads will return Read Only values. 
                    //    The Group Bridge connection must be reset. The recommendation is to clear faults for all 
                    //    Group members registers and use ECB File Restore (via Group Bridge) to reprogram Group members.
                    // ECGR:00142[SequenceUnlockPinPolarity] == True
                    //    PMBus RestoreUserAll will get ignored. Sequencer is unlocked by the UNLOCK pin without resetting the chip.
                    // ECGR:00142[SequenceUnlockPinPolarity] == "Don't Care"
                    //    PMBus RestoreUserAll will get ignored. Chip out of box or after a fault reset has never been RestoreUserAlled. 
                    //    This means that attempts to program the chip will be ignored. 
                    //    The Group Bridge connection must be resat. 
                    //    The recommendation is to clear faults for all Group members registers and use ECB File Restore 
                    //    (via Group Bridge) to reprogram Group members.
                    var proceed = true;
                    // Set when the user answers No to the sequence-position prompt, which skips
                    // the CLEAR_FAULTS pass for OBDEREN2937 chips below.
                    var dc1613LockoutOverridden = false;
                    // The lockout prompts appear only when the hierarchy contains an OBDEREN2937
                    // chip and the lockout preference is on; otherwise proceed stays true and the
                    // override flag false.
                    if (hierarchy.AnyOfChipType(eMfrType.Obderen2937) && AppPreferences.Instance.EnableObderen2937RestoreLockout)
                    {
                        if (hierarchy.AnyObderen2937sNotSequencedOff)
                        {
                            var getLockOutconfirmInfo = UserMessage.CreateWarning("Override RestoreUserAll lockout?", "The OBDEREN2937-2 is not sequenced off. Overriding OBDEREN2937-2's RestoreUserAll lockout will allow the RestoreUserAll command to operate.");
                            // When a chip is not sequenced off, any answer other than Yes, whether
                            // No or Cancel, stops the restore before anything is sent.
                            if (DialogResult.Yes != Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(getLockOutconfirmInfo))
                            {
                                proceed = false;
                            }
                        }
                        else if (hierarchy.AnyObderen2937sNotSpZero)
                        {
                            var getLockOutconfirmInfo = UserMessage.CreateWarning("Override RestoreUserAll lockout?", "The OBDEREN2937-2's sequence position is unknown. " +
                                "If the device is sequenced off, you can override OBDEREN2937-2's RestoreUserAll lockout to allow the command to proceed. " +
                                "This requires changing the OBDEREN2937-2's record pins polarity to always record. Click Yes to override the lockout. Click No attempt to allow lockout.");
                            var overrideLockout = Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(getLockOutconfirmInfo);
                            // Three-way answer: Cancel stops the restore, and Yes continues with
                            // the flag left false, so the CLEAR_FAULTS pass below still runs.
                            if (DialogResult.Cancel == overrideLockout)
                            {
                                proceed = false;
                            }
                            else if (overrideLockout == DialogResult.No)
                            {
                                dc1613LockoutOverridden = true;
                            }
                        }
                    }
                    // Returning here sends nothing to any chip.
                    if (!proceed) { return; }
                    
                    // This pass is its own loop so that fault clearing on every OBDEREN2937 chip
                    // is done before the next loop starts the restore on any chip.
                    foreach (var chip in hierarchy.AllUserVisibleChips)
                    {
                        chip.SyncTransportToDevicePecEnabled();
                        if(chip.GetChipInfo.MfrType == eMfrType.Obderen2937)
                        {
                            // Only the low ten bits of the word are kept: a raw 0x0C05 gives 5,
                            // which is non-zero, while 0x0400 gives 0 and skips CLEAR_FAULTS. The
                            // read happens for every OBDEREN2937 chip, before EnableCommunication
                            // is checked.
                            var seqPosCount = (ushort)(chip.Transport.SmBusTransport.ReadWord(chip.Address, CltPmbusCommand.SEQ_POSITION_COUNT_OBDEREN2937).EntireWord & 0x3FF);
                            // CLEAR_FAULTS is sent only if the count is non-zero, the lockout
                            // preference is on, the user did not answer No above and the chip may
                            // communicate.
                            if (seqPosCount != 0 && AppPreferences.Instance.EnableObderen2937RestoreLockout && !dc1613LockoutOverridden
                                && chip.EnableCommunication)
                            {
                                using (chip.UsingTemporaryMuxConnection)
                                {
                                    chip.CLEAR_FAULTS(); 
                                    // This will ensure that the subsequent READ_SEQ_POS_CTL will be updated (if the command is valid)
                                }
                            }
                        }
                    }
                    // Make sure the cache was invalidated above, otherwise the PMBus command we send before CLEAR_FAULTS above will
                    // not be in the recommended order and the restore user all will fail because we sent a CLEAR_FAULTS before reset.
                    foreach (var chip in hierarchy.AllUserVisibleChips)
                    {
                        chip.SyncTransportToDevicePecEnabled();
                        // The RUN pin check applies to 388x device types; the pad value comes from
                        // the chip's property bag in the page property registry, not from a bus
                        // read here, and stays 0 when the chip info does not report Is388x.
                        if (ChipInfo.MfrIs388x(chip.DeviceType))
                        {
                            var padsBag = Linear.Common.ObjectFactory.GetInstance<IPagePropertyRegistry>().GetChipBag(chip);
                            ushort padsValue = 0;
                            if (chip.GetChipInfo.Is388x)
                            {
                                padsValue = padsBag.GetFieldValue(CltPmbusCommand.MFR_PADS_FENVANIX.Command).CurrentValue.WordValue.EntireWord;
                            }
                            var mfrPadsLt3880 = MfrPadsFenvanix.Create(padsValue);
                            bool allDevicePadsRunning = true;
                            // Only page indexes 0 and 1 are compared, with RUN0 and RUN1; a
                            // single-page chip checks RUN0 only, and pages past index 1 never
                            // change the result.
                            for (int idx = 0; idx < chip.DevicePages.Length; idx++)
                            {
                                if (idx == 0 && mfrPadsLt3880.RUN0)
                                {
                                    allDevicePadsRunning = false;
                                    break;
                                }
                                else if (idx == 1 && mfrPadsLt3880.RUN1)
                                {
                                    allDevicePadsRunning = false;
                                    break;
                                }
                            }
                            if (!allDevicePadsRunning)
                            {
                                var getConfirmInfo = UserMessage.CreateWarning("RunPin(s) still high. Proceed?", String.Format("RUN pin(s) are still high for chip at 0x{0:X2}. If you proceed to do an RUA, the device might hang.", chip.Address.SevenBitAddress));
                                // Declining returns at once: chips earlier in this loop have
                                // already been sent BEGIN_RESTORE_USER_ALL, and the wait pass
                                // below is not reached for them.
                                if (!Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUser(getConfirmInfo))
                                {
                                    // User canceled
                                    return;
                                }
                            }
                        }
                        // The restore is only begun here for each communicating chip; waiting for
                        // completion happens in the next loop, after every chip has been started.
                        if (chip.EnableCommunication)
                        {
                            using (chip.UsingTemporaryMuxConnection)
                            {
                                chip.BEGIN_RESTORE_USER_ALL();
                            }
                        }
                    }
                    // Give restore user all commands a chance to finish.
                    foreach (var chip in hierarchy.AllUserVisibleChips)
                    {
                        // Chips with communication disabled are skipped here as in the begin pass;
                        // for the rest, the wait comes first, then the last-written cache is
                        // invalidated and cache writes are marked.
                        if (chip.EnableCommunication)
                        {
                            chip.WAIT_RESTORE_USER_ALL_COMPLETE();
                            chip.InvalidateLastWrittenCache();
                            chip.MarkUpdateCacheWritesAsNeeded();
                        }
                    }
                    // Elapsed time is traced in seconds, so 2350 ms is written as 2.35.
                    System.Diagnostics.Trace.WriteLine(string.Format("Restore user all time elapsed = {0}", ((float)sw.ElapsedMilliseconds / 1000)));
                }
            }

            public void ProcessChip(IChip chip)
            {
                ProcessHierarchy(chip.Hierarchy);
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                ProcessHierarchy(devicePage.Hierarchy);
            }

            public void ProcessRail(MultiphaseRailGroup rail)
            {
                ProcessHierarchy(rail.Hierarchy);
            }

            public void ProcessGroup(IGroup group)
            {
                ProcessHierarchy(group.Hierarchy);
            }
        }

        #endregion
        
        public override void Execute()
        {
            try
            {
                // The hierarchy lock is taken here and again inside the visitor's
                // ProcessHierarchy.
                using (_subject.Hierarchy.DisposableLockWithComms)
                {
                    // The temporary auto-connection covers only the visitor; it is released before
                    // the parent node is refreshed, while the lock is still held.
                    using (AutoConnect.Instance.UsingTempConnection)
                    {
                        _subject.AcceptVisitor(new RestoreUserAllVisitor());
                    }
                    _node.RefreshParent();
                }
            }
            catch (Exception ex)
            {
                // An exception from the prompts or chip commands lands here as a "Restore all
                // error" notice, and the parent node is then not refreshed.
                Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Error", "Restore all error: " + ex.Message));
            }
        }

        public override string Text
        {
            get 
            { 
                // We don't want the text updated every refresh.
                if (String.IsNullOrEmpty(_text))
                {
                    // Visiting this command runs the outer Process methods, which only set _text;
                    // once it is set, later reads return it without visiting.
                    _subject.AcceptVisitor(this);
                }
                return _text; 
            }
        }

        public override Pictures Picture { get { return Pictures.RestoreUserAll; } }

        #region Local Classes

        /// <summary>
        /// Starts invalid and changes only when the visited hierarchy has children; it then needs
        /// at least one chip online, one found and one with NVM, each checked separately.
        /// </summary>
        private class CheckValid : IVisitor
        {
            private bool _valid = false;
            public bool Valid
            {
                get { return _valid; }
            }

            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                if (hierarchy.Children.Length != 0)
                {
                    _valid = hierarchy.AnyOnline && hierarchy.AnyFound && hierarchy.AnyChipHasNVM();
                }
            }

            public void ProcessChip(IChip chip)
            {
                ProcessHierarchy(chip.Hierarchy);
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                ProcessHierarchy(devicePage.Hierarchy);
            }

            public void ProcessRail(MultiphaseRailGroup rail)
            {
                ProcessHierarchy(rail.Hierarchy);
            }

            public void ProcessGroup(IGroup group)
            {
                ProcessHierarchy(group.Hierarchy);
            }
        }

        #endregion

        #endregion Methods
    }
}
