namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Represents the logic needed to open or import a project.  Usually called by the open or import project dialog.
    /// </summary>
    public interface IProjectOpener
    {
        /// <summary>
        /// Code that handles actually opening the project.
        /// </summary>
        /// <param name="filename">The project filename.</param>
        /// <returns>True if the project loaded successfully</returns>
        bool OpenProjectFromFileName(string filename);
        /// <summary>
        /// With append set, the file's contents are added to the open project instead of replacing
        /// it.
        /// </summary>
        bool OpenProjectFromFileName(string filename, bool append);
        /// <summary>
        /// With forceProjectAddressing set, the addresses stored in the project file are kept for
        /// the loaded chips.
        /// </summary>
        bool OpenProjectFromFileName(string filename, bool append, bool forceProjectAddressing);

        /// <summary>
        /// Each import or check below returns false when it fails, so the caller can leave the
        /// current project as it was.
        /// </summary>
        bool ImportTextFile(string name);
        bool ImportLtprodFile(string name);
        /// <summary>
        /// Compares the connected devices with the given project file without loading that file as
        /// the project.
        /// </summary>
        bool VerifyConfigurationAgainstProjectFile(string filename);

        /// <summary>
        /// Reads settings from a spreadsheet, usually one written by the Excel report export.
        /// </summary>
        bool LoadSettingsFromExcelFile(string fileName);
    }
}
