namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// A dialog to ask the user what project file to import.
    /// </summary>
    public interface IImportTextFileDialog
    {
        /// <summary>
        /// Code to prompt the user with a dialog asking which file to import. returns if it worked.
        /// </summary>
        /// <param name="exporter">The project exporter to use</param>
        /// <returns>True if user selected successfully valid file</returns>
        bool FindProjectName(IProjectOpener exporter);
    }
}
