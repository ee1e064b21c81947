namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Gives the user a dialog to load settings from an Excel file.
    /// Such a file is usually created with Excel Report Export command
    /// </summary>
    public interface ILoadSettingsFromExcelDialog
    {
        /// <summary>
        /// Prompts for a spreadsheet and passes it to the opener; returns true if the settings were
        /// loaded.
        /// </summary>
        bool FindProjectName(IProjectOpener saver);
    }
}
