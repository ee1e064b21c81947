namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Interface for a log that can be written to by our script.
    /// </summary>
    public interface IScriptLog
    {
        /// <summary>
        /// Clear the log text, and set the status to pass/fail/undetermined
        /// </summary>
        void clearLog();

        /// <summary>
        ///  Set the status to pass/fail/undetermined without clearing the whole thing.
        /// </summary>
        /// <param name="status"></param>
        void setLogStatus(eLogStatus status);

        /// <summary>
        /// Add text to the log
        /// </summary>
        /// <param name="text"></param>
        void appendLogText(string text);

        /// <summary>
        /// Cause all settings to update.  Re-show the dockable window, etc.
        /// </summary>
        void updateLog();
    }

    /// <summary>
    /// Result shown in the script log; a cleared log starts out as Undetermined.
    /// </summary>
    public enum eLogStatus
    {
        /// <summary>
        /// Neither pass nor fail has been reported yet.
        /// </summary>
        Undetermined,
        Fail,
        Success
    }
}
