namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Category headings under which a chip model's registers are listed (ChipModel.GetRegCategory).
    /// </summary>
    public static class ChipRegCategories
    {
        public const string STATUS = "Status";
        public const string CONFIG = "Configuration";
        public const string IO_CONFIG = "I/O Configuration";
        public const string ADC = "ADC";
        public const string TELEMETRY = "Telemetry";

        /// <summary>
        /// The telemetry heading of ADIO (and ADIN) channel n.
        /// </summary>
        public static string TELEMETRY_ADIOn(int n)
        {
            return TELEMETRY + " ADIO" + n;
        }
    }
}
