/*
 * Decides whether a given presenter matches, returning true when it does.
 */
namespace OBDEREN.PRINOMEX.UserInterface.ScreenWorkflow
{
    public interface IScreenFilter
    {
        bool Matches(IPresenter presenter);
    }
}
