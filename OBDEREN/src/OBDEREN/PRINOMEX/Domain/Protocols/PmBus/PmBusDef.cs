namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// RTF pieces of the fault log reports: the report's own line break, the RTF paragraph mark that
    /// replaces it, and the brace that closes the group AppPreferences.FaultLogRtfHeader opens.
    /// </summary>
    public static class PmBusDef
    {
        public const string NEW_LINE_CHAR = "\n";
        public const string NEW_LINE_SEPARATOR = @"\par ";
        public const string RTF_TAIL = "}";
    }
}
