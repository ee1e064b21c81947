/*
 * Holds the Win32 WM_MOUSEACTIVATE message number and its MA_ reply codes for the click-through
 * strips. The private constructor stops instances from being created.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace Linear.Common.GUILib
{
    internal sealed class NativeConstants
    {
        internal const uint WM_MOUSEACTIVATE = 33u;
        internal const uint MA_ACTIVATE = 1u;
        internal const uint MA_ACTIVATEANDEAT = 2u;
        internal const uint MA_NOACTIVATE = 3u;
        internal const uint MA_NOACTIVATEANDEAT = 4u;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private NativeConstants()
        {
        }
    }
}
