namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// This code is the same as 0xD3 in the OBDEREN3886 and OBDEREN3888 tables.
    /// </summary>
    public enum ePmBusMfrObderen7132Command
    {
        MFR_PWM_COMP_OBDEREN7132 = 0xD3,
    }
}
