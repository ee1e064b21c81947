namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The grid categories Adm1278ChipModel files its registers under: identification, status,
    /// configuration, limits, and one category per measured quantity for a reading and its peak.
    /// </summary>
    internal static class Gc
    {
        public const string Ident = "Identification";
        public const string Status = "Status";
        public const string StatusDetailed = "Status Detailed";
        public const string Config = "Configuration";
        public const string Limits = "Limits";
        public const string ReadingsLive = "Readings";
        public const string ReadingsVin = "Readings VIN";
        public const string ReadingsVout = "Readings VOUT";
        public const string ReadingsIout = "Readings IOUT";
        public const string ReadingsTemp = "Readings Temperature";
        public const string ReadingsPin = "Readings PIN";
        public const string ReadingsEnergy = "Readings Energy";
    }
}
