namespace OBDEREN.PRINOMEX.PropertyStuff
{
    /// <summary>
    /// Names of the grid's in-place editors, for [PropertyFeel(...)].
    /// </summary>
    public static class Feel
    {
        public const string Checkbox = "checkbox";
        public const string RadioButton = "radiobutton";
    }
}
