using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Asks for a project file and has the opener open it.
    /// </summary>
    public class OpenProjectDialog : IOpenProjectDialog
    {
        private const string PROJECT_SEARCH_TITLE = "Open project";
        private const string PROJECT_SEARCH_FILTER = "OBDEREN project|*.obderen|All files|*.*";

        private string _fileName = string.Empty;

        /// <summary>
        /// False when the user cancels, as when the project fails to open.
        /// </summary>
        public bool FindProjectName(IProjectOpener saver)
        {
            string fileName = ProjectFileToOpen();
            return fileName.Length > 0 && saver.OpenProjectFromFileName(fileName);
        }

        /// <summary>
        /// An empty string when the user cancels.
        /// </summary>
        public string ProjectFileToOpen()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = PROJECT_SEARCH_TITLE;
                ofd.Filter = PROJECT_SEARCH_FILTER;
                ofd.RestoreDirectory = true;
                _fileName = ofd.ShowDialog() == DialogResult.OK ? ofd.FileName : string.Empty;
            }
            return _fileName;
        }
    }
}
