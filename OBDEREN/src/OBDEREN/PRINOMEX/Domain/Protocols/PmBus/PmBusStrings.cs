namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Unit names the register models put after their values.
    /// </summary>
    public static class PmBusStrings
    {
        public const string V = "V";
        public const string A = "A";
        public const string W = "W";
    }
}
