namespace OBDEREN.PRINOMEX.UserInterface.Prototypes.Controls
{
    /// <summary>
    /// Looks up the category texts the grid compares register categories with. The resource file
    /// that held them is not in the repository, so each text is its resource name.
    /// </summary>
    internal static class ResourceStringManager
    {
        internal static string GetString(string name)
        {
            return name;
        }
    }
}
