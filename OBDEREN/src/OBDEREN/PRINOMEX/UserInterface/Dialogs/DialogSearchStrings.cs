namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    // Titles and filters of the file pickers that search for a project or a settings file.

    public partial class AppendProjectDialog
    {
        private const string PROJECT_SEARCH_TITLE = "Append project";
        private const string PROJECT_SEARCH_FILTER = "OBDEREN project|*.obderen|All files|*.*";
    }

    public partial class VerifyAgainstProjectFileDialog
    {
        private const string VERIFY_AGAINST_PROJECT_FILE_SEARCH_TITLE = "Verify against project file";
        private const string PROJECT_SEARCH_FILTER = "OBDEREN project|*.obderen|All files|*.*";
    }

    public partial class LoadSettingsFromExcelDialog
    {
        private const string IMPORT_EXCEL_FILE_SEARCH_TITLE = "Load settings from Excel file";
        private const string IMPORT_EXCEL_FILE_SEARCH_FILTER = "Excel file|*.xlsx";
    }
}
