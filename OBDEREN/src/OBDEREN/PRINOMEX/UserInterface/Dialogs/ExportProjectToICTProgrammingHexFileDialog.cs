/*
 * Asks for a .generichex path and, only on OK, hands it to the IProjectExporter to write the ICT
 * programming HEX file; cancelling leaves the exporter uncalled.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToICTProgrammingHexFileDialog : IExportProjectToICTProgrammingHexFileDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {

            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.Title = "Export project to ICT programming HEX file";

            // With AddExtension set, a bare name such as board comes back as board.generichex.
            dialogBox.AddExtension = true;
            dialogBox.DefaultExt = ".generichex";
            dialogBox.Filter = "Generic HEX file|*.generichex";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToICTProgrammingHexFile(dialogBox.FileName);

            }
        }
    }
}
