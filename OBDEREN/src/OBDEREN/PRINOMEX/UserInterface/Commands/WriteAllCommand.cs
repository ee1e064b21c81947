/*
 * Implements the Write All menu command, which pushes pending register settings to every
 * user-visible chip in a hierarchy. Execute sends the command as a visitor to the selected item,
 * and each Process method forwards to ProcessHierarchy with that item's hierarchy.
 * ProcessHierarchy runs in phases under a communications lock and a temporary connection. It
 * stores configuration IDs, optionally asks about design rule violations, collects warnings from
 * each reachable chip, and then decides whether to abort or to clear faults first. After that it
 * updates paged addresses and writes each chip with NACKs treated as errors. Finally it reports
 * errors, marks written chips clean, requests a refresh and optionally runs Verify All. Results
 * are collected in local lists that connect the phases.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    using System;
    using System.Diagnostics;
    using Domain;
    using Domain.Protocols.PmBus;
    using Linear.Common;
    using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
    using Properties;
    using UserInterface.Menus;
    using global::PRINOMEX.PropertyStuff;

    /// <summary>
    ///   Write all command.
    /// </summary>
    public class WriteAllCommand : Projects.CommandBase, IValidatedCommand, IVisitor, IEmphasisCommand
    {
        #region Fields

        /// <summary>
        /// Tree node the command was invoked from. It is refreshed after the write and passed to
        /// Verify All.
        /// </summary>
        private readonly ITreeNode _node;
        private readonly TaggedLeaf _subject;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref = "WriteAllCommand" /> class.
        /// </summary>
        /// <param name = "node">The node.</param>
        /// <param name = "subject">The subject.</param>
        public WriteAllCommand(ITreeNode node, TaggedLeaf subject)
        {
            _node = node;
            _subject = subject;
            // Menu text returned by Text.
            _text = "Write All";
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Gets the node.
        /// </summary>
        /// <value>The node.</value>
        public ITreeNode Node => _node;

        /// <summary>
        ///   Gets the subject.
        /// </summary>
        /// <value>The subject.</value>
        public TaggedLeaf Subject => _subject;

        /// <summary>
        ///   Valid if anything is online and responding.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid => _subject.Hierarchy.AnyOnline && _subject.Hierarchy.AnyFound;

        /// <summary>
        ///   Gets the emphasis level.
        /// </summary>
        /// <value>The emphasis level.</value>
        public ButtonEmphasisState EmphasisLevel
        {
            get
            {
                // An invalid command is always muted. It is emphasised only when the registered
                // project hierarchy has unsaved changes.
                if (IsValid == false)
                {
                    return ButtonEmphasisState.Muted;
                }

                if (ObjectFactory.GetInstance<IProjectHierarchy>().AnyDirty)
                {
                    return ButtonEmphasisState.AttentionRequired;
                }

                return ButtonEmphasisState.Muted;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///   Processes the hierarchy.
        /// </summary>
        /// <param name = "hierarchy">The hierarchy.</param>
        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            // Messages from per-chip exceptions. They decide the Critical message type and whether
            // anything is marked all clean at the end.
            var writeAllErrorMessageList = new System.Collections.Generic.List<string>();
            // Names of chips found with every write locked. These make up the summary that is
            // placed first in the report.
            var lockErrorMessageList = new System.Collections.Generic.List<string>();
            // Locked chips. They are excluded from MarkClean and are checked for 293x parts to
            // choose the extra advice in the report.
            var chipsThatNeedClearFaults = new System.Collections.Generic.List<IChip>();
            // Chips whose write threw. They are excluded from MarkClean.
            var chipsThatFailedWrite = new System.Collections.Generic.List<IChip>();
            // Becomes false when a warning demands an abort or the user cancels the clear-faults
            // prompt. It gates MarkClean and Verify All.
            bool ok = true;
            IApplicationController appController = ObjectFactory.GetInstance<IApplicationController>();
            // The lock and the temporary connection cover every device access below. They are
            // disposed on every exit from this block, including the early returns.
            using (hierarchy.DisposableLockWithComms)
            using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
            {
                // Used only for the elapsed-time trace after the write.
                DateTime startTime = DateTime.Now;

                if (AppPreferences.Instance.StoreUserConfigToScratchpadWithEachWriteAll)
                {
                    appController.StoreConfigIdToScratchpad();
                }

                appController.StoreConfigIdToLTScratchpad();

                System.Collections.Generic.List<IRegisterWarn> warnings = new System.Collections.Generic.List<IRegisterWarn>();
                // Design rule checks run only when the preference is on and user interaction is
                // allowed, because they may need an answer from the user.
                if (AppPreferences.Instance.PerformDRCBeforeWriteAll && !appController.DisableUserInteraction)
                {
                    ApplicationController.DRCResults drcResults = appController.RunDesignRuleChecks();
                    if (drcResults.NumTotalViolations > 0)
                    {
                        var sb = new System.Text.StringBuilder();
                        if (drcResults.NumTotalViolations != drcResults.NumTruncatedViolations)
                        {
                            sb.AppendFormat("NOTE: Only displaying {0} of the {1} total violations.  Please run DRC Check again to view more.", drcResults.NumTotalViolations, drcResults.NumTruncatedViolations);

                        }
                        // The heading is inserted at index 0 so that it comes before the
                        // truncation note appended above.
                        sb.Insert(0, "Please fix the following DRC violations before the Write All.\n\n");
                        foreach (var item in drcResults.TruncatedList)
                        {
                            sb.AppendFormat("{0}\n{1}: {2}\n", item.ReferenceName, item.Result.DesignRuleType.ToString(), item.Result.Summary);
                        }
                        sb.AppendLine("\n\nDo you wish to continue with the write all regardless?");
                        sb.AppendFormat("\n\nTo disable this check, please uncheck the DRC option in the resources menu.");
                        // If the user declines, the method returns before any chip is written.
                        if (!ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUser(UserMessage.CreateWarning("DRC Violations", sb.ToString())))
                        {
                            return;
                        }
                    }
                }

                // First pass, which only reads and checks. Each reachable chip refreshes its
                // cached writes and PEC setting and then adds chip and page warnings to one shared
                // list. An exception is recorded and the loop moves on to the next chip.
                foreach (var c in hierarchy.AllUserVisibleChips)
                {
                    try
                    {
                        if (c.Online && c.EnableCommunication && c.Found)
                        {
                            using (c.UsingTemporaryMuxConnection)
                            {
                                c.UpdateCacheWritesIfNeeded();
                                c.ReadPecEnabledFromDevice();
                                c.SyncTransportToDevicePecEnabled();
                                // Only changed data is sent while warnings are checked, and the
                                // flag is reset afterwards.
                                c.Transport.SendDataOnChangeOnly = true;
                                c.CheckForWarnings(warnings);
                                foreach (var page in c.DevicePages)
                                {
                                    page.CheckForWarnings(warnings);
                                }
                                c.Transport.SendDataOnChangeOnly = false;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        writeAllErrorMessageList.Add(e.Message);
                        Trace.WriteLine(string.Format("[{0}] WriteAllCommand.WhatWouldBeWritten originated exception {1}\n{2} ", c.Name, e.Message, e.StackTrace));
                    }
                }

                bool deviceClearFaultsRequired = false;
                System.Collections.Generic.List<IChip> chipsReceivedRequiredClearFaultsBeforeWrite = new System.Collections.Generic.List<IChip>();
                if (warnings.Count > 0)
                {
                    // The scan stops at the first warning that aborts. Every chip with a
                    // clear-required warning before that point is added once.
                    foreach (var warning in warnings)
                    {
                        if (warning.MustAbortWrite)
                        {
                            ok = false;
                            break;
                        }
                        else if (warning.ClearRequiredBeforeWrite)
                        {
                            deviceClearFaultsRequired = true;
                            if (!chipsReceivedRequiredClearFaultsBeforeWrite.Contains(warning.Chip)) // Only once per chip
                            {
                                chipsReceivedRequiredClearFaultsBeforeWrite.Add(warning.Chip); // Need to send ClearFaults
                            }
                        }
                    }

                    // The message lists every warning, including any that come after the warning
                    // that aborted the scan.
                    var warningSTringBuilder = new System.Text.StringBuilder();
                    foreach (var warning in warnings)
                    {
                        warningSTringBuilder.AppendLine(warning.Message);
                    }

                    // CreateWarning takes the text as it is now, so the message is rebuilt after
                    // each append below.
                    UserMessage message = UserMessage.CreateWarning(Strings.WarningText, warningSTringBuilder.ToString());
                    if (!ok)
                    {
                        warningSTringBuilder.AppendLine("");
                        warningSTringBuilder.AppendLine("Write All has been aborted.");
                        message = UserMessage.CreateWarning(Strings.WarningText, warningSTringBuilder.ToString());
                    }

                    // When a clear is needed, the user must confirm with OK. Cancel turns this
                    // into an abort. Otherwise the warnings are only shown as a notice.
                    if (deviceClearFaultsRequired)
                    {
                        warningSTringBuilder.AppendFormat("As indicated by the warnings above, some devices will require a \"Clear Faults\" operation in order to proceed with the write.");
                        message = UserMessage.CreateWarning(Strings.WarningText, warningSTringBuilder.ToString());
                        if (System.Windows.Forms.DialogResult.OK != ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserOKCancel(message))
                        {
                            ok = false;
                        }
                    }
                    else
                    {
                        ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(message);
                    }

                    if (!ok)
                    {
                        // An abort returns before any paged address update or write.
                        return;
                    }
                }

                // Get the paged commands
                if (ok)
                {
                    // Second pass, which updates each page's paged addresses, with change-only
                    // sending switched on during the update.
                    foreach (var c in hierarchy.AllUserVisibleChips)
                    {
                        try
                        {
                            if ((c.Online && c.Found && c.EnableCommunication) && (!chipsThatNeedClearFaults.Contains(c)))
                            {
                                using (c.UsingTemporaryMuxConnection)
                                {
                                    c.Transport.SendDataOnChangeOnly = true;
                                    foreach (var page in c.DevicePages)
                                    {
                                        page.UpdatePagedAddresses();
                                    }
                                    c.Transport.SendDataOnChangeOnly = false;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            writeAllErrorMessageList.Add(e.Message);
                            Trace.WriteLine(string.Format("[{0}] WriteAllCommand.WhatWouldBeWritten originated exception {1}\n{2} ", c.Name, e.Message, e.StackTrace));
                        }
                    }

                    foreach (var c in hierarchy.AllUserVisibleChips)
                    {
                        // The chip's NACK setting is saved so that the finally block can restore
                        // it, whatever path the body takes.
                        var previousState = c.Transport.FailOnNack;
                        try
                        {
                            if (c.Online && c.EnableCommunication && c.Found)
                            {
                                // With FailOnNack on, a NACK from the device throws, and the write
                                // failure is handled in the catch below.
                                c.Transport.FailOnNack = true;

                                using (c.UsingTemporaryMuxConnection)
                                {
                                    // A locked chip is recorded for the report and excluded from
                                    // MarkClean. The write sequence below still runs for it.
                                    if (c.AllWritesLocked)
                                    {
                                        lockErrorMessageList.Add(c.Name);
                                        chipsThatNeedClearFaults.Add(c);
                                    }

                                    // PEC and cached writes are synchronised before CLEAR_FAULTS
                                    // and the writes, so those go out with the device's current
                                    // PEC setting.
                                    c.SyncTransportToDevicePecEnabled();
                                    c.UpdateCacheWritesIfNeeded();
                                    c.Transport.SendDataOnChangeOnly = true;
                                    // Each chip in this list gets CLEAR_FAULTS once, and it is
                                    // sent before the paged and global writes.
                                    if (c.Online && c.EnableCommunication && c.Found && chipsReceivedRequiredClearFaultsBeforeWrite.Contains(c))
                                    {
                                        c.CLEAR_FAULTS();
                                    }

                                    // Paged
                                    foreach (var page in c.DevicePages)
                                    {
                                        // Paged settings are written for every page before the
                                        // global settings.
                                        page.WritePagedToDevice();
                                    }

                                    // Global
                                    c.WriteGlobalToDevice();
                                    c.Transport.SendDataOnChangeOnly = false;
                                }
                                // After a successful write, the chip skips the locked message
                                // below.
                                continue;
                            }
                            // This is reached only when the chip is not online, enabled and found
                            // at once. A chip that is online and enabled but not found gets the
                            // write-locked message.
                            if (c.Online && c.EnableCommunication)
                            {
                                writeAllErrorMessageList.Add(string.Format("[{0}] Write All aborted -- write locked", c.Name));                                
                            }
                            continue;
                        }
                        catch (Exception e)
                        {
                            writeAllErrorMessageList.Add(e.Message);
                            Trace.WriteLine(string.Format("[{0}] WriteAllCommand.WhatWouldBeWritten originated exception {1}\n{2} ", c.Name, e.Message, e.StackTrace));
                            // Invalidating the last-written cache and flagging cache writes as
                            // needed makes the next Write All resend this chip's data.
                            c.InvalidateLastWrittenCache();
                            c.MarkUpdateCacheWritesAsNeeded();
                            chipsThatFailedWrite.Add(c);
                        }
                        finally
                        {
                            // Restoring the setting has its own try, so an exception here cannot
                            // escape from the finally block and hide the result of the chip's
                            // write.
                            try
                            {
                                c.Transport.FailOnNack = previousState;
                            }
                            catch
                            {
                                ;
                            }
                        }
                    }
                }

                double totalTime = (DateTime.Now - startTime).TotalMilliseconds;
                Trace.WriteLine(string.Format("WriteAll done in {0} ms", totalTime));
            } // Done with the Write


            bool errorsOccurred = writeAllErrorMessageList.Count > 0;
            bool criticalErrorsOccurred = lockErrorMessageList.Count > 0;
            // After any per-chip error or locked chip, every chip is flagged for a cache update,
            // not only the ones that failed.
            if (errorsOccurred || criticalErrorsOccurred)
            {
                foreach (var c in hierarchy.AllUserVisibleChips)
                {
                    c.MarkUpdateCacheWritesAsNeeded();
                }
            }

            // Only if all devices were written, then colorize's the system tree's
            if (ok)
            {
                // Chips that were locked or whose write threw stay dirty, so the tree keeps
                // showing them as needing a write.
                foreach (var c in hierarchy.AllUserVisibleChips)
                {
                    if (!chipsThatNeedClearFaults.Contains(c) && !chipsThatFailedWrite.Contains(c))
                    {
                        c.MarkClean();
                    }
                }

                ObjectFactory.GetInstance<IApplicationController>().RebuildSelectedAllPagesGridRequired();
            }

            string extraMessage = string.Empty;
            if (lockErrorMessageList.Count > 0)
            {
                bool somethingIs293x = false;
                // The extra unlock advice is added only if at least one locked chip reports
                // Is293x.
                foreach (var chip in chipsThatNeedClearFaults)
                {
                    if (chip.GetChipInfo.Is293x)
                    {
                        somethingIs293x = true;
                    }
                }
                string extra = somethingIs293x ? " If a device is write locked, use the \"Restore Factory Data Profile\" or climb aboard ISim to unlock it (e.g. the source code distribution includes instructions on hot sampling dynamic EEPROM Write_Enable bits)." : string.Empty;
                // The lock summary is inserted at index 0, so it appears before any exception
                // messages.
                writeAllErrorMessageList.Insert(0,  string.Format("The following chips were skipped because they are write-locked: {0}.{1}\n{2}", string.Join("\n", lockErrorMessageList.ToArray()), extra, extraMessage));
            }

            if (writeAllErrorMessageList.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                Trace.WriteLine("Write All Exceptions:");
                foreach (var s in writeAllErrorMessageList)
                {
                    sb.AppendLine(s);
                    Trace.WriteLine(s);
                }

                sb.Append(extraMessage);

                // errorsOccurred was computed before the lock summary was inserted. For example,
                // one locked chip and no exceptions gives one message with type Error, while any
                // exception gives Critical.
                UserMessage message = new UserMessage("Write All Issues", sb.ToString(), errorsOccurred ? UserMessage.eMessageType.Critical : UserMessage.eMessageType.Error);
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(message);
            }
            else
            {
                // Everything is marked clean only when there are no exception messages and no
                // locked chips.
                ObjectFactory.GetInstance<IApplicationController>().MarkAllClean();
            }

            ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().AsyncNotifyRegisterRefresh();

            // Verify All follows only when the preference is set, nothing aborted, and user
            // interaction is allowed.
            if (AppPreferences.Instance.PerformVerifyAfterWriteAll && ok && !appController.DisableUserInteraction)
            {
                MenuRegistry.ExecuteCommandForNode<VerifyAllCommand>(_node);
            }
        }

        /// <summary>
        ///   Processes the chip.
        /// </summary>
        /// <param name = "chip">The chip.</param>
        public void ProcessChip(IChip chip)
        {          
            // Every Process method writes the whole hierarchy that the item belongs to, not just
            // the item itself.
            this.ProcessHierarchy(chip.Hierarchy);
        }

        /// <summary>
        ///   Processes the device page.
        /// </summary>
        /// <param name = "devicePage">The device page.</param>
        public void ProcessDevicePage(IDevicePage devicePage)
        {
            this.ProcessHierarchy(devicePage.Hierarchy);
        }

        /// <summary>
        ///   Processes the rail.
        /// </summary>
        /// <param name="rail">The rail.</param>
        public void ProcessRail(MultiphaseRailGroup rail)
        {
            this.ProcessHierarchy(rail.Hierarchy);
        }

        /// <summary>
        ///   Processes the group.
        /// </summary>
        /// <param name = "group">The group.</param>
        public void ProcessGroup(IGroup group)
        {            
            this.ProcessHierarchy(group.Hierarchy);
        }

        /// <summary>
        ///   Executes this instance.
        /// </summary>
        public override void Execute()
        {
           
            try
            {
                // The visitor runs under the hierarchy lock. The tree is refreshed after the lock
                // is released.
                using (_subject.Hierarchy.DisposableLockWithComms)
                {
                    _subject.AcceptVisitor(this);
                }

                _node.RefreshParent();
            }
            catch (Exception e)
            {
               // Any exception that escapes the visit or the refresh is shown to the user as an
               // error, and the command does not rethrow it.
               ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError(Strings.ExceptionThrown, string.Format("Write All encountered a problem:\n\n{0}", e.Message)));               
            }
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Gets the text.
        /// </summary>
        /// <value>The text.</value>
        public override string Text => _text;

        /// <summary>
        ///   Gets the picture to display for this menu item.
        /// </summary>
        /// <value>The picture.</value>
        public override Graphics.Pictures Picture => Graphics.Pictures.WriteAll;

        #endregion
    }
}
