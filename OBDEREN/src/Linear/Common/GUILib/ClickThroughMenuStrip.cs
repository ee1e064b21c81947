/*
 * A MenuStrip that, while ClickThrough is true (the constructor's default), lets the first click
 * on an inactive window both activate the window and reach the menu item instead of being
 * swallowed.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace Linear.Common.GUILib
{
    public class ClickThroughMenuStrip : MenuStrip
    {
        private bool clickThrough;
        public bool ClickThrough
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return clickThrough;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                clickThrough = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // This runs after base.WndProc so the base reply is known, and it rewrites only an
            // activate-and-eat reply into a plain activate so the click is delivered.
            if (clickThrough
                && NativeConstants.WM_MOUSEACTIVATE == m.Msg
                && NativeConstants.MA_ACTIVATEANDEAT == m.Result.ToInt32())
            {
                m.Result = (IntPtr)NativeConstants.MA_ACTIVATE;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClickThroughMenuStrip()
        {
            clickThrough = true;
        }
    }
}
