/*
 * Export dialog for the Excel report file; FindProjectName receives an IProjectExporter.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public interface IExportProjectToExcelReportFileDialog
    {
        void FindProjectName(IProjectExporter exporter);
    }
}
