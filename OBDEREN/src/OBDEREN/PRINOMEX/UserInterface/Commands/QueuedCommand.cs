/*
 * Wraps another command so that running it hands that command to the shared ICommandExecutor
 * instead of executing it directly, while the wrapper's Text and Picture forward to the wrapped
 * command.
 */
using OBDEREN.PRINOMEX.UserInterface.Graphics;
using OBDEREN.PRINOMEX.UserInterface.Commands.Projects;
using OBDEREN.PRINOMEX.Domain;
using Common = Linear.Common;

namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public class QueuedCommand<T> : CommandBase, ICommand where T : ICommand
    {
        private readonly T _innerCommand;

        /// <summary>
        /// Assumes that inner command is valid.  Does not log exceptions
        /// </summary>
        public QueuedCommand(T command)
        {
            _innerCommand = command;
        }

        public T InnerCommand { get { return _innerCommand; } }

        public override void Execute()
        {
            // The executor is looked up from the object factory on every Execute call, so
            // whichever instance is registered at that moment receives the inner command.
            ICommandExecutor exec = Linear.Common.ObjectFactory.GetInstance<ICommandExecutor>();
            exec.ExecuteCommand(_innerCommand);
        }

        public override string Text
        {
            get { return _innerCommand.Text; }
        }

        public override Pictures Picture
        {
            get { return _innerCommand.Picture; }
        }
    }
}
