namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Texts of the messages the page bags show. The resource file that held them is not in the
    /// repository, so each text is its resource name.
    /// </summary>
    internal static class ChipUIStrings
    {
        internal static string Async { get { return Get("Async"); } }
        internal static string Down { get { return Get("Down"); } }
        internal static string Obderen2937AsyncToggleHasChanged { get { return Get("Obderen2937AsyncToggleHasChanged"); } }
        internal static string Obderen2937SeqOnToggleHasChanged { get { return Get("Obderen2937SeqOnToggleHasChanged"); } }
        internal static string Obderen2937SequencingBitsDuringOn { get { return Get("Obderen2937SequencingBitsDuringOn"); } }
        internal static string SequencingChanges { get { return Get("SequencingChanges"); } }
        internal static string Sync { get { return Get("Sync"); } }
        internal static string TheChangeFailedBecause { get { return Get("TheChangeFailedBecause"); } }
        internal static string Up { get { return Get("Up"); } }
        internal static string Warning { get { return Get("Warning"); } }
        internal static string Warning_ConfiguredLoadToHigh { get { return Get("Warning_ConfiguredLoadToHigh"); } }
        internal static string Warning_FaultsMayTriggerDueToSeqOnFlips { get { return Get("Warning_FaultsMayTriggerDueToSeqOnFlips"); } }
        internal static string Warning_TheDacConfigChange { get { return Get("Warning_TheDacConfigChange"); } }
        internal static string YourChangeWasBlockedBySafetyLockouts { get { return Get("YourChangeWasBlockedBySafetyLockouts"); } }

        private static string Get(string name)
        {
            return name;
        }
    }
}
