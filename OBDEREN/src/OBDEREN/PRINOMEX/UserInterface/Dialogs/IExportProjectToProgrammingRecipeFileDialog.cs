/*
 * Export dialog for the programming recipe file; FindProjectName receives an IProjectExporter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToProgrammingRecipeFileDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
