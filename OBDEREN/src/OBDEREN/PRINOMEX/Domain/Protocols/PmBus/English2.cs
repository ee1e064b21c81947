namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Display strings of the telemetry register models.
    /// </summary>
    public static class English2
    {
        /// <summary>
        /// The blank unit text: the value is shown without a unit.
        /// </summary>
        public static string Ignore_Blank
        {
            get { return string.Empty; }
        }
    }
}
