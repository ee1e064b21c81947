namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    /// <summary>
    /// Names of the command descriptors the grid treats apart.
    /// </summary>
    internal static class CommandStuff
    {
        internal static class CommandDescriptor
        {
            /// <summary>
            /// Category prefix of the conversion-coefficient registers. Its text is not in the
            /// repository, so it is its name.
            /// </summary>
            internal const string CONVERSION_COEFFICIENTS_CATEGORY = "CONVERSION_COEFFICIENTS_CATEGORY";
        }
    }
}
