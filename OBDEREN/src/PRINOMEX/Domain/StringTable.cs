namespace PRINOMEX.Domain
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class StringTable
    {
        public static string MessageNamesNotEqualAddressesSame { get { return "MessageNamesNotEqualAddressesSame"; } }
        public static string SummarySelfTestWarningDoesNotMatchRegister { get { return "SummarySelfTestWarningDoesNotMatchRegister"; } }
        public static string SummaryUvFaultResponseSetButVoutUnder30 { get { return "SummaryUvFaultResponseSetButVoutUnder30"; } }
    }
}
