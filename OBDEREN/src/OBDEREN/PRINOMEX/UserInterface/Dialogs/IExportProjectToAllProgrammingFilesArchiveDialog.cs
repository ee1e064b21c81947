/*
 * Export dialog for the all-programming-files archive; FindProjectName receives an
 * IProjectExporter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToAllProgrammingFilesArchiveDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
