/*
 * Runs ICommand instances, optionally with a callback command, and adds Stop to IStartable.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public interface ICommandExecutor : IStartable
    {
        void Stop();
        void ExecuteCommandWithCallback(ICommand command, ICommand callback);
        void ExecuteCommand(ICommand command);
    }
}
