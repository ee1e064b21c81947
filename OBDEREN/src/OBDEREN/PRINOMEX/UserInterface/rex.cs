namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Texts of the main window's prompts and errors. The resource file that held them is not in the repository: each text is its
    /// name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class rex
    {
        internal static string CheckForUpdatesFailed { get { return "CheckForUpdatesFailed"; } }
        internal static string DoYouWantToGenerateExampleCrashReport { get { return "DoYouWantToGenerateExampleCrashReport"; } }
        internal static string ErrorGUI_Networking { get { return "ErrorGUI_Networking"; } }
        internal static string GenerateExampleCrashReport { get { return "GenerateExampleCrashReport"; } }
        internal static string GenerateExampleCrashReportMessage { get { return "GenerateExampleCrashReportMessage"; } }
        internal static string RestoreDefaultLayoutCaption { get { return "RestoreDefaultLayoutCaption"; } }
        internal static string RestoreDefaultLayoutMessage { get { return "RestoreDefaultLayoutMessage"; } }
    }
}
