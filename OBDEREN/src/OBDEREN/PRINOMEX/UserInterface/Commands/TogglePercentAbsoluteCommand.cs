using System;
using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.Domain.Protocols.PmBus;
using OBDEREN.PRINOMEX.PropertyStuff;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;
using PRINOMEX.PropertyStuff;
using Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
	[SepBefore]
	public class TogglePercentAbsoluteCommand : CommandBase, IValidatedCommand, IEmphasisCommand
	{
		private readonly IApplicationController _controller;

		public TogglePercentAbsoluteCommand(ITreeNode node, TaggedLeaf subject, IApplicationController controller)
		{
			_controller = controller;
		}

		/// <summary>
		/// Emphasizes the command if percent outputs are selected
		/// </summary>
		public ButtonEmphasisState EmphasisLevel
		{
			get
			{
				bool shouldEmphasize = false;

				// Use FieldValuePair to get the current selection list, since title changes since selection changed
				if (_controller.SelectedFieldValuePair != null)
				{
					// Any single percent-of-Vout entry in the selection is enough to highlight the
					// button, so a mixed group selection still emphasizes it.
					foreach (FieldValuePair pmbusCommand in _controller.SelectedFieldValuePair)
					{
						// Null entries in the selection are skipped rather than treated as
						// non-percent.
						if (pmbusCommand != null)
						{
							// use the property since this applies to group selection as well
							if (pmbusCommand.PmbusCommand.UnitType == eUnitType.PercentOfVout)
							{
								shouldEmphasize = true;
								break;
							}
						}
					}
				}

				//highlight button if a percent command is selected
				if (shouldEmphasize)
					return ButtonEmphasisState.Interesting;

				return ButtonEmphasisState.Muted;
			}
		}

		public override void Execute()
		{
			try
			{
				// The preference is flipped before it is saved and before the controller is told,
				// so Text and Picture read the new value when the view refreshes; on any failure
				// the flag may already be flipped in memory while the user sees an error notice.
				AppPreferences.Instance.RepresentOutputsAsPercentOfVout = !AppPreferences.Instance.RepresentOutputsAsPercentOfVout;
				AppPreferences.Instance.SaveToPersistence();

				_controller.VoutRepresentationChanged();
			}
			catch (Exception ex)
			{
				//show error
				ObjectFactory.GetInstance<IMessageBoxCreator>().DisplayNotice(UserMessage.CreateError(
					"Error",
					$"Unable to toggle voltage representation... {ex.Message}"));
			}
		}

		/// <summary>
		/// Gets the text for the command to be displayed
		/// </summary>
		/// <value>
		/// The text.
		/// </value>
		public override string Text
		{
			get
			{
				// The caption names the mode the command will switch to, not the current one.
				if (AppPreferences.Instance.RepresentOutputsAsPercentOfVout)
				{
					return "Display Voltages as\n Absolute (V)";
				}

				return "Display Voltages as\n Percent of Vout";
			}
		}

		/// <summary>
		/// Gets the picture button to display on the toolbar
		/// </summary>
		/// <value>
		/// The picture.
		/// </value>
		public override Graphics.Pictures Picture
		{
			get
			{
				// Like Text, the picture shows the target mode, so it is the opposite of the
				// current preference.
				if (!AppPreferences.Instance.RepresentOutputsAsPercentOfVout)
				{
					return Graphics.Pictures.PercentOfVout;
				}

				return Graphics.Pictures.AbsoluteVoltage;
			}
		}

		/// <summary>
		/// Indicates whether this instance is valid.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
		/// </value>
		public bool IsValid
		{
			// The toggle is only offered for standard PMBus devices.
			get { return AppPreferences.Instance.IsStandardPmbusDevice; }
		}
	}
}
