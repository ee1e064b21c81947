namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class ResourceStrings
    {
        public static string datasheetLoc_FREQUENCY_SWITCH { get { return "datasheetLoc_FREQUENCY_SWITCH"; } }
        public static string datasheetLoc_IIN_OC_WARN_LIMIT { get { return "datasheetLoc_IIN_OC_WARN_LIMIT"; } }
        public static string datasheetLoc_IOUT_CAL_GAIN { get { return "datasheetLoc_IOUT_CAL_GAIN"; } }
        public static string datasheetLoc_IOUT_OC_FAULT_LIMIT { get { return "datasheetLoc_IOUT_OC_FAULT_LIMIT"; } }
        public static string datasheetLoc_IOUT_OC_FAULT_RESPONSE { get { return "datasheetLoc_IOUT_OC_FAULT_RESPONSE"; } }
        public static string datasheetLoc_IOUT_OC_WARN_LIMIT { get { return "datasheetLoc_IOUT_OC_WARN_LIMIT"; } }
        public static string datasheetLoc_MFR_ADDRESS { get { return "datasheetLoc_MFR_ADDRESS"; } }
        public static string datasheetLoc_MFR_CHAN_CONFIG_OBDEREN3886_1 { get { return "datasheetLoc_MFR_CHAN_CONFIG_OBDEREN3886_1"; } }
        public static string datasheetLoc_MFR_CONFIG_ALL_OBDEREN3886 { get { return "datasheetLoc_MFR_CONFIG_ALL_OBDEREN3886"; } }
        public static string datasheetLoc_MFR_GPIO_PROPAGATE { get { return "datasheetLoc_MFR_GPIO_PROPAGATE"; } }
        public static string datasheetLoc_MFR_GPIO_RESPONSE { get { return "datasheetLoc_MFR_GPIO_RESPONSE"; } }
        public static string datasheetLoc_MFR_IIN_CAL_GAIN { get { return "datasheetLoc_MFR_IIN_CAL_GAIN"; } }
        public static string datasheetLoc_MFR_IIN_OFFSET_3886 { get { return "datasheetLoc_MFR_IIN_OFFSET_3886"; } }
        public static string datasheetLoc_MFR_IOUT_CAL_GAIN_TAU_INV { get { return "datasheetLoc_MFR_IOUT_CAL_GAIN_TAU_INV"; } }
        public static string datasheetLoc_MFR_IOUT_CAL_GAIN_TC_3886 { get { return "datasheetLoc_MFR_IOUT_CAL_GAIN_TC_3886"; } }
        public static string datasheetLoc_MFR_IOUT_CAL_GAIN_THETA { get { return "datasheetLoc_MFR_IOUT_CAL_GAIN_THETA"; } }
        public static string datasheetLoc_MFR_PWM_COMP_3886 { get { return "datasheetLoc_MFR_PWM_COMP_3886"; } }
        public static string datasheetLoc_MFR_PWM_CONFIG_OBDEREN3886 { get { return "datasheetLoc_MFR_PWM_CONFIG_OBDEREN3886"; } }
        public static string datasheetLoc_MFR_PWM_MODE_OBDEREN3886 { get { return "datasheetLoc_MFR_PWM_MODE_OBDEREN3886"; } }
        public static string datasheetLoc_MFR_RAIL_ADDRESS_OBDEREN3886 { get { return "datasheetLoc_MFR_RAIL_ADDRESS_OBDEREN3886"; } }
        public static string datasheetLoc_MFR_RESTART_DELAY { get { return "datasheetLoc_MFR_RESTART_DELAY"; } }
        public static string datasheetLoc_MFR_RETRY_DELAY { get { return "datasheetLoc_MFR_RETRY_DELAY"; } }
        public static string datasheetLoc_MFR_RVIN { get { return "datasheetLoc_MFR_RVIN"; } }
        public static string datasheetLoc_MFR_TEMPERATURE_1_GAIN { get { return "datasheetLoc_MFR_TEMPERATURE_1_GAIN"; } }
        public static string datasheetLoc_MFR_TEMPERATURE_1_OFFSET { get { return "datasheetLoc_MFR_TEMPERATURE_1_OFFSET"; } }
        public static string datasheetLoc_MFR_VOFF_THRESHOLD { get { return "datasheetLoc_MFR_VOFF_THRESHOLD"; } }
        public static string datasheetLoc_ON_OFF_CONFIG { get { return "datasheetLoc_ON_OFF_CONFIG"; } }
        public static string datasheetLoc_OPERATION { get { return "datasheetLoc_OPERATION"; } }
        public static string datasheetLoc_OT_FAULT_LIMIT { get { return "datasheetLoc_OT_FAULT_LIMIT"; } }
        public static string datasheetLoc_OT_FAULT_RESPONSE { get { return "datasheetLoc_OT_FAULT_RESPONSE"; } }
        public static string datasheetLoc_OT_WARN_LIMIT { get { return "datasheetLoc_OT_WARN_LIMIT"; } }
        public static string datasheetLoc_STATUS_CML { get { return "datasheetLoc_STATUS_CML"; } }
        public static string datasheetLoc_STATUS_INPUT { get { return "datasheetLoc_STATUS_INPUT"; } }
        public static string datasheetLoc_STATUS_IOUT { get { return "datasheetLoc_STATUS_IOUT"; } }
        public static string datasheetLoc_STATUS_MFR_SPECIFIC { get { return "datasheetLoc_STATUS_MFR_SPECIFIC"; } }
        public static string datasheetLoc_STATUS_TEMPERATURE { get { return "datasheetLoc_STATUS_TEMPERATURE"; } }
        public static string datasheetLoc_STATUS_VOUT { get { return "datasheetLoc_STATUS_VOUT"; } }
        public static string datasheetLoc_TOFF_DELAY { get { return "datasheetLoc_TOFF_DELAY"; } }
        public static string datasheetLoc_TOFF_FALL { get { return "datasheetLoc_TOFF_FALL"; } }
        public static string datasheetLoc_TOFF_MAX_WARN_LIMIT { get { return "datasheetLoc_TOFF_MAX_WARN_LIMIT"; } }
        public static string datasheetLoc_TON_DELAY { get { return "datasheetLoc_TON_DELAY"; } }
        public static string datasheetLoc_TON_MAX_FAULT_LIMIT_3886 { get { return "datasheetLoc_TON_MAX_FAULT_LIMIT_3886"; } }
        public static string datasheetLoc_TON_MAX_FAULT_RESPONSE { get { return "datasheetLoc_TON_MAX_FAULT_RESPONSE"; } }
        public static string datasheetLoc_TON_RISE { get { return "datasheetLoc_TON_RISE"; } }
        public static string datasheetLoc_USER_DATA_00 { get { return "datasheetLoc_USER_DATA_00"; } }
        public static string datasheetLoc_USER_DATA_01 { get { return "datasheetLoc_USER_DATA_01"; } }
        public static string datasheetLoc_USER_DATA_02 { get { return "datasheetLoc_USER_DATA_02"; } }
        public static string datasheetLoc_USER_DATA_03 { get { return "datasheetLoc_USER_DATA_03"; } }
        public static string datasheetLoc_USER_DATA_04 { get { return "datasheetLoc_USER_DATA_04"; } }
        public static string datasheetLoc_UT_FAULT_LIMIT { get { return "datasheetLoc_UT_FAULT_LIMIT"; } }
        public static string datasheetLoc_UT_FAULT_RESPONSE { get { return "datasheetLoc_UT_FAULT_RESPONSE"; } }
        public static string datasheetLoc_VIN_OFF_3886 { get { return "datasheetLoc_VIN_OFF_3886"; } }
        public static string datasheetLoc_VIN_ON_3886 { get { return "datasheetLoc_VIN_ON_3886"; } }
        public static string datasheetLoc_VIN_OV_FAULT_LIMIT { get { return "datasheetLoc_VIN_OV_FAULT_LIMIT"; } }
        public static string datasheetLoc_VIN_OV_FAULT_RESPONSE { get { return "datasheetLoc_VIN_OV_FAULT_RESPONSE"; } }
        public static string datasheetLoc_VIN_UV_WARN_LIMIT { get { return "datasheetLoc_VIN_UV_WARN_LIMIT"; } }
        public static string datasheetLoc_VOUT_COMMAND { get { return "datasheetLoc_VOUT_COMMAND"; } }
        public static string datasheetLoc_VOUT_MARGIN_HIGH_3886 { get { return "datasheetLoc_VOUT_MARGIN_HIGH_3886"; } }
        public static string datasheetLoc_VOUT_MARGIN_LOW { get { return "datasheetLoc_VOUT_MARGIN_LOW"; } }
        public static string datasheetLoc_VOUT_MAX_3884 { get { return "datasheetLoc_VOUT_MAX_3884"; } }
        public static string datasheetLoc_VOUT_OV_FAULT_LIMIT { get { return "datasheetLoc_VOUT_OV_FAULT_LIMIT"; } }
        public static string datasheetLoc_VOUT_OV_FAULT_RESPONSE { get { return "datasheetLoc_VOUT_OV_FAULT_RESPONSE"; } }
        public static string datasheetLoc_VOUT_OV_WARN_LIMIT { get { return "datasheetLoc_VOUT_OV_WARN_LIMIT"; } }
        public static string datasheetLoc_VOUT_TRANSITION_RATE { get { return "datasheetLoc_VOUT_TRANSITION_RATE"; } }
        public static string datasheetLoc_VOUT_UV_FAULT_LIMIT { get { return "datasheetLoc_VOUT_UV_FAULT_LIMIT"; } }
        public static string datasheetLoc_VOUT_UV_FAULT_RESPONSE { get { return "datasheetLoc_VOUT_UV_FAULT_RESPONSE"; } }
        public static string datasheetLoc_VOUT_UV_WARN_LIMIT { get { return "datasheetLoc_VOUT_UV_WARN_LIMIT"; } }
        public static string datasheetLoc_WRITE_PROTECT { get { return "datasheetLoc_WRITE_PROTECT"; } }
    }
}
