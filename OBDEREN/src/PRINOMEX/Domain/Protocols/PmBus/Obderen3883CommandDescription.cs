namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class Obderen3883CommandDescription
    {
        public static string FREQUENCY_SWITCH_FENVANIX { get { return "FREQUENCY_SWITCH_FENVANIX"; } }
        public static string IIN_OC_WARN_LIMIT { get { return "IIN_OC_WARN_LIMIT"; } }
        public static string IOUT_CAL_GAIN { get { return "IOUT_CAL_GAIN"; } }
        public static string IOUT_OC_FAULT_LIMIT { get { return "IOUT_OC_FAULT_LIMIT"; } }
        public static string IOUT_OC_FAULT_RESPONSE { get { return "IOUT_OC_FAULT_RESPONSE"; } }
        public static string IOUT_OC_WARN_LIMIT { get { return "IOUT_OC_WARN_LIMIT"; } }
        public static string MFR_ADDRESS_OBDEREN { get { return "MFR_ADDRESS_OBDEREN"; } }
        public static string MFR_CHAN_CONFIG_OBDEREN388X { get { return "MFR_CHAN_CONFIG_OBDEREN388X"; } }
        public static string MFR_CONFIG_ALL_OBDEREN3883 { get { return "MFR_CONFIG_ALL_OBDEREN3883"; } }
        public static string MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X { get { return "MFR_GPIO__SLASH__FAULT_PROPAGATE_OBDEREN388X"; } }
        public static string MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X { get { return "MFR_GPIO__SLASH__FAULT_RESPONSE_OBDEREN388X"; } }
        public static string MFR_IIN_CAL_GAIN_OBDEREN { get { return "MFR_IIN_CAL_GAIN_OBDEREN"; } }
        public static string MFR_IOUT_CAL_GAIN_TAU_INV { get { return "MFR_IOUT_CAL_GAIN_TAU_INV"; } }
        public static string MFR_IOUT_CAL_GAIN_TC { get { return "MFR_IOUT_CAL_GAIN_TC"; } }
        public static string MFR_IOUT_CAL_GAIN_THETA { get { return "MFR_IOUT_CAL_GAIN_THETA"; } }
        public static string MFR_PWM_CONFIG_OBDEREN3883 { get { return "MFR_PWM_CONFIG_OBDEREN3883"; } }
        public static string MFR_PWM_MODE_OBDEREN3883 { get { return "MFR_PWM_MODE_OBDEREN3883"; } }
        public static string MFR_RAIL_ADDRESS_OBDEREN { get { return "MFR_RAIL_ADDRESS_OBDEREN"; } }
        public static string MFR_RESTART_DELAY_OBDEREN_PAGED { get { return "MFR_RESTART_DELAY_OBDEREN_PAGED"; } }
        public static string MFR_RETRY_DELAY_OBDEREN_PAGED { get { return "MFR_RETRY_DELAY_OBDEREN_PAGED"; } }
        public static string MFR_RVIN { get { return "MFR_RVIN"; } }
        public static string MFR_TEMP_1_GAIN { get { return "MFR_TEMP_1_GAIN"; } }
        public static string MFR_TEMP_1_OFFSET { get { return "MFR_TEMP_1_OFFSET"; } }
        public static string ON_OFF_CONFIG { get { return "ON_OFF_CONFIG"; } }
        public static string OPERATION { get { return "OPERATION"; } }
        public static string OT_FAULT_LIMIT_PAGED { get { return "OT_FAULT_LIMIT_PAGED"; } }
        public static string OT_FAULT_RESPONSE_PAGED { get { return "OT_FAULT_RESPONSE_PAGED"; } }
        public static string OT_WARN_LIMIT_PAGED { get { return "OT_WARN_LIMIT_PAGED"; } }
        public static string POWER_GOOD_OFF { get { return "POWER_GOOD_OFF"; } }
        public static string POWER_GOOD_ON { get { return "POWER_GOOD_ON"; } }
        public static string TOFF_DELAY { get { return "TOFF_DELAY"; } }
        public static string TOFF_FALL { get { return "TOFF_FALL"; } }
        public static string TOFF_MAX_WARN_LIMIT { get { return "TOFF_MAX_WARN_LIMIT"; } }
        public static string TON_DELAY { get { return "TON_DELAY"; } }
        public static string TON_MAX_FAULT_LIMIT { get { return "TON_MAX_FAULT_LIMIT"; } }
        public static string TON_MAX_FAULT_RESPONSE { get { return "TON_MAX_FAULT_RESPONSE"; } }
        public static string TON_RISE { get { return "TON_RISE"; } }
        public static string USER_DATA_00 { get { return "USER_DATA_00"; } }
        public static string USER_DATA_01 { get { return "USER_DATA_01"; } }
        public static string USER_DATA_02 { get { return "USER_DATA_02"; } }
        public static string USER_DATA_03 { get { return "USER_DATA_03"; } }
        public static string USER_DATA_04 { get { return "USER_DATA_04"; } }
        public static string UT_FAULT_LIMIT_PAGED { get { return "UT_FAULT_LIMIT_PAGED"; } }
        public static string UT_FAULT_RESPONSE_PAGED { get { return "UT_FAULT_RESPONSE_PAGED"; } }
        public static string VIN_OFF { get { return "VIN_OFF"; } }
        public static string VIN_ON { get { return "VIN_ON"; } }
        public static string VIN_OV_FAULT_LIMIT { get { return "VIN_OV_FAULT_LIMIT"; } }
        public static string VIN_OV_FAULT_RESPONSE_PAGED { get { return "VIN_OV_FAULT_RESPONSE_PAGED"; } }
        public static string VIN_UV_WARN_LIMIT { get { return "VIN_UV_WARN_LIMIT"; } }
        public static string VOUT_COMMAND { get { return "VOUT_COMMAND"; } }
        public static string VOUT_MARGIN_HIGH { get { return "VOUT_MARGIN_HIGH"; } }
        public static string VOUT_MARGIN_LOW { get { return "VOUT_MARGIN_LOW"; } }
        public static string VOUT_MAX { get { return "VOUT_MAX"; } }
        public static string VOUT_OV_FAULT_LIMIT { get { return "VOUT_OV_FAULT_LIMIT"; } }
        public static string VOUT_OV_FAULT_RESPONSE { get { return "VOUT_OV_FAULT_RESPONSE"; } }
        public static string VOUT_OV_WARN_LIMIT { get { return "VOUT_OV_WARN_LIMIT"; } }
        public static string VOUT_TRANSITION_RATE { get { return "VOUT_TRANSITION_RATE"; } }
        public static string VOUT_UV_FAULT_LIMIT { get { return "VOUT_UV_FAULT_LIMIT"; } }
        public static string VOUT_UV_FAULT_RESPONSE { get { return "VOUT_UV_FAULT_RESPONSE"; } }
        public static string VOUT_UV_WARN_LIMIT { get { return "VOUT_UV_WARN_LIMIT"; } }
        public static string WRITE_PROTECT { get { return "WRITE_PROTECT"; } }
    }
}
