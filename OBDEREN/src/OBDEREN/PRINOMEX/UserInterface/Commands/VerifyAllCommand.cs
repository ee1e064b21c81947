using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.UserInterface.Dialogs;
using Linear.Common;
using FieldValueCompare = OBDEREN.PRINOMEX.PropertyStuff.PagePropertyBag.FieldValueCompare;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
	public class VerifyAllCommand : CommandBase, IValidatedCommand, IVisitor
	{
		private readonly ITreeNode _node;
		private readonly TaggedLeaf _subject;

		public VerifyAllCommand(ITreeNode node, TaggedLeaf subject)
		{
			_node = node;
			_subject = subject;
			_text = "Verify / Compare All";
		}

		/// <value>
		/// The node.
		/// </value>
		public ITreeNode Node
		{
			get { return _node; }
		}

		/// <value>
		/// The subject.
		/// </value>
		public TaggedLeaf Subject
		{
			get { return _subject; }
		}

		/// <summary>
		/// Indicates whether this instance is valid.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
		/// </value>
		public bool IsValid
		{
			get
			{
				//check to see if any chips found
				return _subject.Hierarchy.AnyOnline && _subject.Hierarchy.AnyFound;
			}
		}


		public void ProcessHierarchy(IProjectHierarchy hierarchy)
		{
			ProcessHierarchy(hierarchy, null);
		}

		public void ProcessHierarchy(IProjectHierarchy hierarchy, IChip selectedChip)
		{
			List<string> failedChips = new List<string>();
			List<string> disabledChips = new List<string>();
			Dictionary<IChip, List<FieldValueCompare>> errors = new Dictionary<IChip, List<FieldValueCompare>>();

			bool completed = false;//made it all the way through

			int chipCountIterated = 0;

			using (hierarchy.DisposableLockWithComms)
			{
				try
				{
					foreach (var chip in hierarchy.AllUserVisibleChips)
					{
						//don't even try chips that were not found
						if (!chip.Found)
						{ failedChips.Add(chip.Name); continue; }

						//don't do chips that are disabled
						if (!chip.EnableCommunication)
						{ disabledChips.Add(chip.Name); continue; }

						chipCountIterated++;

						List<FieldValueCompare> commandErrors = new List<FieldValueCompare>();

						chip.Connect(); //causes isConnected to become true

						chip.SyncTransportToDevicePecEnabled();
						bool oldRetry = chip.Transport.RetryOnNack;
						bool oldFailOnNack = chip.Transport.FailOnNack;//many things done, don't allow unreported failures
						// The earlier SendDataOnChangeOnly setting is captured so the finally
						// block can restore it.
						bool oldChip = chip.Transport.SendDataOnChangeOnly;
						chip.Transport.SendDataOnChangeOnly = true; // don't bother sending the same value over and over

						try
						{
							// Retries are off and NACK fails the read so that every unanswered
							// command surfaces as an exception and aborts the run instead of being
							// silently retried or ignored.
							chip.Transport.RetryOnNack = false;
							chip.Transport.FailOnNack = true;

							commandErrors.AddRange(chip.VerifyGlobalValues());

							//pages
							foreach (var page in chip.DevicePages)
							{
								var errs = page.VerifyPagedValues();
								commandErrors.AddRange(errs);
							}
							
							// Disconnect is skipped when verification throws; the outer finally
							// disconnects every chip in that case, and its own exceptions are
							// swallowed so the abort notice is not replaced.
							chip.Disconnect();//causes isConnected to become false

							// Only chips with mismatches are recorded; the loop continues so all
							// reachable chips are read back.
							if (commandErrors.Count > 0) //report chip with errors, continue on error so that all chips will be read back. 
								errors.Add(chip, commandErrors);
						}
						finally
						{
							// Transport flags are restored even when a chip throws, before the
							// exception reaches the outer catch.
							chip.Transport.RetryOnNack = oldRetry;
							chip.Transport.FailOnNack = oldFailOnNack;
							chip.Transport.SendDataOnChangeOnly = oldChip;
						}
					}

					// Reached only when every chip was walked without an exception; an abort
					// leaves completed false and the partial results are not reported as errors.
					completed = true;

				}
				catch (Exception ex) //abort on error and go ahead and report chips that failed to respond
				{
					ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Error", ex.Message));
				}
				finally //make sure chip is disconnected. 
				{
					try
					{
						foreach (var chip in hierarchy.AllUserVisibleChips)
						{
							chip.Disconnect();
						}
					}
					catch
					{

					}
				}

				//don't change it if there are no errors
				if (errors.Count > 0)
				{
					foreach (var chip in hierarchy.AllUserVisibleChips)
					{
						// After any mismatch, every chip's write cache is invalidated, not just
						// the mismatching ones, so all values count as modified against the
						// device.
						chip.InvalidateLastWrittenCache(); // writes are invalid from here on...
						chip.MarkUpdateCacheWritesAsNeeded(); // update written values - all will be flagged as modified when compared to device, and will auto-write to device if user changes it. 
					}
				}
			}

			// Disabled chips alone do not block the success message; with zero failed chips and no
			// errors they are omitted from it.
			if (errors.Count == 0 && failedChips.Count == 0 && completed)
			{
				//success
				string subMsg = $"{chipCountIterated} successfully verified out of {_subject.Hierarchy.NumUserVisibleChips} total chips";
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateSuccessNotice("Success", subMsg));
			}
			else if (!completed)
			{
				//aborted
				string subMsg = $"Unable to continue... Aborted due to error";
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError("Error", subMsg));
			}
			else if (failedChips.Count > 0 || disabledChips.Count > 0)
			{
				//some missing or failed but no errors
				StringBuilder messageBuilder = new StringBuilder();
				// This repeats the enclosing condition and is always true here.
				if (failedChips.Count > 0 || disabledChips.Count > 0)
				{
					if (failedChips.Count > 0)
						messageBuilder.AppendFormat("Unable to connect to {0} chip(s) -> {1}\n", failedChips.Count, string.Join(", ", failedChips.ToArray()));
					if (disabledChips.Count > 0)
						messageBuilder.AppendFormat("Unable to connect to {0} disabled chip(s) -> {1}\n", disabledChips.Count, string.Join(", ", disabledChips.ToArray()));
				}

				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateWarning("Error", messageBuilder.ToString()));

				// When unreachable or disabled chips exist alongside mismatches, the user sees the
				// warning first and then the error dialog.
				if (errors.Count == 0)
				{
					//go ahead and report that there were no errors for chips that could be read back
					string subMsg = $"{chipCountIterated} chip(s) were successfully verified";
					ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateInfo("Success", subMsg));
				}
				else
				{
					//report the errors for chips that could be read back
					var dlg = new CltVerifyErrorsDialog();
					dlg.SetErrors(errors);
					ObjectFactory.GetInstance<IDialogLauncher>().ShowDialog(dlg);
				}
			}
			else
			{
				//errors!

				CltVerifyErrorsDialog dlg = new CltVerifyErrorsDialog();
				dlg.SetErrors(errors);
				Linear.Common.ObjectFactory.GetInstance<OBDEREN.PRINOMEX.UserInterface.Dialogs.IDialogLauncher>().ShowDialog(dlg);
			}
		}

		public void ProcessChip(IChip chip)
		{
			// The selected chip is passed but verification still covers every user-visible chip in
			// the hierarchy.
			this.ProcessHierarchy(chip.Hierarchy, chip);
		}

		public void ProcessDevicePage(IDevicePage devicePage)
		{
			this.ProcessHierarchy(devicePage.Hierarchy);
		}

		public void ProcessRail(MultiphaseRailGroup rail)
		{
			this.ProcessHierarchy(rail.Hierarchy);
		}

		public void ProcessGroup(IGroup group)
		{
			this.ProcessHierarchy(group.Hierarchy);
		}

		public override void Execute()
		{
			// The lock is also taken inside ProcessHierarchy, so the visitor runs with it held
			// twice; the lock type must allow re-entry on the same thread.
			using (_subject.Hierarchy.DisposableLockWithComms)
			{
				_subject.AcceptVisitor(this);
			}

			_node.RefreshParent();
		}

		/// <value>
		/// The text.
		/// </value>
		public override string Text
		{
			get { return _text; }
		}

		/// <value>
		/// The picture.
		/// </value>
		public override Graphics.Pictures Picture
		{
			get { return Graphics.Pictures.VerifyAll; }
		}
	}
}
