namespace Linear.Common.Protocols.Pmbus
{
    /// <summary>
    /// Many names also appear in the FENVANIX table, but most of them have different codes here, so
    /// the two enums cannot be used in place of each other.
    /// </summary>
    public enum ePmBusMfrFenvanixMpwCommand
    {
        MFR_CONFIG_ALL_FENVANIXMPW = 0xD1,
        MFR_TRIM_FENVANIXMPW = 0xD2,
        MFR_PWM_CONFIG_FENVANIXMPW = 0xD3,
        MFR_PWM_MODE_FENVANIXMPW = 0xD4,
        MFR_PWM_EFFICIENCY_FENVANIXMPW = 0xD5,
        MFR_IOUT_TC_FENVANIXMPW = 0xD6,
        /// <summary>
        /// Here 0xD7 is the fault log read, whereas the FENVANIX table uses 0xD7 for the output
        /// current peak.
        /// </summary>
        MFR_FAULT_LOG_READ_FENVANIXMPW = 0xD7,
        MFR_RETRY_DELAY_FENVANIXMPW = 0xD8,
        MFR_GPIO_RESPONSE_FENVANIXMPW = 0xD9,
        MFR_OT_FAULT_LIMIT_FENVANIXMPW = 0xDB,
        MFR_OT_FAULT_RESPONSE_FENVANIXMPW = 0xDC,
        MFR_OT_WARN_LIMIT_FENVANIXMPW = 0xDD,
        MFR_CHANNEL_ADDRESS_FENVANIXMPW = 0xDE,
        MFR_RAIL_ADDRESS_FENVANIXMPW = 0xDF,
        MFR_GPIO_FEN_FENVANIXMPW = 0xE0,
        MFR_RESTART_DELAY_FENVANIXMPW = 0xE3,
        MFR_PADS_FENVANIXMPW = 0xE4,
        MFR_SHARE_CLK_RESPONSE_FENVANIXMPW = 0xE5,
        MFR_ADDRESS_FENVANIXMPW = 0xE6,
        MFR_EXTERNAL_TEMP_ADC_ADJUST_FENVANIXMPW = 0xE7,
        MFR_EXTERNAL_TEMP_ADC_OFF_FENVANIXMPW = 0xE8,
        MFR_FAULT_LOG_STORE_FENVANIXMPW = 0xEA,
        MFR_VOUT_PEAK_FENVANIXMPW = 0xEB,
        MFR_IOUT_PEAK_FENVANIXMPW = 0xEC,
        MFR_VIN_PEAK_FENVANIXMPW = 0xED,
        MFR_TEMPERATURE1_PEAK_FENVANIXMPW = 0xEE,
        MFR_COMMON_FENVANIXMPW = 0xEF,
        MFR_CHANNEL_STATE_FENVANIXMPW = 0xF0,
        MFR_EEPROM_STATUS_FENVANIXMPW = 0xF1,
        MFR_EEPROM_OPERATION_FENVANIXMPW = 0xF2,
        /// <summary>
        /// 0xFA is the compare command here, while the FENVANIX table uses 0xFA for the rail
        /// address.
        /// </summary>
        MFR_COMPARE_USER_ALL_FENVANIXMPW = 0xFA,
        MFR_REAL_TIME_FENVANIXMPW = 0xFB,
        MFR_ROM_CRC_FENVANIXMPW = 0xFC,
        MFR_RESET_FENVANIXMPW = 0xFD,
    }
}
