using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs {
    /// <summary>
    /// A dialog wrapper which searches the hard drive and finds a user's project file to verify against
    /// </summary>
    public partial class VerifyAgainstProjectFileDialog : IVerifyAgainstProjectFileDialog
    {
        /// <summary>
        /// Searches the hard drive for a user's project file to verify the configuration against
        /// </summary>
        /// <param name="opener">The project opener used to verify against the project file</param>
        /// <returns>True if the configuration was verified otherwise false</returns>
        public bool FindProjectName(IProjectOpener opener) {
            // A fresh dialog on every call; RestoreDirectory puts the working directory back once
            // the picker closes.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = VERIFY_AGAINST_PROJECT_FILE_SEARCH_TITLE;
            ofd.Filter = PROJECT_SEARCH_FILTER;
            ofd.RestoreDirectory = true;

            //now open the file search for the project file, if its found then run the verify code
            DialogResult result = ofd.ShowDialog();

            // Stays false when the picker is cancelled, so callers cannot tell a cancel apart from
            // a verification that failed.
            bool is_project_verified = false;

            // The configuration is checked against the chosen file only when the user confirms a
            // file.
            if (result == DialogResult.OK) {
                //verify against the project
                is_project_verified = opener.VerifyConfigurationAgainstProjectFile(ofd.FileName);
            }

            return is_project_verified;
        }
    }
}
