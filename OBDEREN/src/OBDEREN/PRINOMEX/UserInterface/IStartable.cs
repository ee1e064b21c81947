/*
 * Single Start method; IApplicationController and ICommandExecutor both extend this interface.
 */
namespace OBDEREN.PRINOMEX.UserInterface
{
    public interface IStartable
    {
        void Start();
    }
}
