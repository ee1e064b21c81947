namespace PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class LtStrings
    {
        public static string FLOAT0P1 { get { return "FLOAT0P1: {0}"; } }
        public static string Float0P1 { get { return "Float0P1: {0}"; } }
        public static string Float0P2 { get { return "Float0P2: {0}"; } }
    }
}
