/*
 * Dialog whose FindProjectName works with an IProjectExporter and returns nothing.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IConvertProjectFileToTextFileDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
