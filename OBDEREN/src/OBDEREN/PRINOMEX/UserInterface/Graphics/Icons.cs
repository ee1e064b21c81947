/*
 * Enumerations naming three icon sizes and eight Windows kinds. WinErr is zero, the default value.
 */
using System.Drawing;


namespace OBDEREN.PRINOMEX.UserInterface.Graphics
{
    public enum IconSize
    {
        Large,
        Small,
        Shell
    };

    public enum SystemOS  
    {
        WinErr,
        Win95,
        Win98,
        WinME,
        WinNT,
        Win2K,
        WinXP,
        Win32s
    };
}
