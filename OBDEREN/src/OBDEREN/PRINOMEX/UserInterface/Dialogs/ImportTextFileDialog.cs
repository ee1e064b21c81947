/*
 * Lets the user choose a project description .txt file and has the IProjectOpener import it,
 * reporting whether that succeeded.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ImportTextFileDialog : IImportTextFileDialog
    {
        public bool FindProjectName(IProjectOpener opener)
        {

            OpenFileDialog dialogBox = new OpenFileDialog();
            dialogBox.Title = "Import project description file";
            dialogBox.Filter = "text file|*.txt";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            // Defaults to false, so a cancelled dialog returns false without calling
            // ImportTextFile.
            bool fileOpened = false;
            if (dialogboxResult == DialogResult.OK)
            {
                fileOpened = opener.ImportTextFile(dialogBox.FileName);
            }
            return fileOpened;
        }
    }
}
