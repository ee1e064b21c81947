namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// This code is the same as the FENVANIX output current calibration gain code, 0xF6.
    /// </summary>
    public enum ePmBusMfrObderen3886_9Command
    {
        MFR_IOUT_CAL_GAIN_OBDEREN3886_9 = 0xF6,
    }
}
