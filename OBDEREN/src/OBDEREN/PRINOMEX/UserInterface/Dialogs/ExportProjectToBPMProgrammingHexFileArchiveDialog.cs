/*
 * Lets the user pick a .zip path and, only on OK, passes it to the IProjectExporter to write the
 * BPM programming HEX archive; a cancelled dialog exports nothing.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToBPMProgrammingHexFileArchiveDialog : IExportProjectToBPMProgrammingHexFileArchiveDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {

            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.Title = "Export project to BPM programming HEX files";

            // If the typed name has no extension, the dialog appends .zip before returning
            // FileName.
            dialogBox.AddExtension = true;
            dialogBox.DefaultExt = ".zip";
            dialogBox.Filter = "Zip archive|*.zip";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToBPMProgrammingHexFileArchive(dialogBox.FileName);

            }
        }
    }
}
