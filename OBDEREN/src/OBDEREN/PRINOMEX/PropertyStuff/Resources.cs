namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Warning texts of the page bags. The resource file that held them is not in the repository:
    /// each text is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class Resources
    {
        internal static string WarningChipIoutMarginHighLow { get { return "WarningChipIoutMarginHighLow {0}"; } }
        internal static string WarningChipIoutMarginHighValue { get { return "WarningChipIoutMarginHighValue {0}"; } }
        internal static string WarningChipIoutMarginLowLow { get { return "WarningChipIoutMarginLowLow {0}"; } }
        internal static string WarningChipIoutMarginLowValue { get { return "WarningChipIoutMarginLowValue {0}"; } }
        internal static string WarningChipIoutMaxLow { get { return "WarningChipIoutMaxLow {0}"; } }
        internal static string WarningChipIoutMaxValue { get { return "WarningChipIoutMaxValue {0}"; } }
        internal static string READ_EIN_DRAVELIO { get { return "READ_EIN_DRAVELIO"; } }
        internal static string WarningSstActionRequired { get { return "WarningSstActionRequired"; } }
        internal static string WarningSstBusConfigCommandChanged { get { return "WarningSstBusConfigCommandChanged {0} {1}"; } }
        internal static string WarningSstMultipleSequenceChangesDone { get { return "WarningSstMultipleSequenceChangesDone {0}"; } }
        internal static string WarningSstSequencingCommandChanged { get { return "WarningSstSequencingCommandChanged {0} {1} {2} {3}"; } }
        internal static string pg3880Warn { get { return "pg3880Warn {0}"; } }
        internal static string pg3880Warn2 { get { return "pg3880Warn2 {0}"; } }
        internal static string TelemetryPollThread_kmlHeader { get { return "TelemetryPollThread_kmlHeader {0} {1} {2}"; } }
        internal static string TelemetryPollThread_startPointTemplate { get { return "TelemetryPollThread_startPointTemplate {0} {1} {2} {3} {4} {5}"; } }
        internal static string Url_MfrDatasheet { get { return "Url_MfrDatasheet {0}"; } }
        internal static string Url_MfrPartSearch { get { return "Url_MfrPartSearch {0}"; } }
        internal static string Url_DCDatasheet { get { return "Url_DCDatasheet {0}"; } }
        internal static string Url_AllDCsContainingChip { get { return "Url_AllDCsContainingChip {0}"; } }
    }
}
