using OBDEREN.PRINOMEX.UserInterface.Graphics;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.Projects
{
    /// <summary>
    /// Saves the project, asking for a file name when needed.
    /// </summary>
    public class SaveProjectCommand : CommandBase, ICommand
    {
        readonly IApplicationController _controller;

        public SaveProjectCommand(IApplicationController controller)
        {
            _controller = controller;
        }

        public override void Execute()
        {
            _controller.UserSaveProject();
        }

        public override string Text
        {
            get { return "Save Project..."; }
        }

        public override Pictures Picture
        {
            get { return Pictures.GtkSave; }
        }
    }
}
