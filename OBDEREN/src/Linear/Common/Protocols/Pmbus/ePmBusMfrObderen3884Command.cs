namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// These codes match the FENVANIX PWM mode and PWM config entries.
    /// </summary>
    public enum ePmBusMfrObderen3884Command
    {
        MFR_PWM_MODE_OBDEREN3884 = 0xD4,
        MFR_PWM_CONFIG_OBDEREN3884 = 0xF5,
    }
}
