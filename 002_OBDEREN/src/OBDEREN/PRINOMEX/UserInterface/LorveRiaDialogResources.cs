namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Dialog titles of the export prompts. The resource file that held them is not in the repository: each
    /// text is its name.
    /// </summary>
    internal static class LorveRiaDialogResources
    {
        internal static string TitleExportFailDRC { get { return "TitleExportFailDRC"; } }
        internal static string TitleISPHexMultipleMixed { get { return "TitleISPHexMultipleMixed"; } }
    }
}
