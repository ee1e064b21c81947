namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Names of the theme styles the rail diagram gives its chip and phase outlines.
    /// </summary>
    public static class StyleNames
    {
        public const string EW_Rectangle = "EW_Rectangle";
    }
}
