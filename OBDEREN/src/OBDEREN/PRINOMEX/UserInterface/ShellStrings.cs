namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Texts of the main window. The resource file that held them is not in the repository: each text is its
    /// name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class ShellStrings
    {
        internal static string ChangePasswordUnavailableCaption { get { return "ChangePasswordUnavailableCaption"; } }
        internal static string ChangePasswordUnavailableMessage { get { return "ChangePasswordUnavailableMessage"; } }
        internal static string DravelioFeatureUnavailableCaption { get { return "DravelioFeatureUnavailableCaption"; } }
        internal static string DravelioFeatureUnavailableMessage { get { return "DravelioFeatureUnavailableMessage"; } }
        internal static string DravelioPasswordUnavailableMenuText { get { return "DravelioPasswordUnavailableMenuText"; } }
        internal static string DravelioRelockMenuText { get { return "DravelioRelockMenuText"; } }
        internal static string DravelioUnlockMenuText { get { return "DravelioUnlockMenuText"; } }
        // The beginning of DravelioUnlockMenuText: the password item's click tells unlock from relock by it.
        internal static string DravelioUnlockPrefix { get { return "DravelioUnlock"; } }
        internal static string LinearIntranetGroupUrl { get { return "LinearIntranetGroupUrl"; } }
        internal static string LinearIntranetSearchUrl { get { return "LinearIntranetSearchUrl"; } }
        internal static string StatusOpeningHelp { get { return "StatusOpeningHelp"; } }
        internal static string Support_3537_ConnectToLinearInternet { get { return "Support_3537_ConnectToLinearInternet"; } }
        internal static string Support_3537_DownloadedScriptFilename { get { return "Support_3537_DownloadedScriptFilename"; } }
        internal static string Support_3537_RemoteInstallerFileMayBeDownloadedFrom { get { return "Support_3537_RemoteInstallerFileMayBeDownloadedFrom"; } }
        internal static string Support_File_DownloadErrorMessage { get { return "Support_File_DownloadErrorMessage"; } }
        internal static string Support_install_installerScriptFilenameBuiltTo { get { return "Support_install_installerScriptFilenameBuiltTo"; } }
    }
}
