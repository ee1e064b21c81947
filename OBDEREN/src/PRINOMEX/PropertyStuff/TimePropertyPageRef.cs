namespace PRINOMEX.PropertyStuff
{
    /// <summary>
    /// The time column of a telemetry log: the first column of every segment header row.
    /// </summary>
    public static class TimePropertyPageRef
    {
        // Written by TelemetryPollThread as the first header column.
        public const string TimestampKey = "Timestamp";
    }
}
