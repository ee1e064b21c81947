/*
 * Interface with a single read-only bool named Dummy.
 */
namespace OBDEREN.PRINOMEX.UserInterface
{
    public interface IDummy
    {
        bool Dummy { get; }
    }
}
