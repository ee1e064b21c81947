namespace Linear.Common.Utilities.Properties
{
    /// <summary>
    /// Texts of the utilities (the resource table itself is not in the source): each text is its
    /// own name.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Application name given to the usage-data library; it also names its settings folder.
        /// </summary>
        internal static string htmlPopupText
        {
            get { return "htmlPopupText"; }
        }

        /// <summary>
        /// Application id given to the usage-data library.
        /// </summary>
        internal static string htmlPopupText2
        {
            get { return "htmlPopupText2"; }
        }
    }
}
