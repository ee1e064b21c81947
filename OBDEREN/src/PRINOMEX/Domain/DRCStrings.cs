namespace PRINOMEX.Domain
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class DRCStrings
    {
        public static string ID_MaxOffTimeNotAchievable { get { return "ID_MaxOffTimeNotAchievable"; } }
        public static string Str_3882_OCFaultLimitOutOfRange { get { return "Str_3882_OCFaultLimitOutOfRange: {0} {1} {2}"; } }
        public static string Str_3882_OCWarnLimitOutOfRange { get { return "Str_3882_OCWarnLimitOutOfRange: {0} {1} {2}"; } }
        public static string Str_3888_OCFaultLimitOutOfRange { get { return "Str_3888_OCFaultLimitOutOfRange: {0} {1} {2} {3}"; } }
        public static string Str_3888_OCWarnLimitOutOfRange { get { return "Str_3888_OCWarnLimitOutOfRange: {0} {1} {2}"; } }
        public static string Str_DRCError_BadFaultResponse { get { return "Str_DRCError_BadFaultResponse"; } }
        public static string Str_DRCWarning_AVPDisablesServo { get { return "Str_DRCWarning_AVPDisablesServo"; } }
        public static string Str_DRCWarning_ILimSettingOutOfRange { get { return "Str_DRCWarning_ILimSettingOutOfRange: {0} {1}"; } }
        public static string Str_DRCWarning_MaxOffTimeNotAchievable { get { return "Str_DRCWarning_MaxOffTimeNotAchievable"; } }
        public static string Str_DRC_DigitalServoNotAvailable { get { return "Str_DRC_DigitalServoNotAvailable"; } }
        public static string Str_DRC_ErrorAmpEnabled { get { return "Str_DRC_ErrorAmpEnabled"; } }
        public static string Str_DRC_UVShutdownRespSync { get { return "Str_DRC_UVShutdownRespSync"; } }
    }
}
