namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Texts of the project commands. The resource file that held them is not in the repository: each text is its
    /// name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class UserMessages
    {
        internal static string AddItemOfType { get { return "AddItemOfType {0}"; } }
        internal static string DRCsIgnoringPerformance { get { return "DRCsIgnoringPerformance"; } }
        internal static string DRCsIgnoringWarning { get { return "DRCsIgnoringWarning"; } }
        internal static string DRCsNoViolations { get { return "DRCsNoViolations {0}"; } }
        internal static string DRCsTooManyViolationsRestriceted5 { get { return "DRCsTooManyViolationsRestriceted5 {0} {1}"; } }
        internal static string DRCsViolationsOccurred { get { return "DRCsViolationsOccurred {0} {1}"; } }
        internal static string DesignRuleChecks { get { return "DesignRuleChecks"; } }
        internal static string DrcFormatLine { get { return "DrcFormatLine {0} {1} {2}"; } }
        internal static string RunDRCLong { get { return "RunDRCLong"; } }
    }
}
