namespace PRINOMEX.Domain
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is its name, followed by the placeholders of the values its callers format into it.
    /// </summary>
    public static class MiscStrings
    {
        public static string Obderen388xPulseRunLowAndOperationOffMessage { get { return "Obderen388xPulseRunLowAndOperationOffMessage"; } }
        public static string OnlyOnePgoodRepurposedMessage { get { return "OnlyOnePgoodRepurposedMessage"; } }
    }
}
