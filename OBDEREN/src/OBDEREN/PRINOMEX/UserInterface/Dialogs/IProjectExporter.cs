namespace OBDEREN.PRINOMEX.UserInterface.Dialogs
{
    /// <summary>
    /// Represents the logic needed to perform the export of the project to disk.  Usually called by the export dialog.
    /// </summary>
    public interface IProjectExporter
    {
        /// <summary>
        /// Save the project to the indicated filename.
        /// </summary>
        void ExportProjectToFile(string filename);
        /// <summary>
        /// Convert the contents of the liver proj file to a text file
        /// </summary>
        /// <param name="projFile">The LiveProj project file</param>
        /// <param name="textFile">The destination text file</param>
        void ConvertProjectFileToTextFile(string projFile, string textFile);

        /// <summary>
        /// Each export below takes the destination file name chosen by the export dialog and writes
        /// one output format.
        /// </summary>
        void ExportProjectToProductionFile(string filename);

        void ExportProjectToSvfFileArchive(string filename);

        void ExportProjectToProgrammingRecipeFile(string filename);

        void ExportProjectToICTProgrammingHexFile(string filename);

        void ExportProjectToExcelReportFile(string filename);

        /// <summary>
        /// Writes an archive of programming hex files rather than a single file.
        /// </summary>
        void ExportProjectToBPMProgrammingHexFileArchive(string filename);

        /// <summary>
        /// Writes an archive of raw NVM hex files.
        /// </summary>
        void ExportProjectToRawNvmHexFileArchive(string fileName);

        /// <summary>
        /// Writes one archive that holds every programming file format.
        /// </summary>
        void ExportProjectToAllProgrammingFilesArchive(string filename);
    }
}
