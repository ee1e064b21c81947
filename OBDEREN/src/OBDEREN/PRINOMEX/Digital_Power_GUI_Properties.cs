namespace OBDEREN.PRINOMEX
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is
    /// its name.
    /// </summary>
    internal static class Digital_Power_GUI_Properties
    {
        internal static string v1600_v1 { get { return "v1600_v1"; } }
        internal static string v1600_v1_1 { get { return "v1600_v1_1"; } }
        internal static string v1600_v1_2 { get { return "v1600_v1_2"; } }
        internal static string v1600_v1_4 { get { return "v1600_v1_4"; } }
        internal static string v1600_v1_6 { get { return "v1600_v1_6"; } }
        internal static string v1600_v1_7 { get { return "v1600_v1_7"; } }
    }
}
