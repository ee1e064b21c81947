namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// The member name says OBDEREN3888, but this enum is the _9 variant.
    /// </summary>
    public enum ePmBusMfrObderen3888_9Command
    {
        MFR_IOUT_CAL_GAIN_OBDEREN3888 = 0xF6,
    }
}
