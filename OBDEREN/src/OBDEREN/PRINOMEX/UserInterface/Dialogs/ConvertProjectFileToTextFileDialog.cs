using System.IO;
using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Asks for the project file to convert and the text file to write, then has the exporter convert it.
    /// Cancelling either picker converts nothing.
    /// </summary>
    public class ConvertProjectFileToTextFileDialog : IConvertProjectFileToTextFileDialog
    {
        public void FindProjectName(IProjectExporter exporter)
        {
            string projectFile;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Project file to convert";
                ofd.Filter = "OBDEREN project|*.obderen|All files|*.*";
                ofd.RestoreDirectory = true;
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                projectFile = ofd.FileName;
            }
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Text file to write";
                sfd.Filter = "text file|*.txt";
                sfd.FileName = Path.GetFileNameWithoutExtension(projectFile) + ".txt";
                sfd.RestoreDirectory = true;
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                exporter.ConvertProjectFileToTextFile(projectFile, sfd.FileName);
            }
        }
    }
}
