/*
 * Names LTP8800 command codes of two widths: one-byte codes from 0xD5 to 0xF5, and 16-bit codes
 * that all start with 0xFE. The entries are not in numeric order, so a lookup by value cannot rely
 * on the order of the members.
 */
namespace Linear.Common.Protocols.Pmbus
{
    public enum ePmBusMfrLtp8800Command
    {
        EEPROM_PASSWORD = 0xD5,
        KEY_CODE = 0xD7,
        MFR_READ_BLACKBOX_CURR = 0xF2,
        MFR_READ_BLACKBOX_PREV = 0xF3,
        CMD_MASK = 0xF4,
        EXTCMD_MASK = 0xF5,
        /// <summary>
        /// Casting 0xFE94 to byte would keep only 0x94, so these 16-bit entries need the whole
        /// value.
        /// </summary>
        MFR_STATUS_UNKNOWN_LTP88XX = 0xFE94,
        MFR_FIRST_FAULT_ID_LTP88XX = 0xFE95,
        MFR_VOUT_OV_FAST_FAULT_RESPONSE = 0xFE34,
        MFR_IOUT_OC_FAST_FAULT_RESPONSE = 0xFE35,
        MFR_IOUT_UC_FAST_FAULT_RESPONSE = 0xFE36,
        MFR_IIN_OC_FAST_FAULT_RESPONSE = 0xFE37,
        MFR_GPIO1_FAULT_RESPONSE = 0xFE39,
        MFR_GPIO2_FAULT_RESPONSE = 0xFE3A,
        MFR_GPIO3_FAULT_RESPONSE = 0xFE3B,
        MFR_GPIO4_FAULT_RESPONSE = 0xFE3C,
        /// <summary>
        /// 0xFE38 is listed after 0xFE3C, and in the run from 0xFE34 to 0xFE3E the code 0xFE3D has
        /// no entry.
        /// </summary>
        MFR_ISHARE_FAULT_RESPONSE = 0xFE38,
        MFR_DELAY_TIME_UNIT = 0xFE3E,
        /// <summary>
        /// 0xFE00 to 0xFE0C form an unbroken run: the go command, then four filter settings each
        /// for the NM, LLM and SS groups.
        /// </summary>
        MFR_GO_CMD_LTP88XX = 0xFE00,
        MFR_NM_DIGFILT_LF_GAIN_SETTING_LTP88XX = 0xFE01,
        MFR_NM_DIGFILT_ZERO_SETTING_LTP88XX = 0xFE02,
        MFR_NM_DIGFILT_POLE_SETTING_LTP88XX = 0xFE03,
        MFR_NM_DIGFILT_HF_GAIN_SETTING_LTP88XX = 0xFE04,
        MFR_LLM_DIGFILT_LF_GAIN_SETTING_LTP88XX = 0xFE05,
        MFR_LLM_DIGFILT_ZERO_SETTING_LTP88XX = 0xFE06,
        MFR_LLM_DIGFILT_POLE_SETTING_LTP88XX = 0xFE07,
        MFR_LLM_DIGFILT_HF_GAIN_SETTING_LTP88XX = 0xFE08,
        MFR_SS_DIGFILT_LF_GAIN_SETTING_LTP88XX = 0xFE09,
        MFR_SS_DIGFILT_ZERO_SETTING_LTP88XX = 0xFE0A,
        MFR_SS_DIGFILT_POLE_SETTING_LTP88XX = 0xFE0B,
        MFR_SS_DIGFILT_HF_GAIN_SETTING_LTP88XX = 0xFE0C,
        MFR_VOUT_OV_FAST_SETTING = 0xFE2F,
        MFR_DEEP_LLM_DISABLE_SETTING = 0xFE4C,
        MFR_SR_SETTING = 0xFE5F,
        MFR_BLACKBOX_SETTING = 0xFE48,
        MFR_SYNC_LTP88XX = 0xFE55,
        MFR_DOUBLE_UPD_RATE = 0xFE57,
        MFR_TSNS_SETTING = 0xFE5A,
        MFR_NOMINAL_TEMP_POLE = 0xFE60,
        MFR_LOW_TEMP_POLE = 0xFE61,
    }
}
