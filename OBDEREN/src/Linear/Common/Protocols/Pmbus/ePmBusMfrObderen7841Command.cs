namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// The DIRECT entries reuse the standard read codes and the FENVANIX peak codes. They are named
    /// separately so the caller can choose the direct data format for them.
    /// </summary>
    public enum ePmBusMfrObderen7841Command
    {
        MFR_VOUT_COMMAND_OBDEREN7841 = 0xE8,
        MFR_VOUT_MARGIN_HIGH_OBDEREN7841 = 0xE5,
        MFR_VOUT_MARGIN_LOW_OBDEREN7841 = 0xED,
        READ_IOUT_DIRECT_OBDEREN7841 = 0x8C,
        READ_VIN_DIRECT_OBDEREN7841 = 0x88,
        READ_VOUT_DIRECT_OBDEREN7841 = 0x8B,
        READ_TEMPERATURE_1_DIRECT_OBDEREN7841 = 0x8D,
        READ_IIN_DIRECT_OBDEREN7841 = 0x89,
        MFR_VOUT_PEAK_DIRECT_OBDEREN7841 = 0xDD,
        MFR_IOUT_PEAK_DIRECT_OBDEREN7841 = 0xD7,
        MFR_IIN_PEAK_DIRECT_OBDEREN7841 = 0xE1,
        MFR_TEMPERATURE_1_PEAK_DIRECT_OBDEREN7841 = 0xDF,
        MFR_VIN_PEAK_DIRECT_OBDEREN7841 = 0xDE,
        MFR_CONFIG_OBDEREN7841 = 0xE9,
    }
}
