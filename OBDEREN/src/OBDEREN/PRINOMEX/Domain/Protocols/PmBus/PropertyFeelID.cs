namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// Names of the grid's in-place editors, for [PropertyFeel(...)] on register model fields.
    /// </summary>
    public static class PropertyFeelID
    {
        public const string CheckBox = "checkbox";
        public const string RadioButton = "radiobutton";
        public const string TrackBar = "trackbar";
    }
}
