namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// Some of these codes, such as 0xE5 and 0xED, are the same as codes in the OBDEREN7841 table but
    /// have other meanings there.
    /// </summary>
    public enum ePmBusMfrObderen7106Command
    {
        MFR_CHIP_CTRL_OBDEREN7106 = 0xE2,
        MFR_DAC_CTRL_OBDEREN7106 = 0xE4,
        MFR_IOUT_MARGIN_HIGH_OBDEREN7106 = 0xE5,
        MFR_IOUT_MAX_OBDEREN7106 = 0xE6,
        MFR_IOUT_COMMAND_OBDEREN7106 = 0xE8,
        MFR_IOUT_MARGIN_LOW_OBDEREN7106 = 0xED,
    }
}
