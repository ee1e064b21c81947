using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Asks where to save the project and has the saver write it there.
    /// </summary>
    public class SaveProjectDialog : ISaveProjectDialog
    {
        private const string PROJECT_SAVE_TITLE = "Save project as";
        private const string PROJECT_SAVE_FILTER = "OBDEREN project|*.obderen|All files|*.*";

        public void FindProjectName(IProjectSaver saver)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = PROJECT_SAVE_TITLE;
                sfd.Filter = PROJECT_SAVE_FILTER;
                sfd.RestoreDirectory = true;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    saver.SaveProjectToFileName(sfd.FileName);
                }
            }
        }
    }
}
