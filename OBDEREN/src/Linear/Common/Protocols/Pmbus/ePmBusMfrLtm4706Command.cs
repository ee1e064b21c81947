namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// This code is the same as the FENVANIX output current calibration gain code, 0xF6.
    /// </summary>
    public enum ePmBusMfrLtm4706Command
    {
        MFR_IOUT_CAL_GAIN_LTM4706 = 0xF6,
    }
}
