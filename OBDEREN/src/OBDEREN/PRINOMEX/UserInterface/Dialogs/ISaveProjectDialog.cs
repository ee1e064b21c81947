namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Gives the user a dialog to ask for a file name, then asks another object to save the project.
    /// </summary>
    public interface ISaveProjectDialog
    {
        /// <summary>
        /// Prompts for a file name and passes it to the saver; nothing is saved if the user
        /// cancels.
        /// </summary>
        void FindProjectName(IProjectSaver saver);
    }
}
