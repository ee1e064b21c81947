namespace OBDEREN.PRINOMEX.Workspace
{
    /// <summary>
    /// Fixed texts of the project files.
    /// </summary>
    internal static class OurStrings
    {
        // Command name of the page-select line; with value $FF it addresses every page.
        internal const string PAGE_FF = "PAGE";
    }
}
