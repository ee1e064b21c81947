namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// This gain code sits at 0xD3, not at 0xF6 as in the FENVANIX table.
    /// </summary>
    public enum ePmBusMfrLtm4676ACommand
    {
        MFR_IOUT_CAL_GAIN_OBDEREN = 0xD3,
    }
}
