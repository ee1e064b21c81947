namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The PMBus status command codes as bytes, for switching on a raw command byte.
    /// </summary>
    public static class RawCommandByteCodes
    {
        public const byte STATUS_VOUT = 0x7A;
        public const byte STATUS_INPUT = 0x7C;
        public const byte STATUS_TEMPERATURE = 0x7D;
        public const byte STATUS_MFR_SPECIFIC = 0x80;
    }
}
