namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Format of the STATUS_MFR_SPECIFIC texts, as the sibling status classes spell it out: the
    /// register byte in hex, then its decoded flags.
    /// </summary>
    internal static class SR
    {
        internal const string StatusMfrSpecificFormat = "0x{0:X2} ({1})";
        internal const string Lt717XBitsNotUsed = "Lt717XBitsNotUsed";
    }
}
