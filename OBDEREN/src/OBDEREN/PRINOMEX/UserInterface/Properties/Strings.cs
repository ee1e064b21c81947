namespace OBDEREN.PRINOMEX.UserInterface.Properties
{
    /// <summary>
    /// Named strings of a resource class whose texts are not part of the code base: each string is
    /// its name.
    /// </summary>
    internal static class Strings
    {
        internal static string WarningText { get { return "WarningText"; } }
        internal static string ExceptionThrown { get { return "ExceptionThrown"; } }
        internal static string GetString(string name) { return name; }
    }
}
