namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// A dialog to ask the user where to open a file from.
    /// </summary>
    public interface IOpenProjectDialog
    {
        /// <summary>
        /// Code that prompts the user with a dialog, and opens the project.
        /// In the end, a project is loaded, the user has cancelled, or there has been an error.
        /// </summary>
        /// <param name="saver">Some kind of callback abstraction for opening a project.</param>
        /// <returns>True if a project was successfully opened.</returns>
        bool FindProjectName(IProjectOpener saver);
        /// <summary>
        /// File name the user picked in the dialog, for callers that open the project themselves
        /// rather than through an opener.
        /// </summary>
        string ProjectFileToOpen();
    }
}
