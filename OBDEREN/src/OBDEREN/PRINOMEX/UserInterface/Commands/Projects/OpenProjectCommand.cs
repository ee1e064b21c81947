using OBDEREN.PRINOMEX.UserInterface.Graphics;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.Projects
{
    /// <summary>
    /// Asks for a project file and opens it.
    /// </summary>
    public class OpenProjectCommand : CommandBase, ICommand
    {
        readonly IApplicationController _controller;

        public OpenProjectCommand(IApplicationController controller)
        {
            _controller = controller;
        }

        public override void Execute()
        {
            _controller.UserOpenProject();
        }

        public override string Text
        {
            get { return "Open Project..."; }
        }

        public override Pictures Picture
        {
            get { return Pictures.GtkOpen; }
        }
    }
}
