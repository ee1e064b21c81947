/*
 * Reads every register of each reachable chip in a project hierarchy from the hardware, whatever
 * kind of tree node the command was opened on. Execute sends the command as a visitor into the
 * subject, and each Process method resolves its node to the owning hierarchy and calls
 * ProcessHierarchy, so a chip, page, rail or group selection all read the whole hierarchy.
 * ProcessHierarchy reads chips one at a time, records any per-chip failure as a message instead of
 * stopping, and shows all messages together in one error notice at the end. Telemetry listeners
 * are notified afterwards, and Execute then publishes a system-wide read-all event.
 */
using System.Collections.Generic;
using System.Text;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.Domain.Protocols.SmBus;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using System;
using PRINOMEX;
using PRINOMEX.PropertyStuff;
using Common = Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public class ReadAllCommand : CommandBase, IValidatedCommand, ICommand, IVisitor
    {
        #region Fields

        private readonly ITreeNode _node;
        private readonly TaggedLeaf _subject;

        #endregion Fields

        #region Constructors

        public ReadAllCommand(ITreeNode node, TaggedLeaf subject)
        {
            _node = node;
            _subject = subject;

            _text = "Read All From Device...";
        }

        #endregion Constructors

        #region Properties

        public ITreeNode Node { get { return _node; } }

        public TaggedLeaf Subject { get { return _subject; } }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Enabled only when the hierarchy has at least one chip online and at least one found;
        /// these are separate checks, so different chips may satisfy them.
        /// </summary>
        public bool IsValid { get { return _subject.Hierarchy.AnyOnline && _subject.Hierarchy.AnyFound; } }

        public void ProcessHierarchy(IProjectHierarchy hierarchy)
        {
            // Holds one line per chip that threw or was online and enabled but not found; whether
            // it ends empty decides between the error report and marking registers clean.
            List<string> offlineChipEx = new List<string>();

            using (hierarchy.DisposableLockWithComms)
            {
                var project = Linear.Common.ObjectFactory.GetInstance<IProjectConfigState>().PmbusProject;

                // Binding rules stay suspended for the whole chip loop and resume only when this
                // using block ends, after the last chip has been read.
                using (BindingRuleManager.Instance.UsingSuspendRules)
                {
                    foreach (IChip chip in hierarchy.AllUserVisibleChips)
                    {
                        // The try sits inside the loop, so an exception from one chip adds its
                        // message and the loop continues with the next chip.
                        try
                        {
                            // Only chips that are online, allowed to communicate and found are
                            // read; chips that are offline or have communication disabled are
                            // skipped with no message.
                            if (chip.Online && chip.EnableCommunication && chip.Found)
                            {
                                if (chip.EnableCommunication)
                                {
                                    using (new CltQuietChip(chip))
                                    {
                                        // Disconnect in the finally runs whether Connect or any
                                        // read throws, and the exception still reaches the outer
                                        // catch for this chip.
                                        try
                                        {
                                            ((IPmbusChip)chip).Connect();

                                            using (chip.UsingTemporaryMuxConnection)
                                            {
                                                // Chips whose chip info marks them intolerant of
                                                // DC1613 block reads get legacy block reads on the
                                                // SMBus transport for the duration of this block.
                                                using (var useLegacy = TransportUtil.TemporarilyUseLegacyBlockReads(chip.Transport.SmBusTransport, chip.GetChipInfo.IsIntolerantToDC1613BlockRead))
                                                {
                                                    // The transport's PEC setting is brought in line
                                                    // with the device before the first read, so the
                                                    // global and paged reads that follow use it.
                                                    chip.SyncTransportToDevicePecEnabled();
                                                    // Global registers are read once per chip, then each
                                                    // device page reads its own paged registers.
                                                    chip.ReadGlobalFromDevice();

                                                    foreach (IDevicePage page in chip.DevicePages)
                                                    {
                                                        page.ReadPagedFromDevice();
                                                    }
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            chip.Disconnect();
                                        }
                                    }
                                }
                            }
                            else if (chip.Online && chip.EnableCommunication)
                            {
                                // Reached by a chip that is online and enabled but not found; it
                                // is reported rather than read.
                                offlineChipEx.Add(String.Format("Chip {0} asynchronously went offline during the Read All From Device operation.", chip.Name));
                            }
                        }
                        catch (Exception ex)
                        {
                            offlineChipEx.Add(ex.Message);
                        }
                    }
                }
            }
            // Any collected message suppresses marking registers clean, even when the preference
            // asks for it.
            if (offlineChipEx.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var ex in offlineChipEx)
                {
                    sb.AppendLine(ex);
                }
                Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Read All Exceptions Report", sb.ToString()));
            }
            else if (AppPreferences.Instance.MarkGUIRegistersCleanOnRead) 
            {
                Linear.Common.ObjectFactory.GetInstance<IApplicationController>().MarkAllClean();
            }
            // Runs whether or not messages were collected.
            Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().AsyncNotifyTelemetryStatusUpdated();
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

        public override void Execute()
        {
            try
            {
                // The hierarchy lock is held while the visitor runs; an exception escaping
                // ProcessHierarchy is shown as a "Read all error" notice.
                using (_subject.Hierarchy.DisposableLockWithComms)
                {
                    _subject.AcceptVisitor(this);
                }
            }
            catch (Exception ex)
            {
                Linear.Common.ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Error", "Read all error: " + ex.Message));
            }
            // Published after the try/catch, so it happens even when the read failed.
            Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.Engine.IEventPublisher>().PublishReadAllInSystem();
        }

        public override string Text
        {
            get { return _text; }
        }

        public override Pictures Picture
        {
            get { return Pictures.ReadAll; }
        }

        #endregion Methods
    }
}
