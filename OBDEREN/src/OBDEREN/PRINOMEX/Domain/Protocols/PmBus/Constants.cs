namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Text pieces of the fault-log and status reports. The reports are RTF (FaultLogReadResultBase.ToRtfString
    /// puts AppPreferences.FaultLogRtfHeader in front), whose colour table is fault, good, warn, background,
    /// live: \cf1 is the fault colour, \cf2 good, \cf3 warn, \cf0 the default. The pieces hold no braces,
    /// because several callers use the result again as a format string.
    /// </summary>
    public static class Constants
    {
        public const string StatusFaultsHi = @"\cf1 ";
        public const string Normal = @"\cf2 ";
        public const string StatusWarnsHi = @"\cf3 ";
        public const string Warn = StatusWarnsHi;
        public const string EndFormat = @"\cf0 ";

        /// <summary>
        /// A format with {0} (a lead-in such as a bullet) and {1} (the warning text), in the warn colour.
        /// </summary>
        public const string WarningTextWithFormat = StatusWarnsHi + "{0}{1}" + EndFormat;

        public const string OBDEREN_WARNING_HEADER = StatusWarnsHi + "Warning: ";

        public const string FaultLogTimeout = StatusWarnsHi + "Fault log read timed out: ";

        /// <summary>
        /// Shown where a value has no source to name.
        /// </summary>
        public const string NADA = "None";

        /// <summary>
        /// Unit name a chip's scale-factor items start with: none until the user names one.
        /// </summary>
        public const string COMMON_SCALE_FACTOR_UNIT_NAME = "";

        // Labels of the page status text (FAULT_WARN_LIST), next to the fault names.
        public const string OFF = "OFF";
        public const string PowerUnGood = "POWER_NOT_GOOD";
        public const string NoFault = "No Faults";

        /// <summary>
        /// The colour for a status line: fault when any fault bit is set, else warn when any warning bit is,
        /// else good.
        /// </summary>
        public static string GetStatusFaultsWarns(bool anyFaults, bool anyWarns = true)
        {
            if (anyFaults) return StatusFaultsHi;
            if (anyWarns) return StatusWarnsHi;
            return Normal;
        }

        /// <summary>
        /// text in the colour format gives, then back to the default colour.
        /// </summary>
        public static string WrapWithFormat(string format, string text)
        {
            return format + text + EndFormat;
        }
    }
}
