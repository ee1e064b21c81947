namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Represents the logic needed to verify the device configuration matches a project file.  Usually called by the verify dialog.
    /// </summary>
    public interface IVerifyAgainstProjectFileDialog
    {
        /// <summary>
        /// Prompts for a project file and asks the opener to verify the devices against it; returns
        /// true only when the check was run and passed.
        /// </summary>
        bool FindProjectName(IProjectOpener saver);
    }
}
