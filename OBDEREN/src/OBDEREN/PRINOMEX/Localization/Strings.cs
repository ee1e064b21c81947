namespace OBDEREN.PRINOMEX.Localization
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class Strings
    {
        public static string FENVANIX_GpioDecayRequired_warning { get { return "FENVANIX_GpioDecayRequired_warning"; } }
        public static string FENVANIX_GpioLoop_NON_MFR_WARNING { get { return "FENVANIX_GpioLoop_NON_MFR_WARNING"; } }
        public static string FENVANIX_GpioPropFaultResponse_Comment { get { return "FENVANIX_GpioPropFaultResponse_Comment"; } }
        public static string FENVANIX_GpioPropFaultResponse_bind { get { return "FENVANIX_GpioPropFaultResponse_bind"; } }
        public static string FENVANIX_VfbCombined_bind { get { return "FENVANIX_VfbCombined_bind"; } }
        public static string FENVANIX_mphRailVoutMismatch { get { return "FENVANIX_mphRailVoutMismatch: {0} {1}"; } }
        public static string OUT_OF_RANGE_USE_SELECT_PROPERTY { get { return "OUT_OF_RANGE_USE_SELECT_PROPERTY"; } }
    }
}
