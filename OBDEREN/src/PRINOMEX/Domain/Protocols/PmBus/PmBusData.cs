namespace PRINOMEX.Domain.Protocols.PmBus
{
    public static class PmBusData
    {
        /// <summary>
        /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
        /// </summary>
        public static class PmbusCommandIdEqv
        {
            public static string IIN_CAL_GAIN_OBDEREN3887 { get { return "IIN_CAL_GAIN_OBDEREN3887"; } }
            public static string IIN_CAL_GAIN_TC_OBDEREN3887 { get { return "IIN_CAL_GAIN_TC_OBDEREN3887"; } }
            public static string IOUT_CAL_GAIN_TC_OBDEREN3887 { get { return "IOUT_CAL_GAIN_TC_OBDEREN3887"; } }
            public static string IOUT_OC_FAULT_LIMIT { get { return "IOUT_OC_FAULT_LIMIT"; } }
            public static string IOUT_OC_FAULT_RESPONSE { get { return "IOUT_OC_FAULT_RESPONSE"; } }
            public static string IOUT_OC_WARN_LIMIT { get { return "IOUT_OC_WARN_LIMIT"; } }
            public static string IOUT_UC_FAULT_LIMIT { get { return "IOUT_UC_FAULT_LIMIT"; } }
            public static string IOUT_UC_FAULT_RESPONSE { get { return "IOUT_UC_FAULT_RESPONSE"; } }
            public static string MFR_IIN_CAL_GAIN { get { return "MFR_IIN_CAL_GAIN"; } }
            public static string MFR_IOUT_MAX { get { return "MFR_IOUT_MAX"; } }
            public static string MFR_IOUT_MIN { get { return "MFR_IOUT_MIN"; } }
            public static string MFR_IOUT_SENSE_PHASES { get { return "MFR_IOUT_SENSE_PHASES"; } }
            public static string MFR_PIN_ACCURACY { get { return "MFR_PIN_ACCURACY"; } }
            public static string MFR_PWM_CONFIG { get { return "MFR_PWM_CONFIG"; } }
            public static string MFR_READ_EIN_EXT { get { return "MFR_READ_EIN_EXT"; } }
            public static string MFR_READ_IIN_EXT { get { return "MFR_READ_IIN_EXT"; } }
            public static string MFR_TAMBIENT_MAX { get { return "MFR_TAMBIENT_MAX"; } }
            public static string MFR_TAMBIENT_MIN { get { return "MFR_TAMBIENT_MIN"; } }
            public static string MFR_TJ_MAX { get { return "MFR_TJ_MAX"; } }
            public static string MFR_TJ_MIN { get { return "MFR_TJ_MIN"; } }
            public static string MFR_VIN_LPF { get { return "MFR_VIN_LPF"; } }
            public static string MFR_VIN_MAX { get { return "MFR_VIN_MAX"; } }
            public static string MFR_VIN_MIN { get { return "MFR_VIN_MIN"; } }
            public static string MFR_VOUT_MIN { get { return "MFR_VOUT_MIN"; } }
            public static string MFR_VOUT_SENSE_PHASES { get { return "MFR_VOUT_SENSE_PHASES"; } }
            public static string ON_MAX_FAULT_RESPONSE { get { return "ON_MAX_FAULT_RESPONSE"; } }
            public static string OT_FAULT_LIMIT { get { return "OT_FAULT_LIMIT"; } }
            public static string OT_WARN_LIMIT { get { return "OT_WARN_LIMIT"; } }
            public static string PG_DELAY { get { return "PG_DELAY"; } }
            public static string PIN_OP_WARN_LIMIT { get { return "PIN_OP_WARN_LIMIT"; } }
            public static string PIN_OP_WARN_LIMIT_TC { get { return "PIN_OP_WARN_LIMIT_TC"; } }
            public static string POWER_GOOD_OFF { get { return "POWER_GOOD_OFF"; } }
            public static string STATUS_CML { get { return "STATUS_CML"; } }
            public static string TOFF_DELAY { get { return "TOFF_DELAY"; } }
            public static string TON_DELAY { get { return "TON_DELAY"; } }
            public static string TON_MAX_FAULT_RESPONSE { get { return "TON_MAX_FAULT_RESPONSE"; } }
            public static string VIN_OFF { get { return "VIN_OFF"; } }
            public static string VIN_ON { get { return "VIN_ON"; } }
            public static string VIN_OV_FAULT_RESPONSE { get { return "VIN_OV_FAULT_RESPONSE"; } }
            public static string VIN_OV_WARN_LIMIT { get { return "VIN_OV_WARN_LIMIT"; } }
            public static string VOUT_MAX { get { return "VOUT_MAX"; } }
            public static string VOUT_OV_FAULT_LIMIT { get { return "VOUT_OV_FAULT_LIMIT"; } }
            public static string VOUT_OV_WARN_LIMIT { get { return "VOUT_OV_WARN_LIMIT"; } }
            public static string VOUT_UV_FAULT_RESPONSE { get { return "VOUT_UV_FAULT_RESPONSE"; } }
        }
    }
}
