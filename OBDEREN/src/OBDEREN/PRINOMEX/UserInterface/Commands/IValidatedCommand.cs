/*
 * Adds a read-only IsValid flag to the ICommand contract.
 */
using LorveRia.Shell;
namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    public interface IValidatedCommand : ICommand
    {
        bool IsValid { get; }
    }
}
