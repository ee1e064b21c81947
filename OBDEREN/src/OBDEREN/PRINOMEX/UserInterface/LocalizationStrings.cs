namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Texts of the project start. The resource file that held them is not in the repository: each text is its
    /// name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class LocalizationStrings
    {
        internal static string RssHardwareGeneratedProjectName { get { return "RssHardwareGeneratedProjectName"; } }
        internal static string RssNoHardwarePresentMsg { get { return "RssNoHardwarePresentMsg {0}"; } }
        internal static string RssNoProjectTypeSelected { get { return "RssNoProjectTypeSelected"; } }
    }
}
