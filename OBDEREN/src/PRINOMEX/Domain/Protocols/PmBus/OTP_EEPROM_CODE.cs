namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The OTP EEPROM entries the Ltp88xx command sets give datasheet defaults for, as 16-bit command
    /// codes. The first commit shows no values; they are numbered after the last extended code that
    /// Ltp8800Commands adds (0xFE61).
    /// </summary>
    public enum OTP_EEPROM_CODE : ushort
    {
        EE_INTERNAL_TEMP_GAIN = 0xFE62,
        EE_INTERNAL_TEMP_OFFSET,
        EE_EXTERNAL_TEMP_GAIN,
        EE_EXTERNAL_TEMP_OFFSET,
        EE_INTERNAL_TEMP_GAIN2,
        EE_INTERNAL_TEMP_OFFSET2,
        EE_EXTERNAL_TEMP_GAIN2,
        EE_EXTERNAL_TEMP_OFFSET2,
        EE_INTERNAL_TEMP_GAIN3,
        EE_INTERNAL_TEMP_OFFSET3,
        EE_EXTERNAL_TEMP_GAIN3,
        EE_EXTERNAL_TEMP_OFFSET3,
        EE_WRITE_PROTECTION,
        EE_BECOME_PRIMARY,
        EE_BECOME_SECONDARY,
        EE_NTC_DERATING_RATIO,
        EE_I2_TRIP_GAIN_REPLACEMENT,
        EE_FREQ_SWITCH_LIMITS_REPLACEMENT,
    }
}
