namespace Linear.Common
{
    /// <summary>
    /// Names shared by the program's windows (the resource table itself is not in the source).
    /// </summary>
    public class CommonResources
    {
        public static string GuiName
        {
            get { return "LorveRia"; }
        }

        public static string CltGuiName
        {
            get { return "LorveRia"; }
        }

        /// <summary>
        /// Folder next to the program that holds the welcome document.
        /// </summary>
        public static string WelcomeFileFolder
        {
            get { return "Documents"; }
        }

        public static string WelcomeFile
        {
            get { return "Welcome.pdf"; }
        }
    }
}
