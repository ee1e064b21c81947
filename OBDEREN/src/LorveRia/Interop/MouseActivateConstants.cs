/*
 * Holds the Win32 WM_MOUSEACTIVATE message number and the MA_ codes a window returns for it.
 */
namespace LorveRia.Interop
{
  internal sealed class MouseActivateConstants
  {
    internal const uint WM_MOUSEACTIVATE = 0x21;
    internal const uint MA_ACTIVATE = 1;
    internal const uint MA_ACTIVATEANDEAT = 2;
    internal const uint MA_NOACTIVATE = 3;
    internal const uint MA_NOACTIVATEANDEAT = 4;

    private MouseActivateConstants()
    {
    }
  }
}
