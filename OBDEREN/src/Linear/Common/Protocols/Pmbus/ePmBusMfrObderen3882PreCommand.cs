namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// This holds the same codes as the OBDEREN3882 table, but it has only one name for 0xF5.
    /// </summary>
    public enum ePmBusMfrObderen3882PreCommand
    {
        MFR_CONFIG_ALL_OBDEREN3882 = 0xD1,
        MFR_PWM_CONFIG_OBDEREN3882PRE = 0xF5,
        MFR_VOUT_AVP = 0xD3,
    }
}
