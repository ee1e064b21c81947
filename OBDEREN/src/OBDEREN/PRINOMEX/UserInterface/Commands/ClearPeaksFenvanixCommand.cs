using System;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// ClearPeaks Allows Users to clear Peaks on all FENVANIX Device Pages
    /// </summary>
    public class ClearPeaksFenvanixCommand : CommandBase, IValidatedCommand
    {
        private readonly ITreeNode _node;
        private readonly TaggedLeaf _subject;

        /// <summary>
        /// Wire up our incoming parameters
        /// </summary>
        public ClearPeaksFenvanixCommand(ITreeNode node, TaggedLeaf subject)
        {
            _node = node;
            _subject = subject;
        }

        /// <summary>
        /// TreeNode that spawned this Command
        /// </summary>
        public ITreeNode Node { get { return _node; } }

        /// <summary>
        /// Subject of our action to encourage future decoupling from TreeNode
        /// </summary>
        public TaggedLeaf Subject { get { return _subject; } }

        /// <summary>
        /// Return true if there is at least one device found to execute this Command
        /// </summary>
        public bool IsValid
        {
            get
            {
                var checkVisitor = new CheckValid();
                // Use the Visitor Pattern to check on who we are.
                _subject.AcceptVisitor(checkVisitor);
                return checkVisitor.Valid;
            }
        }
        
        /// <summary>
        /// Run the action
        /// </summary>
        public override void Execute()
        {
            try
            {
                // Don't want comms Mux or Page to change out from underneaf 
                using (_subject.Hierarchy.DisposableLockWithComms)
                {
                    // Connection scope ends before RefreshParent, just as in the fault-clear
                    // command.
                    using (_subject.TemporaryConnection)
                    {
                        _subject.AcceptVisitor(new ClearPeaksVisitor());
                    }
                    _node.RefreshParent();

                    // Proper memory cleanup in the above method
                    GC.Collect();
                }
            }
            catch (Exception exc)
            {
                // This notice names CLEAR_FAULTS even though the operation being run is a peak
                // clear.
                ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Unable to execute CLEAR_FAULTS",
                            string.Format("CLEAR_FAULTS returned with exception : {0}", exc.Message)));
            }
        }

        /// <summary>
        /// Menu Name
        /// </summary>
        public override string Text
        {
            get
            {
                return "Clear PMBus Peaks on FENVANIX";
            }
        }

        /// <summary>
        /// Picture for menu
        /// </summary>
        public override Pictures Picture
        {
            get
            {
                return Pictures.ClearPeaks;
            }
        }

        /// <summary>
        /// Ocum Visitor Pattern - Visit all Pages on FENVANIX and clear PMBUS Peaks
        /// </summary>
        private class ClearPeaksVisitor : IVisitor
        {

            /// <summary>
            /// Visit all chips and devices
            /// </summary>
            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                // Every subject kind reaches this method, so peaks are cleared on all visible
                // chips, not only the one selected.
                using (hierarchy.DisposableLockWithComms)
                {
                    using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                    {
                        foreach (var chip in hierarchy.AllUserVisibleChips)
                        {
                            if (chip.EnableCommunication)
                            {
                                using (chip.UsingTemporaryMuxConnection)
                                {
                                    // Only chips with SupportsClearPeaks are cleared. A standard
                                    // PMBus chip without support passes the outer test and is then
                                    // skipped.
                                    if (chip.GetChipInfo.IsStandardPmbusDevice || chip.GetChipInfo.SupportsClearPeaks)
                                    {
                                        if (chip.GetChipInfo.SupportsClearPeaks)
                                        {
                                            chip.CLEAR_PEAKS();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Run through the pages as well
            /// </summary>
            public void ProcessChip(IChip chip)
            {
                // Don't want comms Mux or Page to change out from underneaf 
                ProcessHierarchy(chip.Hierarchy);

            }

            /// <summary>
            /// This overload ignores alreadyConnected and still takes the lock and temporary
            /// connection.
            /// </summary>
            public void ProcessChip(IChip chip, bool alreadyConnected)
            {
                // Don't want comms Mux or Page to change out from underneaf 
                ProcessHierarchy(chip.Hierarchy);
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                // Don't want comms Mux or Page to change out from underneaf 
                ProcessHierarchy(devicePage.Hierarchy);
            }

            public void ProcessRail(MultiphaseRailGroup rail)
            {
                // Don't want comms Mux or Page to change out from underneaf 
                ProcessHierarchy(rail.Hierarchy);
            }

            public void ProcessGroup(IGroup group)
            {
                // Don't want comms Mux or Page to change out from underneaf 
                ProcessHierarchy(group.Hierarchy);
            }
        }

        /// <summary>
        /// The command is valid only when the hierarchy has children, some device is online and
        /// found, and at least one chip supports clearing peaks.
        /// </summary>
        private class CheckValid : IVisitor
        {
            private bool _valid;

            public bool Valid { get { return _valid; } }

            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                // Are we online and have a device found
                if (hierarchy.Children.Length != 0)
                {
                    _valid = hierarchy.AnyOnline && hierarchy.AnyFound;
                    // The supports-clear-peaks query is made only when the online and found check
                    // already passed.
                    _valid = _valid && hierarchy.AnyChipSupportsClearPeaks();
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
    }
}
