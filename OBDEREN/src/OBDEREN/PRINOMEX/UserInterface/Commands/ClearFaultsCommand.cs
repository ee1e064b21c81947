using System;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// Menu command that clears faults on whatever the selected tree node stands for: the whole
    /// hierarchy, a chip, a device page, a multiphase rail or a group. It is also its own visitor
    /// so that the menu text can name that subject.
    /// </summary>
    public class ClearFaultsCommand : CommandBase, IValidatedCommand, IVisitor, IEmphasisCommand
    {
        private readonly ITreeNode _node;
        private readonly TaggedLeaf _subject;

		/// <summary>
		/// Wire up our incoming parameters
		/// </summary>
		public ClearFaultsCommand(ITreeNode node, TaggedLeaf subject)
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
		/// Return true if there is at least one device found and online to execute this Command
		/// </summary>
		public bool IsValid
        {
            get
		    {
				// A fresh visitor on every read, so a result from an earlier subject never carries
				// over.
				var checkVisitor = new CheckValid();
                // Use the Visitor Pattern to check on who we are.
                _subject.AcceptVisitor(checkVisitor);
                // Stays false when the subject is a hierarchy with no children, because
                // CheckValid.ProcessHierarchy never assigns in that case.
                return checkVisitor.Valid;
            }
		}

        public ButtonEmphasisState EmphasisLevel
        {
            get
            {
                // A command that cannot run is never highlighted, even while faults are present.
                if (!IsValid) return ButtonEmphasisState.Muted;
                // Fault state is read from the hierarchy held by ObjectFactory, not from the
                // subject, so a fault anywhere highlights this button.
                var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

                if (hierarchy.AnyFaults)
                    return ButtonEmphasisState.AttentionRequired;

                return ButtonEmphasisState.Muted;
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
				    // The subject's connection is opened inside the comms lock and closed before
				    // the parent node refreshes, so the refresh runs without it.
				    using (_subject.TemporaryConnection)
                    {
                        // Dispatches to the ClearFaultsVisitor method that matches the subject's
                        // kind.
                        _subject.AcceptVisitor(new ClearFaultsVisitor());
                    }
					// The refresh stays inside the lock, so the tree is redrawn before another
					// user of the lock can change the mux or page.
					_node.RefreshParent();

					// Proper memory cleanup in the above method
					GC.Collect();
				}
			}
			catch (Exception exc)
			{
				// Any failure, including one part way through a set of chips, ends here as a
				// notice. Pages or chips already cleared stay cleared.
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Unable to execute CLEAR_FAULTS", 
							string.Format("CLEAR_FAULTS returned with exception : {0}", exc.Message)));
			}
		}

		/// <summary>
		/// Menu text.
		/// We don't want to require the Node to exist when the Menu Rebuild happens,
		/// which occurs when ResfreshIoTree is called, or an ApplicationController.UpdateBrowserTreeNode
		/// and we suspect that some TreeNodes may not be created yet at that moment.
		/// </summary>
		public override string Text
        {
			get
			{
				// The text is built once, on first read, and then kept. It does not update if the
				// number of rails found changes later.
				if (String.IsNullOrEmpty(_text))
				{
					// Use the Visitor Pattern to feed back the right description
					_subject.AcceptVisitor(this);
				}

				return _text;
			}
		}

		/// <summary>
		/// Picture for menu
		/// </summary>
		public override Pictures Picture
        {
			get
			{
                return Pictures.ClearFaults;
			}
		}

		/// <summary>
		/// Show how many rails we are about to CLEAR_FAULTS
		/// </summary>
		public void ProcessHierarchy(IProjectHierarchy hierarchy)
		{
			// For example, with 4 rails found this reads "... on 4 Rails that have them".
			_text = string.Format("Clear SMBALERT, PMBus and PMBus Peak Fault Causes on {0} Rails that have them", hierarchy.NumRailsFound);
		}

		/// <summary>
		/// Show how many rails on this chip we are about to CLEAR_FAULTS
		/// </summary>
		public void ProcessChip(IChip chip)
		{
			// The chip name goes in slot {0} and the rail count in slot {1}, so the count follows
			// "Rails on this Chip".
			_text = string.Format("Clear SMBALERT, PMBus and PMBus Peak Fault Causes on {0} Rails on this Chip ({1})", chip.Name, chip.NumRailsFound);
		}

		/// <summary>
		/// Show how many rails on this chip we are about to CLEAR_FAULTS
		/// </summary>
		public void ProcessDevicePage(IDevicePage devicePage)
		{
			_text = string.Format("Clear SMBALERT, PMBus and PMBus Peak Fault Causes on this Rail ({0})", devicePage.Name);
		}

        /// <summary>
        /// How many chips on this rail
        /// </summary>
        public void ProcessRail(MultiphaseRailGroup rail)
        {
            _text = string.Format("Clear SMBALERT, PMBus and PMBus Peak Fault Causes on this Rail ({0})", rail.Name);
        }

        /// <summary>
        /// How many chips on this group
        /// </summary>
        public void ProcessGroup(IGroup group)
		{
            _text = string.Format("Clear SMBALERT, PMBus and PMBus Peak Fault Causes on {0}",
                group.Name);
        }

        /// <summary>
        /// Do the Fault clearing from the top of the Project hierarchy down to every visible point.
        /// </summary>
        private class ClearFaultsVisitor : IVisitor
        {
            /// <summary>
            /// Hierarchy visitor.
            /// </summary>
            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                // Only chips the user can see are cleared. Hidden chips keep their faults.
                foreach (var chip in hierarchy.AllUserVisibleChips)
                {
                    ProcessChip(chip);
                }
            }

            /// <summary>
            /// Chip visitor
            /// </summary>
            public void ProcessChip(IChip chip)
            {
                // Each chip takes the lock, connection and mux itself, because ProcessDevicePage
                // can call it directly without going through ProcessHierarchy.
                using (chip.Hierarchy.DisposableLockWithComms)
                {
                    using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                    {
                        // A chip with communication disabled is skipped without any message.
                        if (chip.EnableCommunication)
                        {
                            using (chip.UsingTemporaryMuxConnection)
                            {
                                // Is this chip capable of clearing each page by itself, or should we do individual pages
                                if (chip.GetChipInfo.ClearFaultsIsPaged)
                                {
                                    foreach (var devicePage in chip.DevicePages)
                                    {
                                        // ProcessDevicePage checks ClearFaultsIsPaged again. That
                                        // check is already true here, so it clears the page and
                                        // does not call back into ProcessChip.
                                        ProcessDevicePage(devicePage);
                                    }
                                }
                                else
                                {
                                    // One CLEAR_FAULTS covers every page on a chip that cannot
                                    // clear pages one at a time.
                                    chip.CLEAR_FAULTS();
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Page visitor
            /// </summary>
            public void ProcessDevicePage(IDevicePage devicePage)
            {
                // Don't want comms Mux or Page to change out from underneaf 
                using (devicePage.Hierarchy.DisposableLockWithComms)
                {
                    using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                    {
                        if (devicePage.Chip.EnableCommunication)
                        {
                            using (devicePage.Chip.UsingTemporaryMuxConnection)
                            {
                                // Is this chip capable of clearing each page by itself, or should we do individual chips
                                if (devicePage.Chip.GetChipInfo.ClearFaultsIsPaged)
                                {
                                    // Device Page clear faults requires PEC enabled, which mostly affects OBDEREN plugins
                                    devicePage.Chip.SyncTransportToDevicePecEnabled();
                                    // The PEC sync above must come first. A paged clear depends on
                                    // PEC matching the device.
                                    devicePage.ClearFaults();
                                }
                                else
                                {
                                    // On an unpaged chip, selecting one page clears the whole
                                    // chip, including its other pages.
                                    ProcessChip(devicePage.Chip);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Rail visitor
            /// </summary>
            public void ProcessRail(MultiphaseRailGroup rail)
            {
                using (rail.Hierarchy.DisposableLockWithComms)
                {
                    using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                    {
                        // Only the first member channel decides the communication, mux and paging
                        // choice for the whole rail. An empty MemberChannels throws here, and the
                        // error reaches the notice in Execute.
                        if (rail.MemberChannels[0].Chip.EnableCommunication)
                        {
                            using (rail.MemberChannels[0].Chip.UsingTemporaryMuxConnection)
                            {
                                // Is this chip capable of clearing each page by itself, or should we do individual pages
                                if (rail.MemberChannels[0].Chip.GetChipInfo.ClearFaultsIsPaged)
                                {
                                    // Each member page goes through ProcessDevicePage, which
                                    // reopens the lock and mux for that page's own chip.
                                    foreach (var devicePage in rail.MemberChannels)
                                    {
                                        ProcessDevicePage(devicePage);
                                    }
                                }
                                else
                                {
                                    // UniqueMemberChips is used so that a chip shared by several
                                    // member pages is cleared only once.
                                    foreach (var chip in rail.UniqueMemberChips)
                                    {
                                        chip.CLEAR_FAULTS();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Group visitor
            /// </summary>
            public void ProcessGroup(IGroup group)
            {
                // Pages are cleared first, then every chip in the group. A chip can therefore
                // receive both page clears and a chip clear.
                foreach (var devicePage in group.Pages)
                {
                    ProcessDevicePage(devicePage);
                }

                foreach (var chip in group.AllChips)
                {
                    ProcessChip(chip);
                }
            }
        }

        /// <summary>
        /// Ocum Visitor Pattern.
        /// Check to see if we are able to CLEAR_FAULTS at this point
        /// </summary>
        private class CheckValid : IVisitor
        {
            private bool _valid;

            /// <summary>
            /// False unless a Process method set it.
            /// </summary>
            public bool Valid { get { return _valid; } }

            public void ProcessHierarchy(IProjectHierarchy hierarchy)
            {
                // Are we online and have a device found
                if (hierarchy.Children.Length != 0)
                {
                    _valid = hierarchy.AnyOnline && hierarchy.AnyFound;
                }
            }

            public void ProcessChip(IChip chip)
            {
                // Are we online and have a device found
                _valid = chip.Hierarchy.AnyOnline && chip.Hierarchy.AnyFound;
            }

            public void ProcessDevicePage(IDevicePage devicePage)
            {
                // Are we online and have a device found
                _valid = devicePage.Hierarchy.AnyOnline && devicePage.Hierarchy.AnyFound;

            }

            public void ProcessRail(MultiphaseRailGroup rail)
            {
                // Are we online and have a device found
                _valid = rail.AnyOnline && rail.AnyFound;
            }

            public void ProcessGroup(IGroup group)
            {
                // A group is judged by its whole hierarchy.
                ProcessHierarchy(group.Hierarchy);
            }
        }
    }
}
