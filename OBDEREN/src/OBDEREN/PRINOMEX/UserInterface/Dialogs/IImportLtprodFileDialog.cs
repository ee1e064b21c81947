namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Gives the user a dialog to ask for a file name, then asks another object to import from a Text file. Returns if it worked.
    /// </summary>
    public interface IImportLtprodFileDialog
    {
        /// <summary>
        /// Prompts for a production file and asks the opener to import it; returns true if the
        /// import worked.
        /// </summary>
        bool FindProjectName(IProjectOpener exporter);
    }
}
