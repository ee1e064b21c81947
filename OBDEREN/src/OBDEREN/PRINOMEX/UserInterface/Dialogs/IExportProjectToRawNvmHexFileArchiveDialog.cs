/*
 * Export dialog for the raw NVM hex archive; FindProjectName receives an IProjectExporter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToRawNvmHexFileArchiveDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
