/*
 * Maps the names of this table's manufacturer-specific PMBus commands to their one-byte codes,
 * which run from 0xD0 to 0xFE in ascending order. The underlying type is int, so casting a code
 * with no entry, such as 0xD3 or 0xE1, still succeeds but gives a value with no name.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrFenvanixCommand
    {
        MFR_CHAN_CONFIG_FENVANIX = 0xD0,
        MFR_CONFIG_ALL_FENVANIX = 0xD1,
        MFR_GPIO_PROPAGATE_FENVANIX = 0xD2,
        MFR_PWM_MODE_FENVANIX = 0xD4,
        MFR_GPIO__SLASH__FAULT_RESPONSE_FENVANIX = 0xD5,
        MFR_OT_FAULT_RESPONSE_FENVANIX = 0xD6,
        /// <summary>
        /// Suffixes differ from entry to entry, and some entries have none, so a name's suffix
        /// alone does not tell which enum it belongs to.
        /// </summary>
        MFR_IOUT_PEAK_OBDEREN = 0xD7,
        MFR_CHANNEL_ADDRESS_OBDEREN = 0xD8,
        MFR_RETRY_DELAY_FENVANIX = 0xDB,
        MFR_RESTART_DELAY_FENVANIX = 0xDC,
        MFR_VOUT_PEAK_FENVANIX = 0xDD,
        MFR_VIN_PEAK_OBDEREN = 0xDE,
        MFR_TEMPERATURE_1_PEAK_OBDEREN = 0xDF,
        MFR_SHARE_CLK_RESPONSE_FENVANIX = 0xE0,
        /// <summary>
        /// This clear entry is at 0xE3, apart from the peak entries at 0xD7, 0xDD, 0xDE, 0xDF, 0xF4
        /// and 0xFE.
        /// </summary>
        MFR_CLEAR_PEAKS_FENVANIX = 0xE3,
        MFR_PADS_FENVANIX = 0xE5,
        MFR_ADDRESS_OBDEREN = 0xE6,
        MFR_SPECIAL_ID_LT = 0xE7,
        MFR_IIN_OFFSET_OBDEREN = 0xE9,
        MFR_FAULT_LOG_STORE_FENVANIX = 0xEA,
        MFR_TRIM_FENVANIX = 0xEB,
        MFR_FAULT_LOG_CLEAR = 0xEC,
        MFR_READ_IIN_CHAN_FENVANIX = 0xED,
        MFR_FAULT_LOG_READ_FENVANIX = 0xEE,
        MFR_COMMON_FENVANIX = 0xEF,
        MFR_COMPARE_USER_ALL_FENVANIX = 0xF0,
        MFR_TEMPERATURE_2_PEAK_OBDEREN = 0xF4,
        MFR_PWM_CONFIG_FENVANIX = 0xF5,
        MFR_IOUT_CAL_GAIN_TC_FENVANIX = 0xF6,
        MFR_TEMP_1_GAIN = 0xF8,
        MFR_TEMP_1_OFFSET = 0xF9,
        MFR_RAIL_ADDRESS_OBDEREN = 0xFA,
        MFR_REAL_TIME_FENVANIX = 0xFB,
        MFR_ROM_CRC_FENVANIX = 0xFC,
        MFR_RESET_FENVANIX = 0xFD,
        /// <summary>
        /// This member carries an OBDEREN3883 suffix although it sits in the FENVANIX table.
        /// </summary>
        MFR_IIN_CHAN_PEAK_OBDEREN3883 = 0xFE,
    }
}
