namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// These codes match the FENVANIX PWM mode and PWM config entries.
    /// </summary>
    public enum ePmBusMfrObderen3887Command
    {
        MFR_PWM_MODE_OBDEREN3887 = 0xD4,
        MFR_PWM_CONFIG_OBDEREN3887 = 0xF5,
    }
}
