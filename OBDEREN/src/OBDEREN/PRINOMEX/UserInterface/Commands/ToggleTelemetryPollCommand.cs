using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
	/// <summary>
	/// Starts or stops the telemetry polling of the controller.
	/// </summary>
	public class ToggleTelemetryPollCommand : CommandBase
	{
		private readonly IApplicationController _controller;

		public ToggleTelemetryPollCommand(ITreeNode node, TaggedLeaf subject, IApplicationController controller)
		{
			_controller = controller;
		}

		public override void Execute()
		{
			_controller.PollTelemetry = !_controller.PollTelemetry;
		}

		/// <summary>
		/// Names what the command will do, so it reads the opposite of the present state.
		/// </summary>
		public override string Text
		{
			get { return _controller.PollTelemetry ? "Stop Telemetry" : "Start Telemetry"; }
		}

		public override Pictures Picture
		{
			get { return Pictures.BtnPlay; }
		}
	}
}
