namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// Names of the values the shell keeps in the registry.
    /// </summary>
    internal static class Names
    {
        /// <summary>
        /// Version of the saved window layouts.
        /// </summary>
        internal const string LayoutKey = "LayoutVersion";
    }
}
