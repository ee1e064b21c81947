namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Texts of the messages the page bags show. The resource file that held them is not in the
    /// repository: each text is its name, followed by the placeholders of the values its callers
    /// format into it.
    /// </summary>
    internal static class ChipUIStrings
    {
        internal static string Async { get { return "Async"; } }
        internal static string Down { get { return "Down"; } }
        internal static string Obderen2937AsyncToggleHasChanged { get { return "Obderen2937AsyncToggleHasChanged {0} {1} {2} {3}"; } }
        internal static string Obderen2937SeqOnToggleHasChanged { get { return "Obderen2937SeqOnToggleHasChanged {0} {1} {2} {3}"; } }
        internal static string Obderen2937SequencingBitsDuringOn { get { return "Obderen2937SequencingBitsDuringOn {0} {1}"; } }
        internal static string SequencingChanges { get { return "SequencingChanges"; } }
        internal static string Sync { get { return "Sync"; } }
        internal static string TheChangeFailedBecause { get { return "TheChangeFailedBecause {0}"; } }
        internal static string Up { get { return "Up"; } }
        internal static string Warning { get { return "Warning"; } }
        internal static string Warning_ConfiguredLoadToHigh { get { return "Warning_ConfiguredLoadToHigh"; } }
        internal static string Warning_FaultsMayTriggerDueToSeqOnFlips { get { return "Warning_FaultsMayTriggerDueToSeqOnFlips"; } }
        internal static string Warning_TheDacConfigChange { get { return "Warning_TheDacConfigChange"; } }
        internal static string YourChangeWasBlockedBySafetyLockouts { get { return "YourChangeWasBlockedBySafetyLockouts"; } }
    }
}
