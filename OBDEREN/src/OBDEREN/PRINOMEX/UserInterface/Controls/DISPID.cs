namespace OBDEREN.PRINOMEX.UserInterface.Controls
{
    /// <summary>
    /// Event dispatch ids for the HTML host; the values have to match those the control raises.
    /// </summary>
    public enum DISPID
    {
        /// <summary>
        /// 251 signals a new window request.
        /// </summary>
        NEWWINDOW2 = 251, //from MSHTML
        NAVIGATERROR = 271 //from MSHTML
    }
}
