namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Texts of the export prompts. The resource file that held them is not in the repository: each text is its
    /// name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class LorveRiaDialogResources
    {
        internal static string TitleExportFailDRC { get { return "TitleExportFailDRC"; } }
        internal static string TitleISPHexMultipleMixed { get { return "TitleISPHexMultipleMixed"; } }
        internal static string TitleExportToFileFailed { get { return "TitleExportToFileFailed"; } }
        internal static string TitleSaveProductionFileSucceeds { get { return "TitleSaveProductionFileSucceeds"; } }
        internal static string TruncateMessage { get { return "TruncateMessage {0} {1}"; } }
        internal static string FailMessage { get { return "FailMessage"; } }
        internal static string ListItemFailMessage { get { return "ListItemFailMessage {0} {1} {2}"; } }
        internal static string ExportInvalidFileQuestion { get { return "ExportInvalidFileQuestion"; } }
        internal static string ExportInvalidFileAreYouSureQuestion { get { return "ExportInvalidFileAreYouSureQuestion"; } }
        internal static string invalidPlatformNumber { get { return "invalidPlatformNumber"; } }
        internal static string HEXUnsupportedPartsDetectedInProject { get { return "HEXUnsupportedPartsDetectedInProject {0}"; } }
        internal static string HEXUnsupportedPartsDetectedInProjectNoExport { get { return "HEXUnsupportedPartsDetectedInProjectNoExport"; } }
        internal static string ProductionTextFileSucceeds { get { return "ProductionTextFileSucceeds {0}"; } }
    }
}
