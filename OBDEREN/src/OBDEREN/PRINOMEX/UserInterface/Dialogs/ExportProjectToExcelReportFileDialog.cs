/*
 * Prompts for an .xlsx path and, only when the user confirms, has the IProjectExporter write the
 * Excel report file there; cancelling does nothing.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToExcelReportFileDialog : IExportProjectToExcelReportFileDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {

            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.Title = "Export project to Excel report file";

            // A name entered without an extension comes back with .xlsx added.
            dialogBox.AddExtension = true;
            dialogBox.DefaultExt = ".xlsx";
            dialogBox.Filter = "Excel file|*.xlsx";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToExcelReportFile(dialogBox.FileName);

            }
        }
    }
}
