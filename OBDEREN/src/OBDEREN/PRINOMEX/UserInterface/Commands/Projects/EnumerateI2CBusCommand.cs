using OBDEREN.PRINOMEX.UserInterface.Graphics;

namespace OBDEREN.PRINOMEX.UserInterface.Commands.Projects
{
    /// <summary>
    /// Searches the I2C bus for chips again and rebuilds the tree from what answers.
    /// </summary>
    public class EnumerateI2CBusCommand : CommandBase, ICommand
    {
        readonly IApplicationController _controller;

        public EnumerateI2CBusCommand(IApplicationController controller)
        {
            _controller = controller;
        }

        public override void Execute()
        {
            _controller.ReenumerateAndRebuildTree();
        }

        public override string Text
        {
            get { return "Enumerate I2C Bus"; }
        }

        public override Pictures Picture
        {
            get { return Pictures.EnumerateI2CBus; }
        }
    }
}
