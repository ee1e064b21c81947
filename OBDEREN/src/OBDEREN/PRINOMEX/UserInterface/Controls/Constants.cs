namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Names under which the drawing controls register their styles.
    /// </summary>
    public static class Constants
    {
        public static class Styles
        {
            public const string StdFill = "StdFill";
            public const string DarkFill = "DarkFill";
            public const string Invisible = "Invisible";
            public const string Blanket = "Blanket";
        }
    }
}
