/*
 * Export dialog for the BPM programming hex archive; FindProjectName receives an IProjectExporter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToBPMProgrammingHexFileArchiveDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
