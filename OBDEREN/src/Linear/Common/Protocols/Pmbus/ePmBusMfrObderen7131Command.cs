namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// 0xE9 is the same code as the OBDEREN7841 config entry.
    /// </summary>
    public enum ePmBusMfrObderen7131Command
    {
        MFR_FAULT_RESPONSE_OBDEREN7131 = 0xE9,
    }
}
