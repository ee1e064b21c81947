namespace OBDEREN.PRINOMEX.Properties
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    internal static class Strings
    {
        internal static string FaultLogTimeoutWarningMsgWithFmt { get { return "FaultLogTimeoutWarningMsgWithFmt: {0} {1}"; } }
        internal static string DeviceStateDescriptionListCaption { get { return "DeviceStateDescriptionListCaption"; } }
        internal static string SubjectsDevice { get { return "SubjectsDevice"; } }
        internal static string NamePhysics { get { return "NamePhysics"; } }
        internal static string FaultLogReadTableHeaderWithFmt { get { return "FaultLogReadTableHeaderWithFmt: {0} {1} {2}"; } }
        internal static string FaultLog_NO_UnlockDt { get { return "FaultLog_NO_UnlockDt"; } }
        internal static string FaultLog_YES_UnlockDt { get { return "FaultLog_YES_UnlockDt"; } }
    }
}
