namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    ///  what browser is in. (for software back/forward buttons
    /// </summary>
    public enum ButtonState
    {
        /// <summary>
        /// Visual state of a software navigation button.
        /// </summary>
        Normal,
        MouseOver,
        MouseDown

    }
}
