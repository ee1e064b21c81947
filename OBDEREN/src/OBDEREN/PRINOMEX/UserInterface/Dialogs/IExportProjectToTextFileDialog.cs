/*
 * Declares a dialog step that finds a project name using the supplied exporter. Unlike the import
 * dialogs, it returns nothing.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToTextFileDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
