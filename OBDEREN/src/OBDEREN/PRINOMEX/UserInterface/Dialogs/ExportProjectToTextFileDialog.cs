/*
 * Prompts for a text file path and, only on OK, has the IProjectExporter write the project
 * description to it; cancelling does nothing.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ExportProjectToTextFileDialog : IExportProjectToTextFileDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {
            SaveFileDialog dialogBox = new SaveFileDialog();
            dialogBox.AddExtension = true;
            dialogBox.Title = "Export project description file";
            dialogBox.Filter = "text file|*.txt";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            // The exporter receives FileName exactly as the dialog returns it.
            if (dialogboxResult == DialogResult.OK)
            {
                exporter.ExportProjectToFile(dialogBox.FileName);

			}
		}
	}
}
