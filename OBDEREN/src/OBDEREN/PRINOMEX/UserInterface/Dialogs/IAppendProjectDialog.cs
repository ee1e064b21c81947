/*
 * Dialog whose FindProjectName uses an IProjectOpener and returns a bool result.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IAppendProjectDialog
    {
        bool FindProjectName(IProjectOpener saver);
    }
}
