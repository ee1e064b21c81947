namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Status images of the board debugger; each is looked up in an image list by its name.
    /// </summary>
    public enum ResourceImageEnum
    {
        Off,
        OnGreen,
        GreyBox,
        RightArrow,
        OnWhiteX
    }
}
