/*
 * Asks the user for a .zip path and, only when they confirm, has the given IProjectExporter write
 * the archive of all programming files there; cancelling leaves the exporter uncalled.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToAllProgrammingFilesArchiveDialog : IExportProjectToAllProgrammingFilesArchiveDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {

            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.Title = "Export project to all programming files";

            // With AddExtension true, a name typed without an extension gets .zip added.
            dialogBox.AddExtension = true;
            dialogBox.DefaultExt = ".zip";
            dialogBox.Filter = "Zip archive|*.zip";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToAllProgrammingFilesArchive(dialogBox.FileName);

            }
        }
    }
}
