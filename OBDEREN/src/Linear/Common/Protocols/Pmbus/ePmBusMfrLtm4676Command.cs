namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// This code is the same as the FENVANIX PWM mode code, 0xD4.
    /// </summary>
    public enum ePmBusMfrLtm4676Command
    {
        MFR_PWM_MODE_LTM4676 = 0xD4,
    }
}
