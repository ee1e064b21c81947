using System.Windows.Forms;

namespace OBDEREN.PRINOMEX.UserInterface.Dialogs {
    /// <summary>
    /// A dialog wrapper which searches the hard drive and finds user's Excel settings file
    /// </summary>
    public partial class LoadSettingsFromExcelDialog : ILoadSettingsFromExcelDialog
    {
        /// <summary>
        /// Searches the hard drive for a user's Excel settings file to load
        /// </summary>
        /// <param name="opener">The project opener used to load the Excel settings</param>
        /// <returns>True if excel settings were loaded otherwise false</returns>
        public bool FindProjectName(IProjectOpener opener)
        {
            // Shares the picker pattern of the project dialogs, but uses the Excel title and
            // filter, so only spreadsheet files are offered.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = IMPORT_EXCEL_FILE_SEARCH_TITLE;
            ofd.Filter = IMPORT_EXCEL_FILE_SEARCH_FILTER;
            ofd.RestoreDirectory = true;

            //now open the file search for the Excel file, if its found then run the import code
            DialogResult result = ofd.ShowDialog();

            // Stays false when the picker is cancelled, so a cancel looks the same to the caller
            // as a failed import.
            bool has_imported = false;

            // The import runs only when the user confirms a file.
            if (result == DialogResult.OK) {
                //load the settings
                has_imported = opener.LoadSettingsFromExcelFile(ofd.FileName);
            }

            return has_imported;
        }
    }
}
