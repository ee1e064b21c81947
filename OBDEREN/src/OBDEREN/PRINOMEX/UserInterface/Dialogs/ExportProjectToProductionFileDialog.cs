/*
 * Asks the user where to save a production file and, only on OK, has the IProjectExporter write it
 * to that path; cancelling does nothing.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToProductionFileDialog : IExportProjectToProductionFileDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {
            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.AddExtension = true;
            dialogBox.Title = "Export project to production file";
            // Offers three filter entries and sets no DefaultExt; the chosen FileName goes to the
            // exporter as the dialog returns it.
            dialogBox.Filter = "LorveRia production hex file|*.ltprod|LorveRia production text file|*.ltptxt|All files|*.*";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToProductionFile(dialogBox.FileName);

            }
        }
    }
}
