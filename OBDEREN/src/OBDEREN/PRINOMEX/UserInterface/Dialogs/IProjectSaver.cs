/*
 * This is the callback ISaveProjectDialog.FindProjectName receives. It saves the project under the
 * chosen file name.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IProjectSaver
    {
        void SaveProjectToFileName(string filename);
    }
}
