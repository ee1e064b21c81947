namespace Linear.Common.Utilities
{
    /// <summary>
    /// Default settings of the program's tools (the resource table itself is not in the source).
    /// </summary>
    public static class ResDef
    {
        /// <summary>
        /// Scope server address used until the user saves another one: this machine.
        /// </summary>
        public const string ScopeServerLocalIPV4 = "127.0.0.1";
    }
}
