/*
 * Asks for a .zip path and, only on OK, passes it to the IProjectExporter to write the raw NVM HEX
 * files archive; cancelling leaves the exporter uncalled.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToRawNvmHexFileArchiveDialog : IExportProjectToRawNvmHexFileArchiveDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {

            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.Title = "Export project to raw NVM HEX files";

            // A bare name comes back from the dialog with .zip added.
            dialogBox.AddExtension = true;
            dialogBox.DefaultExt = ".zip";
            dialogBox.Filter = "Zip archive|*.zip";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToRawNvmHexFileArchive(dialogBox.FileName);

            }
        }
    }
}
