namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Special characters used in display strings.
    /// </summary>
    public static class Characters
    {
        public const char Degree = '\u00B0';
    }
}
