namespace OBDEREN.PRINOMEX.UserInterface
{
    /// <summary>
    /// File name extensions, with their dot, that the file menus dispatch on. Projects are the .projx files
    /// the demo menus list; the demo-settings extension is not in the first commit.
    /// </summary>
    internal static class FileExtensions
    {
        internal const string Project = ".projx";
        internal const string Demo = ".demox";
    }
}
