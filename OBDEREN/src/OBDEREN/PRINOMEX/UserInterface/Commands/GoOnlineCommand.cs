using OBDEREN.PRINOMEX.Domain;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.TreeNodes;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
	/// <summary>
	/// Takes the system online: the controller opens the hardware and finds the devices on the
	/// buses.
	/// </summary>
	public class GoOnlineCommand : CommandBase
	{
		private readonly IApplicationController _controller;

		public GoOnlineCommand(ITreeNode node, TaggedLeaf subject, IApplicationController controller)
		{
			_controller = controller;
			_text = "Go Online";
		}

		public override void Execute()
		{
			_controller.SystemOnline = true;
		}

		public override string Text
		{
			get { return _text; }
		}

		public override Pictures Picture
		{
			get { return Pictures.GoOnline; }
		}
	}
}
