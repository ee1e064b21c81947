/*
 * Export dialog for the ICT programming hex file; FindProjectName receives an IProjectExporter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToICTProgrammingHexFileDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
