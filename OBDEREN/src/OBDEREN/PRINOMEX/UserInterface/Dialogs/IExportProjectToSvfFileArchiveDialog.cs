/*
 * Export dialog for the SVF file archive; FindProjectName receives an IProjectExporter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToSvfFileArchiveDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
