/*
 * Export dialog for the production file; FindProjectName receives an IProjectExporter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToProductionFileDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
