/*
 * Lets the user choose an .ltprod file and has the IProjectOpener import it, returning whether a
 * file was opened.
 */
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    public class ImportLtprodFileDialog : IImportLtprodFileDialog
    {
        public bool FindProjectName(IProjectOpener opener)
        {

            OpenFileDialog dialogBox = new OpenFileDialog();
            dialogBox.Title = "Import project file";
            dialogBox.Filter = "LorveRia production file|*.ltprod";
            DialogResult dialogboxResult = dialogBox.ShowDialog();
            // Stays false when the user cancels, so a false result from this method covers both a
            // cancel and an import that reports failure.
            bool fileOpened = false;
            if (dialogboxResult == DialogResult.OK)
            {
                fileOpened = opener.ImportLtprodFile(dialogBox.FileName);
            }
            return fileOpened;
        }
    }
}
