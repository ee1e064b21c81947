using System;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using PRINOMEX.PropertyStuff;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// Allows Users to clear faults on all detected PMBus Devices
    /// </summary>
    [SepBefore]
    public class ClearSystemFaultsCommand : CommandBase, IValidatedCommand, IEmphasisCommand
    {
        private readonly ITreeNode _node;
        private readonly TaggedLeaf _subject;

		/// <summary>
		/// Wire up our incoming parameters
		/// </summary>
		public ClearSystemFaultsCommand(ITreeNode node, TaggedLeaf subject)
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
                    bool wasBInALayoutUI = false;
                    bool doClear = true;
                    // The lockout warning appears only when some 2937 is not sequenced off and the
                    // lockout-clear preference is on. Any answer other than Yes, Cancel included,
                    // skips the clear but still continues to the fault-log prompt and the refresh.
                    if (_subject.Hierarchy.AnyObderen2937sNotSequencedOff &&
                        AppPreferences.Instance.EnableObderen2937ClearLockout)
                    {
                        var warning = UserMessage.CreateWarning("Warning: Clearing the faults sends a signal to the Obderen2937s to drop their Lockout CTL pins & remove the lockout setting.",
                            "This will make 2937 interact with your hardware to clear the lockout. To avoid the Dropping the lockout state click \"No\" then reset the lockout from the PowerPlay GUI manually or without the CLEAR# pins being functional the rails may start to turn on when the application is closed.");
                        var ynResult = ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(warning);
                        if (ynResult != System.Windows.Forms.DialogResult.Yes)
                        {
                            doClear = false;
                        }
                    }

                    // Check for Fault Logger data before clearing faults blindly.
                    if (ObjectFactory.GetInstance<IApplicationController>().DisableUserInteraction)
                    {
                        wasBInALayoutUI = true;
                    }
                    else if (_subject.Hierarchy.AnyFaultLogsPresent)
                    {
                        var hasFaultLog = ObjectFactory.GetInstance<IMessageBoxCreator>().PromptUserYesNoCancel(
                            UserMessage.CreateInfo("Save Fault Loggers :",
                                string.Format("Would you like to save a text copy of the Fault Log files" +
                                               Environment.NewLine + "before clearing the faults?")));

                        // Bail out if you unexpectedly hit the Cancel button
                        if (hasFaultLog == System.Windows.Forms.DialogResult.Cancel) return;

                        // Yes saves the fault logs as text in a snapshot archive first; Yes and No
                        // both clear the faults and leave the logs.
                        if (hasFaultLog == System.Windows.Forms.DialogResult.Yes)
                            ObjectFactory.GetInstance<IApplicationController>().ShowSystemSnapshotPanel();
                    }

                    using (_subject.TemporaryConnection)
                    {
                        // The connection is still opened and closed when doClear is false. Only
                        // the visitor is skipped.
                        if (doClear)
                        {
                            // Whatever the subject, the visitor clears the whole hierarchy.
                            _subject.AcceptVisitor(new ClearFaultsVisitor(wasBInALayoutUI));
                        }
                    }
				    _node.RefreshParent();

					// Proper memory cleanup in the above method
					GC.Collect();
				}
			}
			catch (Exception exc)
			{
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Unable to execute CLEAR_FAULTS", 
							string.Format("CLEAR_FAULTS returned with exception : {0}", exc.Message)));
			}
		}

        public ButtonEmphasisState EmphasisLevel
        {
            get
            {
                if (!IsValid) return ButtonEmphasisState.Muted;
                var hierarchy = ObjectFactory.GetInstance<IProjectHierarchy>();

                if (hierarchy.AnyFaults)
                    return ButtonEmphasisState.AttentionRequired;

                return ButtonEmphasisState.Muted;
            }
        }

        /// <summary>
        /// Nothing fancy here
        /// </summary>
        public override string Text
        {
			get
			{
				return "Clear ALL SMBALERT, PMBus and PMBus Peak Fault Causes";
			}
		}

		/// <summary>
		/// Wish I could feed this back dynamically with a maybe drawn picture,
		/// but alas, Control Widths are stuck... :(
		/// </summary>
		public override Pictures Picture
        {
			get
			{
                return Pictures.ClearAllFaults;
			}
		}

		/// <summary>
		/// Clear the faults on all UI devices with communication enabled
		/// </summary>
		private class ClearFaultsVisitor : IVisitor
        {
		    private bool _clearFaultLogs;

		    /// <summary>
		    /// Visitor Straight forward
		    /// </summary>
			public ClearFaultsVisitor(bool clearFaultLogs)
			{
				_clearFaultLogs = clearFaultLogs;
			}

		    /// <summary>
		    /// Start at the top, and move through the Children until we reach a leaf of the Composite.
		    /// </summary>
		    public void ProcessHierarchy(IProjectHierarchy hierarchy)
			{
                using (hierarchy.DisposableLockWithComms)
                {
                    using (ApplicationController.AutoConnect.Instance.UsingTempConnection)
                    { 
                        // Only do visible chips for now
                        foreach (var chip in hierarchy.AllUserVisibleChips)
                        {
                            // Chips with communication disabled are skipped, and their faults stay
                            // set.
                            if (chip.EnableCommunication)
                            {
                                using (chip.UsingTemporaryMuxConnection)
                                {
                                    // Is this chip capable of clearing each page by itself, or should we do individual pages
                                    if (chip.GetChipInfo.ClearFaultsIsPaged)
                                    {
                                        foreach (var devicePage in chip.DevicePages)
                                        {
                                            // Device Page clear faults requires PEC enabled, which mostly affects OBDEREN plugins
                                            devicePage.Chip.SyncTransportToDevicePecEnabled();

                                            devicePage.ClearFaults();
                                        }
                                    }
                                    else
                                    {
                                        chip.CLEAR_FAULTS();
                                    }
                                }
                            }
                        }
                    }

                    // Clear the Fault Logs if desired.
                    if (_clearFaultLogs)
                    {
                        // Fault logs are cleared after every visible chip has been cleared, and
                        // still inside the lock.
                        ObjectFactory.GetInstance<IApplicationController>().ClearAllFaultLogsInSystem();
                    }
			    }
			}

		    public void ProcessChip(IChip chip)
            {
                // Every subject kind is widened to its hierarchy, so choosing a single chip still
                // clears the whole system.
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

		/// <summary>
		/// Ocum Visitor Pattern.
		/// Check to see if we are able to CLEAR_FAULTS at this point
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
