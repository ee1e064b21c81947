namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is
    /// its name.
    /// </summary>
    internal static class Strs
    {
        public static string STRS_BLOCKQUOTE_3_PAGE { get { return "STRS_BLOCKQUOTE_3_PAGE"; } }
        public static string STRS_NOTE_NOT_APPLICABLE_TO_THIS_CHIP { get { return "STRS_NOTE_NOT_APPLICABLE_TO_THIS_CHIP"; } }
    }
}
