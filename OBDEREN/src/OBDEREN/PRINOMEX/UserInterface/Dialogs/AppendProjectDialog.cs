using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs {
    /// <summary>
    /// A dialog wrapper which searches the hard drive and finds user's project to append
    /// </summary>
    public partial class AppendProjectDialog : IAppendProjectDialog
    {
        /// <summary>
        /// Searches the hard drive for a user's project to append to LTM9610-1
        /// </summary>
        /// <param name="opener">The project opener used to load an append project</param>
        /// <returns>True if a project appended otherwise false</returns>
        public bool FindProjectName(IProjectOpener opener)
        {
            // A fresh dialog on every call means no file name or filter state carries over from an
            // earlier search.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = PROJECT_SEARCH_TITLE;
            ofd.Filter = PROJECT_SEARCH_FILTER;
            ofd.RestoreDirectory = true;

            //now open the file search for the project file, if its found then run the open project code
            DialogResult result = ofd.ShowDialog();

            // Stays false when the user cancels or closes the picker, so cancelling reads the same
            // as a failed append.
            bool has_appended_project = false;

            // The two true flags passed to the opener are what make this an append rather than a
            // plain open.
            if (result == DialogResult.OK) {
                //load the project
                has_appended_project = opener.OpenProjectFromFileName(ofd.FileName, true, true);
            }

            return has_appended_project;
        }
    }
}
