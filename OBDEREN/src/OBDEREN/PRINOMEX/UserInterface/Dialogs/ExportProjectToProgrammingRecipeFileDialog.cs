/*
 * Prompts for a .txt path and, only when the user confirms, has the IProjectExporter write the
 * programming recipe file there; a cancel exports nothing.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToProgrammingRecipeFileDialog : IExportProjectToProgrammingRecipeFileDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {

            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.Title = "Export project to programming recipe file";
            // A name typed without an extension gets .txt appended before FileName is read.
            dialogBox.AddExtension = true;
            dialogBox.DefaultExt = ".txt";
            dialogBox.Filter = "Text file|*.txt";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToProgrammingRecipeFile(dialogBox.FileName);

            }
        }
    }
}
