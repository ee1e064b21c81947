namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// The peak input current is at 0xE1 here, which is a code the FENVANIX table does not define.
    /// </summary>
    public enum ePmBusMfrObderen3883Command
    {
        MFR_PWM_MODE_OBDEREN3883 = 0xD4,
        MFR_PWM_CONFIG_OBDEREN3883 = 0xF5,
        MFR_IIN_PEAK_OBDEREN3883 = 0xE1,
        MFR_READ_ICHIP_OBDEREN3883 = 0xE4,
        MFR_IIN_CAL_GAIN_OBDEREN3883 = 0xE8,
        MFR_RVIN = 0xF7,
    }
}
