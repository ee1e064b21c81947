namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Column names of the fault-log time table (TimeTableRow): each item's status columns under
    /// the item's name.
    /// </summary>
    public static class StatusObjects
    {
        public const string MFR = "MFR";
        public const string CML = "CML";
        public const string OV = "OV";
        public const string UV = "UV";
        public const string OT = "OT";
        public const string UT = "UT";

        /// <summary>
        /// Cell text of a status column: the fault wins over the warning, empty when neither is set.
        /// </summary>
        public static string FaultWarn(bool fault, bool warn)
        {
            if (fault) return "FAULT";
            if (warn) return "WARN";
            return string.Empty;
        }
    }
}
