namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// This code is the same as the FENVANIX channel config code, 0xD0.
    /// </summary>
    public enum ePmBusMfrObderen3886_1Command
    {
        MFR_CHAN_CONFIG_OBDEREN3886_1 = 0xD0,
    }
}
