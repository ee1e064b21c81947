namespace OBDEREN.PRINOMEX.UserInterface
{
    // Texts of the export prompts. The file that held them is not in the repository: each text is its name,
    // followed by the placeholders of the values its callers format into it.
    public partial class ApplicationController
    {
        private const string TruncateMessage = "TruncateMessage {0} {1}";
        private const string FailMessage = "FailMessage";
        private const string ListItemFailMessage = "ListItemFailMessage {0} {1} {2}";
        private const string ExportInvalidFileQuestion = "ExportInvalidFileQuestion";
        private const string ExportInvalidFileAreYouSureQuestion = "ExportInvalidFileAreYouSureQuestion";
        private const string invalidPlatformNumber = "invalidPlatformNumber";
        private const string HEXUnsupportedPartsDetectedInProject = "HEXUnsupportedPartsDetectedInProject {0}";
        private const string HEXUnsupportedPartsDetectedInProjectNoExport = "HEXUnsupportedPartsDetectedInProjectNoExport";
        private const string TitleExportToFileFailed = "TitleExportToFileFailed";
        private const string ProductionTextFileSucceeds = "ProductionTextFileSucceeds {0}";
        private const string TitleSaveProductionFileSucceeds = "TitleSaveProductionFileSucceeds";
    }
}
