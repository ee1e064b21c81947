namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Warning texts of the page bags. The resource file that held them is not in the repository,
    /// so each text is its resource name.
    /// </summary>
    internal static class Resources
    {
        internal static string WarningChipIoutMarginHighLow { get { return Get("WarningChipIoutMarginHighLow"); } }
        internal static string WarningChipIoutMarginHighValue { get { return Get("WarningChipIoutMarginHighValue"); } }
        internal static string WarningChipIoutMarginLowLow { get { return Get("WarningChipIoutMarginLowLow"); } }
        internal static string WarningChipIoutMarginLowValue { get { return Get("WarningChipIoutMarginLowValue"); } }
        internal static string WarningChipIoutMaxLow { get { return Get("WarningChipIoutMaxLow"); } }
        internal static string WarningChipIoutMaxValue { get { return Get("WarningChipIoutMaxValue"); } }
        internal static string WarningSstActionRequired { get { return Get("WarningSstActionRequired"); } }
        internal static string WarningSstBusConfigCommandChanged { get { return Get("WarningSstBusConfigCommandChanged"); } }
        internal static string WarningSstMultipleSequenceChangesDone { get { return Get("WarningSstMultipleSequenceChangesDone"); } }
        internal static string WarningSstSequencingCommandChanged { get { return Get("WarningSstSequencingCommandChanged"); } }
        internal static string pg3880Warn { get { return Get("pg3880Warn"); } }
        internal static string pg3880Warn2 { get { return Get("pg3880Warn2"); } }

        private static string Get(string name)
        {
            return name;
        }
    }
}
