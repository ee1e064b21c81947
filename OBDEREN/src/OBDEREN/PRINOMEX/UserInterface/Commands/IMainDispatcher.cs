namespace OBDEREN.PRINOMEX.UserInterface.Commands
{
    /// <summary>
    /// Project loads asked for from outside the normal menu path (a file dropped on the main window); the
    /// caller runs them on the UI thread.
    /// </summary>
    public interface IMainDispatcher
    {
        /// <summary>
        /// Replaces the current project with the one in the file.
        /// </summary>
        void LoadProjectFromFileInMainThread(string filename);

        /// <summary>
        /// Takes only the register settings from the project file, onto the chips already in the system.
        /// </summary>
        void LoadRegistersFromProjectInMainThread(string filename);
    }
}
