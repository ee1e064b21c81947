namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class FormatStrings
    {
        public static string FChanStatus { get { return "FChanStatus: {0}"; } }
        public static string FTempStatusMax127 { get { return "FTempStatusMax127: {0}"; } }
        public static string FVinStatusMax127 { get { return "FVinStatusMax127: {0}"; } }
    }
}
